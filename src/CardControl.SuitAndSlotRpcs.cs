/*
 * Photon RPC handlers for CardControl that keep every client's board in step by moving panels
 * between the stored positions menuposi, menuposi3 and drowturnposi, and by updating shared game
 * state. The stock-menu handlers set STOCK_MODE, and the suit handlers (menu_update18_6 to 18_9)
 * later branch on it, so a mode has to be chosen before a suit is picked. Other handlers copy a
 * held draw (drowtcard, drawcard1, drawcard2) into a player's slot and then reset the holder to
 * -1. After storing a card they start a movement coroutine.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour
{
	/// <summary>
	/// Moves the settlement panel to drowturnposi and resets naturalphenomenon.npcheck to 0.
	/// </summary>
	[PunRPC]
	void menu_update13_2(){		
		kessan_display.transform.localPosition = drowturnposi;
		naturalphenomenon.npcheck = 0;
	}
	
	/// <summary>
	/// Shows the game-clear panel for player one: it silences BGM, writes playername1 and goal into
	/// the panel's texts, then moves the panel to menuposi.
	/// </summary>
	[PunRPC]
	void menu_update13_3(){
		GameObject.Find ("BGM").GetComponent<AudioSource>().enabled = false;
		
		// stock_cashmaisu is reused here only as a scratch Text reference, so after this method it
		// points at the goal_value label.
		stock_cashmaisu = GameObject.Find("/Game_Clear/Image/Playername").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", playername1);
		
		stock_cashmaisu = GameObject.Find("/Game_Clear/Image/goal_value").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}Dを達成しました", goal);
		
		game_clear.transform.localPosition = menuposi;
		// PlayerPrefs.GetInt returns 0 for a missing key, so the fanfare also plays when the SE
		// setting was never saved.
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("fan",-1);
		}
	}
	
	/// <summary>
	/// Same as menu_update13_3, except that it shows playername2.
	/// </summary>
	[PunRPC]
	void menu_update13_4(){
		GameObject.Find ("BGM").GetComponent<AudioSource>().enabled = false;
		
		stock_cashmaisu = GameObject.Find("/Game_Clear/Image/Playername").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}", playername2);
		
		stock_cashmaisu = GameObject.Find("/Game_Clear/Image/goal_value").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}Dを達成しました", goal);
		
		game_clear.transform.localPosition = menuposi;
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("fan",-1);
		}
	}
	
	/// <summary>
	/// Moves turn_display to menuposi.
	/// </summary>
	[PunRPC]
	void menu_update13_5(){
		turn_display.transform.localPosition = menuposi;
	}
	/// <summary>
	/// Moves kessan_display to drowturnposi, like menu_update13_2 but without touching npcheck.
	/// </summary>
	[PunRPC]
	void menu_update13_6(){
		kessan_display.transform.localPosition = drowturnposi;
	}
	
	/// <summary>
	/// Runs stocks_trade_sell before it moves the minus_cash panel to drowturnposi.
	/// </summary>
	[PunRPC]
	void menu_update14(){
		stocks_trade_sell ();
		minus_cash.transform.localPosition = drowturnposi;
	}
	
	/// <summary>
	/// Enters investing mode. It tints all four suit buttons with trump_select2 and enables their
	/// selectors. Unlike the buy and sell entries, it leaves buyandsell_cancel where it is and
	/// calls trumpselect at the end.
	/// </summary>
	[PunRPC]
	void menu_update15(){
		STOCK_MODE = INVESTING;
		toshiselect_S.transform.localPosition = drowturnposi;
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_select2;
		suitselect_s.SetActiveRecursively (true);
		suitselect_h.SetActiveRecursively (true);
		suitselect_d.SetActiveRecursively (true);
		suitselect_c.SetActiveRecursively (true);
		trumpselect ();
	}
	
	/// <summary>
	/// Enters buying mode: it hides the buy check panel, brings the cancel button to menuposi and
	/// enables the four suit selectors.
	/// </summary>
	[PunRPC]
	void menu_update16(){
		STOCK_MODE = BUYING;
		toshicheck_buy_S.transform.localPosition = drowturnposi;
		buyandsell_cancel.transform.localPosition = menuposi;
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_select2;
		suitselect_s.SetActiveRecursively (true);
		suitselect_h.SetActiveRecursively (true);
		suitselect_d.SetActiveRecursively (true);
		suitselect_c.SetActiveRecursively (true);
	}
	
	/// <summary>
	/// Enters selling mode, set up the same way as menu_update16 but with toshicheck_sell_S.
	/// </summary>
	[PunRPC]
	void menu_update17(){
		STOCK_MODE = SALING;
		toshicheck_sell_S.transform.localPosition = drowturnposi;
		buyandsell_cancel.transform.localPosition = menuposi;
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_select2;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_select2;
		suitselect_s.SetActiveRecursively (true);
		suitselect_h.SetActiveRecursively (true);
		suitselect_d.SetActiveRecursively (true);
		suitselect_c.SetActiveRecursively (true);
	}
	
	[PunRPC]
	void menu_update18_1(){
		buying.transform.localPosition = menuposi3;
	}
	[PunRPC]
	void menu_update18_2(){
		saling.transform.localPosition = menuposi3;
	}
	/// <summary>
	/// Maps i to a suit badge: 1 is spade, 2 heart, 3 dia and 4 clover. Any other value turns on no
	/// badge, but investing is still moved to menuposi3.
	/// </summary>
	[PunRPC]
	void menu_update18_3(int i){
		if(i == 1){
			_suit_s_b.SetActiveRecursively (true);
		}
		else if(i == 2){
			_suit_h_b.SetActiveRecursively (true);
		}
		else if(i == 3){
			_suit_d_b.SetActiveRecursively (true);
		}
		else if(i == 4){
			_suit_c_b.SetActiveRecursively (true);
		}
		investing.transform.localPosition = menuposi3;
	}

	/// <summary>
	/// Clears the suit-selection UI that menu_update15, 16 and 17 set up. It resets the four tints
	/// to white, turns the selectors off and moves the cancel button to drowturnposi. STOCK_MODE
	/// and SUIT stay as they are.
	/// </summary>
	[PunRPC]
	void menu_update18_4(){
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_white;
		suitselect_s.SetActiveRecursively (false);
		suitselect_h.SetActiveRecursively (false);
		suitselect_d.SetActiveRecursively (false);
		suitselect_c.SetActiveRecursively (false);
		buyandsell_cancel.transform.localPosition = drowturnposi;
	}

	/// <summary>
	/// Spade choice; menu_update18_8, 18_7 and 18_6 do the same for heart, dia and clover. For
	/// example, with STOCK_MODE set to BUYING it sets SUIT to SPADE, moves buying to menuposi3,
	/// clears the selection UI and sends trade_update.
	/// </summary>
	[PunRPC]
	void menu_update18_9(){
		SUIT = SPADE;
		// If STOCK_MODE matches none of the three modes, no panel moves, but the cleanup and
		// trade_update below still run.
		if(STOCK_MODE == BUYING){
			buying.transform.localPosition = menuposi3;
		} else if(STOCK_MODE == SALING){
			saling.transform.localPosition = menuposi3;
		} else if(STOCK_MODE == INVESTING){
			_suit_s_b.SetActiveRecursively (true);
			investing.transform.localPosition = menuposi3;
			// Only investing mode also shows the suit badge and sends investment_display to every
			// client.
			photonView.RPC("investment_display",PhotonTargets.All);
		}
		buyandsell_cancel.transform.localPosition = drowturnposi;
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_white;
		suitselect_s.SetActiveRecursively (false);
		suitselect_h.SetActiveRecursively (false);
		suitselect_d.SetActiveRecursively (false);
		suitselect_c.SetActiveRecursively (false);
		// trade_update is sent to all clients after SUIT has been set, so receivers see the new
		// suit.
		photonView.RPC("trade_update",PhotonTargets.All);
	}
	
	[PunRPC]
	void menu_update18_8(){
		SUIT = HEART;
		if(STOCK_MODE == BUYING){
			buying.transform.localPosition = menuposi3;
		} else if(STOCK_MODE == SALING){
			saling.transform.localPosition = menuposi3;
		} else if(STOCK_MODE == INVESTING){
			_suit_h_b.SetActiveRecursively (true);
			investing.transform.localPosition = menuposi3;
			photonView.RPC("investment_display",PhotonTargets.All);
		}
		buyandsell_cancel.transform.localPosition = drowturnposi;
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_white;
		suitselect_s.SetActiveRecursively (false);
		suitselect_h.SetActiveRecursively (false);
		suitselect_d.SetActiveRecursively (false);
		suitselect_c.SetActiveRecursively (false);
		photonView.RPC("trade_update",PhotonTargets.All);
	}
	
	[PunRPC]
	void menu_update18_7(){
		SUIT = DIA;
		if(STOCK_MODE == BUYING){
			buying.transform.localPosition = menuposi3;
		} else if(STOCK_MODE == SALING){
			saling.transform.localPosition = menuposi3;
		} else if(STOCK_MODE == INVESTING){
			_suit_d_b.SetActiveRecursively (true);
			investing.transform.localPosition = menuposi3;
			photonView.RPC("investment_display",PhotonTargets.All);
		}
		buyandsell_cancel.transform.localPosition = drowturnposi;
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_white;
		suitselect_s.SetActiveRecursively (false);
		suitselect_h.SetActiveRecursively (false);
		suitselect_d.SetActiveRecursively (false);
		suitselect_c.SetActiveRecursively (false);
		photonView.RPC("trade_update",PhotonTargets.All);
	}
	
	[PunRPC]
	void menu_update18_6(){
		SUIT = CLOVER;
		if(STOCK_MODE == BUYING){
			buying.transform.localPosition = menuposi3;
		} else if(STOCK_MODE == SALING){
			saling.transform.localPosition = menuposi3;
		} else if(STOCK_MODE == INVESTING){
			_suit_c_b.SetActiveRecursively (true);
			investing.transform.localPosition = menuposi3;
			photonView.RPC("investment_display",PhotonTargets.All);
		}
		buyandsell_cancel.transform.localPosition = drowturnposi;
		GameObject.Find ("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_white;
		GameObject.Find ("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_white;
		suitselect_s.SetActiveRecursively (false);
		suitselect_h.SetActiveRecursively (false);
		suitselect_d.SetActiveRecursively (false);
		suitselect_c.SetActiveRecursively (false);
		photonView.RPC("trade_update",PhotonTargets.All);
	}
	
	/// <summary>
	/// Puts the held tarot card into player one's first slot, p1tc[0]. menu_update20 to 22 fill
	/// slots 1 to 3, and menu_update23 to 26 fill p2tc[0] to p2tc[3] the same way.
	/// </summary>
	[PunRPC]
	void menu_update19(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
		tarotcardcontrol.p1tc[0] = tarotcardcontrol.drowtcard;
		// drowtcard is reset only after it has been copied, which marks the held card as used.
		tarotcardcontrol.drowtcard = -1;
		// Starts the movement coroutine on the slot object that matches the index just written,
		// here p1tc1 for index 0.
		StartCoroutine(tarotcardcontrol.movetodrowtcMAX(tarotcardcontrol.p1tc1));
		tarotcardcontrol.tarotdrowturn_MAX.transform.localPosition =drowturnposi;
	}
	
	[PunRPC]
	void menu_update20(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
		tarotcardcontrol.p1tc[1] = tarotcardcontrol.drowtcard;
		tarotcardcontrol.drowtcard = -1;
		StartCoroutine(tarotcardcontrol.movetodrowtcMAX(tarotcardcontrol.p1tc2));
		tarotcardcontrol.tarotdrowturn_MAX.transform.localPosition =drowturnposi;
	}
	
	[PunRPC]
	void menu_update21(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
		tarotcardcontrol.p1tc[2] = tarotcardcontrol.drowtcard;
		tarotcardcontrol.drowtcard = -1;
		StartCoroutine(tarotcardcontrol.movetodrowtcMAX(tarotcardcontrol.p1tc3));
		tarotcardcontrol.tarotdrowturn_MAX.transform.localPosition =drowturnposi;
	}
	
	[PunRPC]
	void menu_update22(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
		tarotcardcontrol.p1tc[3] = tarotcardcontrol.drowtcard;
		tarotcardcontrol.drowtcard = -1;
		StartCoroutine(tarotcardcontrol.movetodrowtcMAX(tarotcardcontrol.p1tc4));
		tarotcardcontrol.tarotdrowturn_MAX.transform.localPosition =drowturnposi;
	}
	
	[PunRPC]
	void menu_update23(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
		tarotcardcontrol.p2tc[0] = tarotcardcontrol.drowtcard;
		tarotcardcontrol.drowtcard = -1;
		StartCoroutine(tarotcardcontrol.movetodrowtcMAX(tarotcardcontrol.p2tc1));
		tarotcardcontrol.tarotdrowturn_MAX.transform.localPosition =drowturnposi;
	}
	
	[PunRPC]
	void menu_update24(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
		tarotcardcontrol.p2tc[1] = tarotcardcontrol.drowtcard;
		tarotcardcontrol.drowtcard = -1;
		StartCoroutine(tarotcardcontrol.movetodrowtcMAX(tarotcardcontrol.p2tc2));
		tarotcardcontrol.tarotdrowturn_MAX.transform.localPosition =drowturnposi;
	}
	
	[PunRPC]
	void menu_update25(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
		tarotcardcontrol.p2tc[2] = tarotcardcontrol.drowtcard;
		tarotcardcontrol.drowtcard = -1;
		StartCoroutine(tarotcardcontrol.movetodrowtcMAX(tarotcardcontrol.p2tc3));
		tarotcardcontrol.tarotdrowturn_MAX.transform.localPosition =drowturnposi;
	}
	
	[PunRPC]
	void menu_update26(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
		tarotcardcontrol.p2tc[3] = tarotcardcontrol.drowtcard;
		tarotcardcontrol.drowtcard = -1;
		StartCoroutine(tarotcardcontrol.movetodrowtcMAX(tarotcardcontrol.p2tc4));
		tarotcardcontrol.tarotdrowturn_MAX.transform.localPosition =drowturnposi;
	}

	
	/// <summary>
	/// Sets SUIT alone, with no UI change. Values outside 1 to 4 leave SUIT unchanged.
	/// </summary>
	[PunRPC]
	void menu_update27(int i){
		switch(i){
		case 1: // Spade
			SUIT = SPADE;
			break;
		case 2: // Heart
			SUIT = HEART;
			break;
		case 3:
			SUIT = DIA;
			break;
		case 4:
			SUIT = CLOVER;
			break;
		}
	}
	
	/// <summary>
	/// Moves drowturn to drowturnposi.
	/// </summary>
	[PunRPC]
	void dc_update(){
		drowturn.transform.localPosition =drowturnposi;
	}
	
	/// <summary>
	/// Moves the tarot use panel to menuposi without storing a card.
	/// </summary>
	[PunRPC]
	void dc_update2(){
		tarotcardcontrol.tarotcarduse.transform.localPosition = menuposi;
	}
	
	/// <summary>
	/// Moves drowturn_MAX to drowturnposi.
	/// </summary>
	[PunRPC]
	void dc_update3(){
		drowturn_MAX.transform.localPosition =drowturnposi;
	}
	
	/// <summary>
	/// Stores drawcard1 in player one's slot i. If i is out of range for any of the three parallel
	/// arrays, the call returns without changing anything.
	/// </summary>
	[PunRPC]
	void dc_update4(int i){
		if (i < 0 || i >= p1c.Length || i >= p1cn.Length || i >= p1cs.Length) {
			return;
		}
		p1c[i] = drawcard1;
		// Card number and suit come from Icard: number is 1 plus the value mod 13, suit is the
		// value divided by 13. For example, an Icard value of 27 gives number 2 and suit 2, and a
		// value of 12 gives number 13 and suit 0.
		p1cn[i] = 1 + Icard[p1c[i]]%13;
		p1cs[i] = Icard[p1c[i]]/13;
		// drawcard1 is cleared only after p1c, p1cn and p1cs have used it. Moving this earlier
		// would make the lookups index with -1.
		drawcard1 = -1;
		StartCoroutine("movetodrow");
	}
	
	/// <summary>
	/// Same as dc_update4, but it fills player two's arrays p2c, p2cn and p2cs.
	/// </summary>
	[PunRPC]
	void dc_update5(int i){
		if (i < 0 || i >= p2c.Length || i >= p2cn.Length || i >= p2cs.Length) {
			return;
		}
		p2c[i] = drawcard1;
		p2cn[i] = 1 + Icard[p2c[i]]%13;
		p2cs[i] = Icard[p2c[i]]/13;
		drawcard1 = -1;
		StartCoroutine("movetodrow");
	}
	
	/// <summary>
	/// Same as dc_update4, but it takes the card from drawcard2 and clears that holder instead.
	/// </summary>
	[PunRPC]
	void dc_update4_2(int i){
		if (i < 0 || i >= p1c.Length || i >= p1cn.Length || i >= p1cs.Length) {
			return;
		}
		p1c[i] = drawcard2;
		p1cn[i] = 1 + Icard[p1c[i]]%13;
		p1cs[i] = Icard[p1c[i]]/13;
		drawcard2 = -1;
		StartCoroutine("movetodrow");
	}
	
	/// <summary>
	/// Same as dc_update5, but it takes the card from drawcard2.
	/// </summary>
	[PunRPC]
	void dc_update5_2(int i){
		if (i < 0 || i >= p2c.Length || i >= p2cn.Length || i >= p2cs.Length) {
			return;
		}
		p2c[i] = drawcard2;
		p2cn[i] = 1 + Icard[p2c[i]]%13;
		p2cs[i] = Icard[p2c[i]]/13;
		drawcard2 = -1;
		StartCoroutine("movetodrow");
	}
	
	/// <summary>
	/// Adds one to player one's count oscount1 and sets oversupply_end to 1. dc_update_os2 does the
	/// same with oscount2.
	/// </summary>
	[PunRPC]
	void dc_update_os1(){
		oscount1++;
		oversupply_end = 1;
	}
	
	[PunRPC]
	void dc_update_os2(){
		oscount2++;
		oversupply_end = 1;
	}
}
