/*
 * Sets up and runs the card side of a two-player networked match. syokika resets money, stock
 * markets, hands and labels. random shuffles the deck into carduse and deals three cards to each
 * player. draw, ed_1 and ed then take the next card from carduse and put it into a hand slot. Each
 * card is an id whose number is 1 + id % 13 and whose suit is id / 13. p1c and p2c hold ids, while
 * p1cn/p2cn and p1cs/p2cs hold the matching number and suit, so all three are rewritten together
 * whenever a slot changes. nowIcard is the index of the last card taken from carduse: random
 * leaves it at 5, and each draw increments it before reading.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour {

//---------定数設定---------
	void syokika()
	{
		// Icard becomes the identity table, so every card id looks up to itself. carduse is
		// cleared to 0 until random fills it.
		for(int i = 0; i < Icard.Length; i++){
			Icard[i] = i;
			carduse[i] = 0;
		}

		// -1 marks an empty slot, and sort treats the first -1 as the end of a hand. All six
		// arrays are indexed with p1c.Length as the bound.
		for(int i = 0; i < p1c.Length; i++){
			p1c[i] = -1;
			p2c[i] = -1;
			p1cn[i] = -1;
			p2cn[i] = -1;
			p1cs[i] = -1;
			p2cs[i] = -1;
		}
		
		GameObject.Find("Help_menu").GetComponent<Canvas>().enabled = false;
		GameObject.Find("Help_menu").GetComponent<Camera>().enabled = false;		
		
		// randomflag 0 keeps open and draw idle: open acts only on 2 and draw only on 1.
		randomflag = 0;
		
		displayreset();
		displayreset2();
		
		replay.transform.localPosition = drowturnposi;
		
		tarotcardcontrol.loaddeck ();
		tarotcardcontrol.tcsyokika ();
		
		R = -1;		
		
		drawcard1 = -1;		
		drawcard2 = -1;
		
		Waku1_Turn.SetActiveRecursively(false);
		Waku2_Turn.SetActiveRecursively(false);
		yazirushi1_Turn.SetActiveRecursively(false);	
		yazirushi2_Turn.SetActiveRecursively(false);
		
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_white;
		
		suitselect_s.SetActiveRecursively(false);
		suitselect_h.SetActiveRecursively(false);
		suitselect_d.SetActiveRecursively(false);
		suitselect_c.SetActiveRecursively(false);			
		
		_suit_s_b.SetActiveRecursively(false);
		_suit_h_b.SetActiveRecursively(false);
		_suit_d_b.SetActiveRecursively(false);
		_suit_c_b.SetActiveRecursively(false);
		
		touchtostart.transform.localPosition = menuposi;
		
		// Each player starts with 500 in assets and 500 in cash. Every suit starts at multiplier
		// 1, stock value 40 and level 1, with nothing invested or held.
		P1_assets = 500;
		P2_assets = 500;
		
		P1_cash = 500;
		P2_cash = 500;
		
		s_multiply = 1;
		h_multiply = 1;
		d_multiply = 1;
		c_multiply = 1;
		
		s_stock_value = 40;
		h_stock_value = 40;
		d_stock_value = 40;
		c_stock_value = 40;
		
		season_turn = 1;
		
		advancemode = 0;
		salemode = 0;
		surgemode = 0;
		doublemode1 = 0;
		doublemode2 = 0;
		oversupplymode1 =0;
		oversupplymode2 =0;
		oscount1 = 0;
		oscount2 = 0;
		suspensionmode1 = 0;
		suspensionmode2 = 0;
		banmode1 = 0;
		banmode2 = 0;
		
		investmaisu_P1 = 0;
		investmaisu_P2 = 0;

		now_turn =1;
				
		turn_count = 0;
		
		inventment_s = 0;
		inventment_h = 0;
		inventment_d = 0;
		inventment_c = 0;
		
		trade_maisu = 0;
		
		Level_s = 1;
		Level_h = 1;
		Level_d = 1;
		Level_c = 1;
		
		Invent_s = 0;
		Invent_h = 0;
		Invent_d = 0;
		Invent_c = 0;
		
		P1_s_stock = 0;
		P1_h_stock = 0;
		P1_d_stock = 0;
		P1_c_stock = 0;
		
		P2_s_stock = 0;
		P2_h_stock = 0;
		P2_d_stock = 0;
		P2_c_stock = 0;
		
		SEASON = SPRING;
		
		TURN = 0;

		// Sent to every client so both sides show the reset stock values.
		photonView.RPC ("stock_value_display", PhotonTargets.All);
		
		naturalphenomenon.npcheck = 0;
		naturalphenomenon.npturncount = 0;
		
		// The same Text field is reused for each label. Each suit's Investment and Level labels
		// under Central_menu are filled from Invent_* and Level_*, which are 0 and 1 at this
		// point.
		stock_cashmaisu = GameObject.Find("/Central_menu/Level_s/Image/Investment").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", Invent_s );
		stock_cashmaisu = GameObject.Find("/Central_menu/Level_s/Image/Level").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", Level_s);

		stock_cashmaisu = GameObject.Find("/Central_menu/Level_h/Image/Investment").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", Invent_h );
		stock_cashmaisu = GameObject.Find("/Central_menu/Level_h/Image/Level").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", Level_h);

		stock_cashmaisu = GameObject.Find("/Central_menu/Level_d/Image/Investment").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", Invent_d );
		stock_cashmaisu = GameObject.Find("/Central_menu/Level_d/Image/Level").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", Level_d);

		stock_cashmaisu = GameObject.Find("/Central_menu/Level_c/Image/Investment").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", Invent_c );
		stock_cashmaisu = GameObject.Find("/Central_menu/Level_c/Image/Level").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", Level_c);
	}

//-----------乱数処理-----------

	void random()
	{
		// tmp has a fixed size of 52, so Icard can hold at most 52 entries. Each picked slot is
		// set to -1 so that no card is dealt twice.
		int[] tmp = new int[52];
		
		for(int i = 0; i < Icard.Length; i++){
			tmp[i] = Icard[i];
		}
		
		int R;
		for(int i = 0; i < Icard.Length; i++){
			// A random index is drawn, and redrawn while it lands on a taken slot. The loop slows
			// as the deck empties, but carduse ends up as a permutation of Icard.
			R = (int)(Random.value*tmp.Length);
			
			while(tmp[R] == -1){
				R = (int)(Random.value*tmp.Length);
			
			}
			
			carduse[i] = tmp[R];
			tmp [R] = -1;
		}
		
		// Player 1 gets carduse[0..2]. For id 27 the number is 1 + 27 % 13 = 2 and the suit is 27
		// / 13 = 2.
		for(int i = 0; i < 3; i++){
			p1c[i] = carduse[i];
			p1cn[i] = (1 + Icard[p1c[i]]%13) ;
			p1cs[i] = (Icard[p1c[i]]/13);
		}

		// Starting at 2 and incrementing first gives player 2 carduse[3..5]. It also leaves
		// nowIcard at 5, the last card dealt, which draw and ed_1 increment before reading.
		nowIcard = 2;
		
		for(int i = 0;i < 3;i++){
			nowIcard++;
			p2c[i] = carduse[nowIcard];
			p2cn[i] = (1 + Icard[p2c[i]]%13) ;
			p2cs[i] = (Icard[p2c[i]]/13);
		}
	}
	
//-----------カードを伏せる-----------

	[PunRPC]
	void reverse()
	{
		// Moves the six z objects onto the three opening slots of each player.
		z1.transform.localPosition = p1c1posi;
		z2.transform.localPosition = p1c2posi;
		z3.transform.localPosition = p1c3posi;
		
		z4.transform.localPosition = p2c1posi;
		z5.transform.localPosition = p2c2posi;
		z6.transform.localPosition = p2c3posi;
	}
	
//-----------カードを表にする-----------

	[PunRPC]
	void open()
	{
		// Acts only when randomflag is 2. Moving the z objects to the pile position and setting
		// randomflag to 1 is what lets draw run; a second call does nothing.
		if (randomflag == 2) {
			z1.transform.localPosition = yamahudaposi;
			z2.transform.localPosition = yamahudaposi;
			z3.transform.localPosition = yamahudaposi;	
			z4.transform.localPosition = yamahudaposi;
			z5.transform.localPosition = yamahudaposi;
			z6.transform.localPosition = yamahudaposi;
			randomflag = 1;
		}
	}

//-----------hand-sort-----------

	void sort()
	{
		int i,j,s;
		int p1cmax = 3,p2cmax = 3;
		
		// The hand size is the index of the first -1, or the full length when no slot is empty. A
		// card placed after a gap is left out of the sort.
		for (int n = 0; n < p1c.Length; n++) {
			if(p1c[n] == -1){
				p1cmax = n;
				break;
			}
			p1cmax = p1c.Length;
		}
		
		// Exchange sort, ascending by card id. Since id = suit * 13 + number - 1, this orders by
		// suit first and then by number. Both swapped slots get their number and suit recomputed
		// so the parallel arrays stay aligned.
		for(i = 0;i<p1cmax;i++){
			for(j=i+1;j<p1cmax;j++){
				if(p1c[i]>p1c[j]){
					s=p1c[i];
					p1c[i]=p1c[j];
					p1c[j]=s;
					p1cn[i] = (1 + Icard[p1c[i]]%13) ;
					p1cs[i] = (Icard[p1c[i]]/13);
					p1cn[j] = (1 + Icard[p1c[j]]%13) ;
					p1cs[j] = (Icard[p1c[j]]/13);
				}
			}
		}
		
		// Player 1's hand is redrawn before player 2's is sorted.
		display();

		for (int n = 0; n < p2c.Length; n++) {
			if(p2c[n] == -1){
				p2cmax = n;
				break;
			}
			p2cmax = p2c.Length;
		}
		
		for(i = 0;i<p2cmax;i++){
			for(j=i+1;j<p2cmax;j++){
				if(p2c[i]>p2c[j]){
					s=p2c[i];
					p2c[i]=p2c[j];
					p2c[j]=s;
					p2cn[i] = (1 + Icard[p2c[i]]%13) ;
					p2cs[i] = (Icard[p2c[i]]/13);
					p2cn[j] = (1 + Icard[p2c[j]]%13) ;
					p2cs[j] = (Icard[p2c[j]]/13);
				}
			}
		}
		
		display2();
	}

//-----------drawcard-----------
	
	[PunRPC]
	public void draw()
	{

		// Does nothing until open has set randomflag to 1.
		if (randomflag == 1) {

			// draw_2 goes to every client, but the card itself is read only on the client running
			// draw.
			photonView.RPC("draw_2",PhotonTargets.All);
			
			nowIcard++;
			
			// When the pile is used up, the master client is asked to reshuffle. reuse_do leaves
			// nowIcard on the last card still held, so it is moved on one before the read.
			// On a guest the reshuffle comes later, so the index wraps into the deck instead.
			if(nowIcard == carduse.Length)
			{
				photonView.RPC("reuse_do",PhotonTargets.MasterClient);
				// With 52 cards, an index that reaches 52 becomes 53 % 52 = 1 here.
				nowIcard++;
				nowIcard %= carduse.Length;
			}

			// drawcard1 holds the drawn id until ed places it into a slot and sets it back to -1.
			drawcard1 = carduse[nowIcard];
			dcn = (1 + Icard[drawcard1]%13) ;
			dcs = (Icard[drawcard1]/13);
		}
	}
	
	[PunRPC]
	void draw_2()
	{
		// Moves the turn display to the draw-turn position on each client.
		turn_display.transform.localPosition = drowturnposi;
	}

//-----------drowcard_exchenge-----------

	public void drow_exchange(GameObject obj)
	{
		// ed_1 is sent before ed because ed stores the drawcard1 that ed_1 sets. An object that
		// matches no slot still sends ed_1, and so still uses up a card.
		photonView.RPC("ed_1",PhotonTargets.All);
		
		// Slot codes 1 to 5 are player 1's slots p1c1 to p1c5, and 6 to 10 are player 2's slots
		// p2c1 to p2c5. ed and ssRPC read the same codes.
		if (obj == p1c1) {
			photonView.RPC("ed",PhotonTargets.All,1);
		}
		if (obj == p1c2) {
			photonView.RPC("ed",PhotonTargets.All,2);
		}
		if (obj == p1c3) {
			photonView.RPC("ed",PhotonTargets.All,3);
		}
		if (obj == p1c4) {
			photonView.RPC("ed",PhotonTargets.All,4);
		}
		if (obj == p1c5) {
			photonView.RPC("ed",PhotonTargets.All,5);
		}
		if (obj == p2c1) {
			photonView.RPC("ed",PhotonTargets.All,6);
		}
		if (obj == p2c2) {
			photonView.RPC("ed",PhotonTargets.All,7);
		}
		if (obj == p2c3) {
			photonView.RPC("ed",PhotonTargets.All,8);
		}
		if (obj == p2c4) {
			photonView.RPC("ed",PhotonTargets.All,9);
		}
		if (obj == p2c5) {
			photonView.RPC("ed",PhotonTargets.All,10);
		}
	}
	
	[PunRPC]
	void ed_1()
	{
		// Runs on every client, so each one advances its own nowIcard and reads the same card as
		// long as carduse matches on all of them. The wrap works the same way as in draw.
		nowIcard++;
		
		if(nowIcard == carduse.Length)
		{
			photonView.RPC("reuse_do",PhotonTargets.MasterClient);
			nowIcard++;
			nowIcard %= carduse.Length;
		}

		drawcard1 = carduse[nowIcard];
		dcn = (1 + Icard[drawcard1]%13) ;
		dcs = (Icard[drawcard1]/13);
		
		// Picks the scene object for the drawn card. Suit 0 to 3 selects folder s, h, d or c, and
		// the number gives the two-digit name, so suit 1 with number 12 gives /Cards/h/h12. If dcs
		// or dcn is outside these ranges, dc keeps its previous object.
		if(dcs == 0){
			if(dcn == 1){
				dc = GameObject.Find("/Cards/s/s01");
			}else if(dcn == 2){
				dc = GameObject.Find("/Cards/s/s02");
			}else if(dcn == 3){
				dc = GameObject.Find("/Cards/s/s03");
			}else if(dcn == 4){
				dc = GameObject.Find("/Cards/s/s04");
			}else if(dcn == 5){
				dc = GameObject.Find("/Cards/s/s05");
			}else if(dcn == 6){
				dc = GameObject.Find("/Cards/s/s06");
			}else if(dcn == 7){
				dc = GameObject.Find("/Cards/s/s07");		
			}else if(dcn == 8){
				dc = GameObject.Find("/Cards/s/s08");		
			}else if(dcn == 9){
				dc = GameObject.Find("/Cards/s/s09");
			}else if(dcn == 10){
				dc = GameObject.Find("/Cards/s/s10");
			}else if(dcn == 11){
				dc = GameObject.Find("/Cards/s/s11");
			}else if(dcn == 12){
				dc = GameObject.Find("/Cards/s/s12");
			}else if(dcn == 13){
				dc = GameObject.Find("/Cards/s/s13");
			}
		}else if(dcs == 1){
			if(dcn == 1){
				dc = GameObject.Find("/Cards/h/h01");
			}else if(dcn == 2){
				dc = GameObject.Find("/Cards/h/h02");
			}else if(dcn == 3){
				dc = GameObject.Find("/Cards/h/h03");
			}else if(dcn == 4){
				dc = GameObject.Find("/Cards/h/h04");
			}else if(dcn == 5){
				dc = GameObject.Find("/Cards/h/h05");
			}else if(dcn == 6){
				dc = GameObject.Find("/Cards/h/h06");
			}else if(dcn == 7){
				dc = GameObject.Find("/Cards/h/h07");	
			}else if(dcn == 8){
				dc = GameObject.Find("/Cards/h/h08");
			}else if(dcn == 9){
				dc = GameObject.Find("/Cards/h/h09");
			}else if(dcn == 10){
				dc = GameObject.Find("/Cards/h/h10");
			}else if(dcn == 11){
				dc = GameObject.Find("/Cards/h/h11");
			}else if(dcn == 12){
				dc = GameObject.Find("/Cards/h/h12");
			}else if(dcn == 13){
				dc = GameObject.Find("/Cards/h/h13");
			}
		}else if(dcs == 2){
			if(dcn == 1){
				dc = GameObject.Find("/Cards/d/d01");
			}else if(dcn == 2){
				dc = GameObject.Find("/Cards/d/d02");
			}else if(dcn == 3){
				dc = GameObject.Find("/Cards/d/d03");
			}else if(dcn == 4){
				dc = GameObject.Find("/Cards/d/d04");
			}else if(dcn == 5){
				dc = GameObject.Find("/Cards/d/d05");
			}else if(dcn == 6){
				dc = GameObject.Find("/Cards/d/d06");
			}else if(dcn == 7){
				dc = GameObject.Find("/Cards/d/d07");	
			}else if(dcn == 8){
				dc = GameObject.Find("/Cards/d/d08");
			}else if(dcn == 9){
				dc = GameObject.Find("/Cards/d/d09");
			}else if(dcn == 10){
				dc = GameObject.Find("/Cards/d/d10");
			}else if(dcn == 11){
				dc = GameObject.Find("/Cards/d/d11");
			}else if(dcn == 12){
				dc = GameObject.Find("/Cards/d/d12");
			}else if(dcn == 13){
				dc = GameObject.Find("/Cards/d/d13");
			}
		}else if(dcs == 3){
			if(dcn == 1){
				dc = GameObject.Find("/Cards/c/c01");
			}else if(dcn == 2){
				dc = GameObject.Find("/Cards/c/c02");
			}else if(dcn == 3){
				dc = GameObject.Find("/Cards/c/c03");
			}else if(dcn == 4){
				dc = GameObject.Find("/Cards/c/c04");
			}else if(dcn == 5){
				dc = GameObject.Find("/Cards/c/c05");
			}else if(dcn == 6){
				dc = GameObject.Find("/Cards/c/c06");
			}else if(dcn == 7){
				dc = GameObject.Find("/Cards/c/c07");	
			}else if(dcn == 8){
				dc = GameObject.Find("/Cards/c/c08");
			}else if(dcn == 9){
				dc = GameObject.Find("/Cards/c/c09");
			}else if(dcn == 10){
				dc = GameObject.Find("/Cards/c/c10");
			}else if(dcn == 11){
				dc = GameObject.Find("/Cards/c/c11");
			}else if(dcn == 12){
				dc = GameObject.Find("/Cards/c/c12");
			}else if(dcn == 13){
				dc = GameObject.Find("/Cards/c/c13");
			}
		}
	}

	[PunRPC]
	void ed(int i){
		
		// Codes 1 to 5 write p1c[i - 1] and codes 6 to 10 write p2c[i - 6]. The slot gets
		// drawcard1 with its number and suit, drawcard1 is reset to -1, and movetodrowMAX is
		// started on the slot's object. Any other code does nothing.
		switch(i){
		case 1:
			p1c[0] = drawcard1;
			drawcard1 = -1;
			p1cn[0] = (1+Icard[p1c[0]]%13) ;
			p1cs[0] = (Icard[p1c[0]]/13);
			StartCoroutine(movetodrowMAX(p1c1));
			break;
		case 2:
			p1c[1] = drawcard1;
			drawcard1 = -1;
			p1cn[1] = (1+Icard[p1c[1]]%13) ;
			p1cs[1] = (Icard[p1c[1]]/13);
			StartCoroutine(movetodrowMAX(p1c2));
			break;
		case 3:
			p1c[2] = drawcard1;
			drawcard1 = -1;
			p1cn[2] = (1+Icard[p1c[2]]%13) ;
			p1cs[2] = (Icard[p1c[2]]/13);
			StartCoroutine(movetodrowMAX(p1c3));
			break;
		case 4:
			p1c[3] = drawcard1;
			drawcard1 = -1;
			p1cn[3] = (1+Icard[p1c[3]]%13) ;
			p1cs[3] = (Icard[p1c[3]]/13);
			StartCoroutine(movetodrowMAX(p1c4));
			break;
		case 5:
			p1c[4] = drawcard1;
			drawcard1 = -1;
			p1cn[4] = (1+Icard[p1c[4]]%13) ;
			p1cs[4] = (Icard[p1c[4]]/13);
			StartCoroutine(movetodrowMAX(p1c5));
			break;
		case 6:
			p2c[0] = drawcard1;
			drawcard1 = -1;
			p2cn[0] = (1+Icard[p2c[0]]%13) ;
			p2cs[0] = (Icard[p2c[0]]/13);
			StartCoroutine(movetodrowMAX(p2c1));
			break;
		case 7:
			p2c[1] = drawcard1;
			drawcard1 = -1;
			p2cn[1] = (1+Icard[p2c[1]]%13) ;
			p2cs[1] = (Icard[p2c[1]]/13);
			StartCoroutine(movetodrowMAX(p2c2));
			break;
		case 8:
			p2c[2] = drawcard1;
			drawcard1 = -1;
			p2cn[2] = (1+Icard[p2c[2]]%13) ;
			p2cs[2] = (Icard[p2c[2]]/13);
			StartCoroutine(movetodrowMAX(p2c3));
			break;
		case 9:
			p2c[3] = drawcard1;
			drawcard1 = -1;
			p2cn[3] = (1+Icard[p2c[3]]%13) ;
			p2cs[3] = (Icard[p2c[3]]/13);
			StartCoroutine(movetodrowMAX(p2c4));
			break;
		case 10:
			p2c[4] = drawcard1;
			drawcard1 = -1;
			p2cn[4] = (1+Icard[p2c[4]]%13) ;
			p2cs[4] = (Icard[p2c[4]]/13);
			StartCoroutine(movetodrowMAX(p2c5));
			break;
		default:
			break;
		}
	}
	
//-----------hand-exchenge-----------

	[PunRPC]
	void ssRPC(int i){
		
		// Uses the same slot codes as ed. Stores the chosen slot's object in swapcard1 and moves
		// it to its underscore-prefixed position. It also copies the slot's id, number and suit
		// into swapdummy, swapdummyn and swapdummys; the hand arrays are not changed here.
		switch(i){
		case 1:
			swapcard1 = p1c1;
			p1c1.transform.localPosition = _p1c1posi;
			swapdummy = p1c[0];
			swapdummyn = p1cn[0];
			swapdummys = p1cs[0];
			break;
		case 2:
			swapcard1 = p1c2;
			p1c2.transform.localPosition = _p1c2posi;
			swapdummy = p1c[1];
			swapdummyn = p1cn[1];
			swapdummys = p1cs[1];
			break;
		case 3:
			swapcard1 = p1c3;
			p1c3.transform.localPosition = _p1c3posi;
			swapdummy = p1c[2];
			swapdummyn = p1cn[2];
			swapdummys = p1cs[2];
			break;
		case 4:
			swapcard1 = p1c4;
			p1c4.transform.localPosition = _p1c4posi;
			swapdummy = p1c[3];
			swapdummyn = p1cn[3];
			swapdummys = p1cs[3];
			break;
		case 5:
			swapcard1 = p1c5;
			p1c5.transform.localPosition = _p1c5posi;
			swapdummy = p1c[4];
			swapdummyn = p1cn[4];
			swapdummys = p1cs[4];
			break;
		case 6:
			swapcard1 = p2c1;
			p2c1.transform.localPosition = _p2c1posi;
			swapdummy = p2c[0];
			swapdummyn = p2cn[0];
			swapdummys = p2cs[0];
			break;
		case 7:
			swapcard1 = p2c2;
			p2c2.transform.localPosition = _p2c2posi;
			swapdummy = p2c[1];
			swapdummyn = p2cn[1];
			swapdummys = p2cs[1];
			break;
		case 8:
			swapcard1 = p2c3;
			p2c3.transform.localPosition = _p2c3posi;
			swapdummy = p2c[2];
			swapdummyn = p2cn[2];
			swapdummys = p2cs[2];
			break;
		case 9:
			swapcard1 = p2c4;
			p2c4.transform.localPosition = _p2c4posi;
			swapdummy = p2c[3];
			swapdummyn = p2cn[3];
			swapdummys = p2cs[3];
			break;
		case 10:
			swapcard1 = p2c5;
			p2c5.transform.localPosition = _p2c5posi;
			swapdummy = p2c[4];
			swapdummyn = p2cn[4];
			swapdummys = p2cs[4];
			break;
		default:
			break;
		}		
	}

	public void swap_select(GameObject obj)
	{
		// A tap counts only on the hand of the player whose turn it is. A p2 card tapped on player
		// 1's turn is ignored, and the other way round.
		if(TURN == PLAYER1){
			if (obj == p1c1) {
				photonView.RPC("ssRPC",PhotonTargets.All,1);
			}
			
			if (obj == p1c2) {
				photonView.RPC("ssRPC",PhotonTargets.All,2);
			}
			
			if (obj == p1c3) {
				photonView.RPC("ssRPC",PhotonTargets.All,3);
			}
			
			if (obj == p1c4) {
				photonView.RPC("ssRPC",PhotonTargets.All,4);			
			}
			
			if (obj == p1c5) {
				photonView.RPC("ssRPC",PhotonTargets.All,5);
			}
		}
		if(TURN == PLAYER2){
			if (obj == p2c1) {
				photonView.RPC("ssRPC",PhotonTargets.All,6);
			}
			
			if (obj == p2c2) {
				photonView.RPC("ssRPC",PhotonTargets.All,7);
			}
			
			if (obj == p2c3) {
				photonView.RPC("ssRPC",PhotonTargets.All,8);
			}
			
			if (obj == p2c4) {
				photonView.RPC("ssRPC",PhotonTargets.All,9);
			}
			
			if (obj == p2c5) {
				photonView.RPC("ssRPC",PhotonTargets.All,10);
			}
		}
	}
}
