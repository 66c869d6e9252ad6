/*
 * Fills the two tarot decks and resolves tarot effects that need a chosen target player. In online
 * play loaddeck runs on each client: the master client fills p1tc_deck, and the other client fills
 * p2tc_deck and sends it to the master through senddeck. loaddeck_CPU fills both decks locally,
 * the player's side from saved prefs and the CPU side from the battle mode. Salary shows its
 * payout in salary1 and pays it in salary2. For a targeted card, exchange1 opens the target panel,
 * then target_Player1/target_Player2 broadcast tp1/tp2 so all clients dispatch on the card in slot
 * selecttc; target_Player1_cpu does the same locally for a slot index.
 */
using UnityEngine;
using UnityEngine.UI;
using ExitGames.Client.Photon;

public partial class TarotCardControl : Photon.MonoBehaviour
{
	/// <summary>
	/// Each client fills only its own side: the master fills p1tc_deck, the other client fills
	/// p2tc_deck. Both sides read the same saved keys "p1tc_deck"+i, so a client's saved deck is
	/// used whichever side it plays on.
	/// </summary>
	[PunRPC]
	public void loaddeck(){
		if(PhotonNetwork.isMasterClient){
			// defaultdeck==1 picks a built-in deck; PlayerPrefs.GetInt returns 0 for a missing
			// key, so an unset pref falls to the saved slots.
			if(PlayerPrefs.GetInt("defaultdeck")==1){
				makedefaultdeck();
			}else{
				for(int i=0;i<p1tc_deck.Length;i++){
					p1tc_deck[i]=PlayerPrefs.GetInt("p1tc_deck"+i);
				}
			}
			
		}
		else{
			if(PlayerPrefs.GetInt("defaultdeck")==1){
				makedeck2();
			}else{
				for(int i=0;i<p2tc_deck.Length;i++){
					p2tc_deck[i]=PlayerPrefs.GetInt("p1tc_deck"+i);
				}
			}
			// Sent only to the master client, so the master ends up holding both decks.
			photonView.RPC("senddeck", PhotonTargets.MasterClient,p2tc_deck);
		}
	}
	/// <summary>
	/// The player's deck goes into p1tc_deck exactly as on the master path, and the CPU opponent's
	/// deck into p2tc_deck.
	/// </summary>
	public void loaddeck_CPU(){//cpu用デッキ　CPUに渡す
		if(PlayerPrefs.GetInt("defaultdeck")==1){
			makedefaultdeck();
		}else{
			for(int i=0;i<p1tc_deck.Length;i++){
				p1tc_deck[i]=PlayerPrefs.GetInt("p1tc_deck"+i);
			}
		}
		// && binds tighter than ||, so each test reads BATTLEMODE==N || (BATTLEMODE==7 &&
		// story==k); for example mode 7 with story 2 reaches makedeck_club. If no branch matches
		// (another mode, or mode 7 with story outside 0–4), p2tc_deck keeps whatever it held.
		if(BattleSelect.BATTLEMODE==2||BattleSelect.BATTLEMODE==7&&(PlayerPrefs.GetInt("story")==0)){
			makedeck_rizu();
		}else if(BattleSelect.BATTLEMODE==3||BattleSelect.BATTLEMODE==7&&(PlayerPrefs.GetInt("story")==1)){
			makedeck_diamond();
		}else if(BattleSelect.BATTLEMODE==4||BattleSelect.BATTLEMODE==7&&(PlayerPrefs.GetInt("story")==2)){
			makedeck_club();
		}else if(BattleSelect.BATTLEMODE==5||BattleSelect.BATTLEMODE==7&&(PlayerPrefs.GetInt("story")==3)){
			makedeck_spade();
		}else if(BattleSelect.BATTLEMODE==6||BattleSelect.BATTLEMODE==7&&(PlayerPrefs.GetInt("story")==4)){
			makedeck_heart();
		}
	}

	[PunRPC]
	private void senddeck(int[] deck){
		if(deck==null||deck.Length<p2tc_deck.Length){
			return;
		}
		for(int i=0;i<p2tc_deck.Length;i++){
			p2tc_deck[i]=deck[i];
		}
	}
	
	[PunRPC]
	private void makedefaultdeck(){
		// Writes fixed indices 0–19, so p1tc_deck needs at least 20 entries or this throws
		// IndexOutOfRangeException; any entries past 19 are left untouched.
		p1tc_deck[0]=CUP;
		p1tc_deck[1]=SALARY;
		p1tc_deck[2]=SURGE;
		p1tc_deck[3]=CUP;
		p1tc_deck[4]=COIN;
		p1tc_deck[5]=WAND;
		p1tc_deck[6]=IMPORT;
		p1tc_deck[7]=IMPORT;
		p1tc_deck[8]=SURGE;
		p1tc_deck[9]=IMPORT;
		p1tc_deck[10]=IMPORT;
		p1tc_deck[11]=RETENTION;
		p1tc_deck[12]=MERCY;
		p1tc_deck[13]=RENEWAL;
		p1tc_deck[14]=RETURN1;
		p1tc_deck[15]=ADVANCE;
		p1tc_deck[16]=RENEWAL;
		p1tc_deck[17]=SALARY;
		p1tc_deck[18]=IMPORT;
		p1tc_deck[19]=IMPORT;
	}
	[PunRPC]
	private void makedeck2(){
		// Non-master counterpart of makedefaultdeck: fills the second side's deck with DOUBLE.
		for(int i=0;i<p1tc_deck.Length;i++){
			p2tc_deck[i]=DOUBLE;
		}
	}
//リズちゃん
	private void makedeck_rizu(){
		// Each CPU deck builder writes 20 fixed entries, indices 0–19, into p2tc_deck; a repeated
		// constant is the number of copies, for example four EXCHANGE here.
		p2tc_deck[0]=SALARY;
		p2tc_deck[1]=SALARY;
		p2tc_deck[2]=IMPORT;
		p2tc_deck[3]=IMPORT;
		p2tc_deck[4]=IMPORT;
		p2tc_deck[5]=IMPORT;
		p2tc_deck[6]=SEVEN;
		p2tc_deck[7]=SEVEN;
		p2tc_deck[8]=SALE;
		p2tc_deck[9]=SALE;
		p2tc_deck[10]=SURGE;
		p2tc_deck[11]=SURGE;
		p2tc_deck[12]=REUSE;
		p2tc_deck[13]=REUSE;
		p2tc_deck[14]=EXCHANGE;
		p2tc_deck[15]=EXCHANGE;
		p2tc_deck[16]=EXCHANGE;
		p2tc_deck[17]=EXCHANGE;
		p2tc_deck[18]=RENEWAL;
		p2tc_deck[19]=RENEWAL;
	}
//ダイヤ男
	private void makedeck_diamond(){
		// Four SEIZURE, three BALANCE and three COIN, the last COIN at index 19.
		p2tc_deck[0]=SALARY;
		p2tc_deck[1]=SALARY;
		p2tc_deck[2]=IMPORT;
		p2tc_deck[3]=IMPORT;
		p2tc_deck[4]=COIN;
		p2tc_deck[5]=COIN;
		p2tc_deck[6]=RETURN1;
		p2tc_deck[7]=RETURN1;
		p2tc_deck[8]=SALE;
		p2tc_deck[9]=SALE;
		p2tc_deck[10]=SEIZURE;
		p2tc_deck[11]=SEIZURE;
		p2tc_deck[12]=SEIZURE;
		p2tc_deck[13]=SEIZURE;
		p2tc_deck[14]=BALANCE;
		p2tc_deck[15]=BALANCE;
		p2tc_deck[16]=BALANCE;
		p2tc_deck[17]=BAN;
		p2tc_deck[18]=BAN;
		p2tc_deck[19]=COIN;
	}
//クローバー子　
	private void makedeck_club(){
		// Five cards at three copies each (EXCHANGE, WAND, SALE, HARVEST, MERCY), then two
		// RETENTION and one REUSE.
		p2tc_deck[0]=EXCHANGE;
		p2tc_deck[1]=EXCHANGE;
		p2tc_deck[2]=EXCHANGE;
		p2tc_deck[3]=WAND;
		p2tc_deck[4]=WAND;
		p2tc_deck[5]=WAND;
		p2tc_deck[6]=REALIZATION;
		p2tc_deck[7]=REALIZATION;
		p2tc_deck[8]=SALE;
		p2tc_deck[9]=SALE;
		p2tc_deck[10]=SALE;
		p2tc_deck[11]=HARVEST;
		p2tc_deck[12]=HARVEST;
		p2tc_deck[13]=HARVEST;
		p2tc_deck[14]=MERCY;
		p2tc_deck[15]=MERCY;
		p2tc_deck[16]=MERCY;
		p2tc_deck[17]=RETENTION;
		p2tc_deck[18]=RETENTION;
		p2tc_deck[19]=REUSE;
	}
//スペード少年
	private void makedeck_spade(){
		// Three copies each of PLUNDER, SUSPENSION and BAN, and a single OVERSUPPLY.
		p2tc_deck[0]=SWORD;
		p2tc_deck[1]=SWORD;
		p2tc_deck[2]=SELECTION;
		p2tc_deck[3]=SELECTION;
		p2tc_deck[4]=PLUNDER;
		p2tc_deck[5]=PLUNDER;
		p2tc_deck[6]=PLUNDER;
		p2tc_deck[7]=SUSPENSION;
		p2tc_deck[8]=SUSPENSION;
		p2tc_deck[9]=SUSPENSION;
		p2tc_deck[10]=OVERSUPPLY;
		p2tc_deck[11]=REALIZATION;
		p2tc_deck[12]=REALIZATION;
		p2tc_deck[13]=BAN;
		p2tc_deck[14]=BAN;
		p2tc_deck[15]=BAN;
		p2tc_deck[16]=SWAPHAND;
		p2tc_deck[17]=SWAPHAND;
		p2tc_deck[18]=SEVEN;
		p2tc_deck[19]=SEVEN;
	}
//ハート王
	private void makedeck_heart(){
		// CUP sits at indices 0, 1, 18 and 19, four copies that are not contiguous.
		p2tc_deck[0]=CUP;
		p2tc_deck[1]=CUP;
		p2tc_deck[2]=DEDICATION;
		p2tc_deck[3]=DEDICATION;
		p2tc_deck[4]=DEDICATION;
		p2tc_deck[5]=DOUBLE;
		p2tc_deck[6]=DOUBLE;
		p2tc_deck[7]=ADVANCE;
		p2tc_deck[8]=ADVANCE;
		p2tc_deck[9]=SALARY;
		p2tc_deck[10]=SALARY;
		p2tc_deck[11]=RENEWAL;
		p2tc_deck[12]=RENEWAL;
		p2tc_deck[13]=SURGE;
		p2tc_deck[14]=SURGE;
		p2tc_deck[15]=IMPORT;
		p2tc_deck[16]=IMPORT;
		p2tc_deck[17]=SUSPENSION;
		p2tc_deck[18]=CUP;
		p2tc_deck[19]=CUP;
	}

	//給料
	[PunRPC]
	private void teposi(){
		// Called on all clients from salary2; drowturnposi is the same position other panels here
		// are moved to when they are put away.
		taroteffect.transform.localPosition=cardcontrol.drowturnposi;
	}
	/// <summary>
	/// Display only and local: amount is 30 per investmaisu capped at 600, e.g. 12 gives 360 and 25
	/// gives 750 shown as 600. Cash is changed only by salary2.
	/// </summary>
	public void salary1(){
		if(PlayerPrefs.GetInt("SE")==0){Sound.PlaySe("kane",-1);}
		taroteffect.transform.localPosition=menuposi;
		tarotcarduse.transform.localPosition=cardcontrol.drowturnposi;
		// GameObject.Find looks up the text by absolute path on every call and finds only active
		// objects, so the panel must be active here.
		TCtext=GameObject.Find ("/Taroteffect/Image/Text").GetComponent<Text>();
		// If TURN matches neither player, the text is left unchanged.
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&30*cardcontrol.investmaisu_P1>=600){
			TCtext.text=string.Format ("{0}は{1}Dを得た",cardcontrol.playername1,600);
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2&&30*cardcontrol.investmaisu_P2>=600){
			TCtext.text=string.Format ("{0}は{1}Dを得た",cardcontrol.playername2,600);
		}else if(cardcontrol.TURN==cardcontrol.PLAYER1){
			TCtext.text=string.Format ("{0}は{1}Dを得た",cardcontrol.playername1,30*cardcontrol.investmaisu_P1);
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2){
			TCtext.text=string.Format ("{0}は{1}Dを得た",cardcontrol.playername2,30*cardcontrol.investmaisu_P2);
		}
	}

	[PunRPC]
	public void salary2(){
		if(cardcontrol.TURN==cardcontrol.PLAYER1){
			if(30*cardcontrol.investmaisu_P1>=600){
				cardcontrol.P1_cash+=600;
			}else{
				cardcontrol.P1_cash+=30*cardcontrol.investmaisu_P1;
			}
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2){
			if(30*cardcontrol.investmaisu_P2>=600){
				cardcontrol.P2_cash+=600;
			}else{
				cardcontrol.P2_cash+=30*cardcontrol.investmaisu_P2;
			}
		}
		// Both RPCs go to all clients, so every client moves the effect panel away and then reopens
		// the trade menu, whoever paid.
		photonView.RPC("teposi",PhotonTargets.All);
		cardcontrol.photonView.RPC("stocks_trade_menu",PhotonTargets.All);
	}
	
	//取引
	public void exchange1(){
		// Labels the yes button with player 1's name and the no button with player 2's, shows the
		// target panel at menuposi and puts the card-use panel away.
		TCtext=GameObject.Find ("/Target_select/Image/yes/Text").GetComponent<Text>();
		TCtext.text=string.Format ("{0}",cardcontrol.playername1);
		TCtext=GameObject.Find ("/Target_select/Image/no/Text").GetComponent<Text>();
		TCtext.text=string.Format ("{0}",cardcontrol.playername2);
		target_select.transform.localPosition=menuposi;
		tarotcarduse.transform.localPosition=cardcontrol.drowturnposi;
	}
	public void target_Player1(){
		// Sent to all clients, the caller included, so every client applies the same target choice
		// through tp1.
		photonView.RPC("tp1",PhotonTargets.All);
	}

	[PunRPC]
	private void tp1(){
		// selecttc 1–4 address player 1's slots via p1tc[selecttc-1] and 5–8 player 2's via
		// p2tc[selecttc-5]; e.g. selecttc 6 on player 2's turn reads p2tc[1]. -1 marks an empty
		// slot, and REALIZATION does nothing when the checked slot of player 1's hand is empty.
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==REALIZATION&&p1tc[1]==-1){
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==REALIZATION&&p1tc[0]==-1){
			return;
		}
		// && binds tighter than ||, so each half pairs a turn with the hand it indexes. Cases are
		// tried in order and the first match returns.
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==SELECTION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==SELECTION){//選抜
			cardtarget=cardcontrol.PLAYER1;
			// selection2 runs before cardcontrol.selection_do, the reverse of the dedication case
			// below.
			selection2();
			cardcontrol.selection_do();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==DEDICATION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==DEDICATION){//献身
			cardtarget=cardcontrol.PLAYER1;
			// heart_count takes dedication_do's result before dedication2 runs; the return case
			// below follows the same order with return_do and return2.
			heart_count=cardcontrol.dedication_do();
			dedication2();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==RETURN1||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==RETURN1){//返品
			cardtarget=cardcontrol.PLAYER1;
			heart_count=cardcontrol.return_do();
			return2();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==RETENTION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==RETENTION){//保険
			cardtarget=cardcontrol.PLAYER1;
			// Same order as selection: local effect first, then cardcontrol.retention_do.
			retention2();
			cardcontrol.retention_do();
			return;
		}

		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==OVERSUPPLY||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==OVERSUPPLY){//オーバーサプライ
			// Shows the effect panel, puts the target panel away, sets player 1's oversupplymode1
			// to 1 and resets oscount1 to 0.
			taroteffect.transform.localPosition=menuposi;
			target_select.transform.localPosition=cardcontrol.drowturnposi;
			TCtext=GameObject.Find ("/Taroteffect/Image/Text").GetComponent<Text>();
			TCtext.text=string.Format ("{0}はオーバーサプライの効果を受けた",cardcontrol.playername1);
			cardcontrol.oversupplymode1=1;
			cardcontrol.oscount1=0;
			if(PlayerPrefs.GetInt("SE")==0){Sound.PlaySe("syutyu",-1);}
			return;
		}
		// SWAPHAND enters this block only on player 2's turn; tp2 accepts it on player 1's turn.
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==EXCHANGE||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==EXCHANGE
		   ||cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==REALIZATION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==REALIZATION
		   ||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==SWAPHAND){//取引



			// Player 1's tarot and normal cards go to their own slot positions, while all of
			// player 2's go to the single ptcposi; slots holding -1 are not moved.
			if(p1tc[0]!=-1){
				p1tc1.transform.localPosition=p1tc1posi;
			}
			if(p1tc[1]!=-1){
				p1tc2.transform.localPosition=p1tc2posi;
			}
			if(p1tc[2]!=-1){
				p1tc3.transform.localPosition=p1tc3posi;
			}
			if(p1tc[3]!=-1){
				p1tc4.transform.localPosition=p1tc4posi;
			}
			if(p2tc[0]!=-1){
				p2tc1.transform.localPosition=ptcposi;
			}
			if(p2tc[1]!=-1){
				p2tc2.transform.localPosition=ptcposi;
			}
			if(p2tc[2]!=-1){
				p2tc3.transform.localPosition=ptcposi;
			}
			if(p2tc[3]!=-1){
				p2tc4.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p1c[0]!=-1){
				cardcontrol.p1c1.transform.localPosition=p1c1posi;
			}
			if(cardcontrol.p1c[1]!=-1){
				cardcontrol.p1c2.transform.localPosition=p1c2posi;
			}
			if(cardcontrol.p1c[2]!=-1){
				cardcontrol.p1c3.transform.localPosition=p1c3posi;
			}
			if(cardcontrol.p1c[3]!=-1){
				cardcontrol.p1c4.transform.localPosition=p1c4posi;
			}
			if(cardcontrol.p1c[4]!=-1){
				cardcontrol.p1c5.transform.localPosition=p1c5posi;
			}
			if(cardcontrol.p2c[0]!=-1){
				cardcontrol.p2c1.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p2c[1]!=-1){
				cardcontrol.p2c2.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p2c[2]!=-1){
				cardcontrol.p2c3.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p2c[3]!=-1){
				cardcontrol.p2c4.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p2c[4]!=-1){
				cardcontrol.p2c5.transform.localPosition=ptcposi;
			}
			// The target panel is put away only after the layout.
			target_select.transform.localPosition=cardcontrol.drowturnposi;
		}
		// EXCHANGE sets exchangemode 1 and REALIZATION swapmode 3; SWAPHAND leaves both unchanged,
		// and a card matching no case above does nothing at all.
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==EXCHANGE){
			exchangemode=1;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==EXCHANGE){
			exchangemode=1;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==REALIZATION){
			swapmode=3;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==REALIZATION){
			swapmode=3;
			return;
		}
	}
	public void target_Player2(){
		// Broadcast to all clients, like target_Player1, so the choice is applied everywhere
		// through tp2.
		photonView.RPC("tp2",PhotonTargets.All);
	}
	[PunRPC]
	private void tp2(){
		// Mirrors tp1 with player 2 as target; the REALIZATION guard checks p2tc[0] on player 1's
		// turn and p2tc[1] on player 2's.
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==REALIZATION&&p2tc[0]==-1){
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==REALIZATION&&p2tc[1]==-1){
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==SELECTION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==SELECTION){//選抜
			cardtarget=cardcontrol.PLAYER2;
			selection2();
			cardcontrol.selection_do();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==DEDICATION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==DEDICATION){//献身
			cardtarget=cardcontrol.PLAYER2;
			heart_count=cardcontrol.dedication_do();
			dedication2();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==RETURN1||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==RETURN1){//返品
			cardtarget=cardcontrol.PLAYER2;
			heart_count=cardcontrol.return_do();
			return2();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==RETENTION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==RETENTION){//保険
			cardtarget=cardcontrol.PLAYER2;
			retention2();
			cardcontrol.retention_do();
			return;
		}
		
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==OVERSUPPLY||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==OVERSUPPLY){//オーバーサプライ
			taroteffect.transform.localPosition=menuposi;
			target_select.transform.localPosition=cardcontrol.drowturnposi;
			TCtext=GameObject.Find ("/Taroteffect/Image/Text").GetComponent<Text>();
			// Sets player 2's oversupply state: oversupplymode2 to 1 and oscount2 to 0.
			TCtext.text=string.Format ("{0}はオーバーサプライの効果を受けた",cardcontrol.playername2);
			cardcontrol.oversupplymode2=1;
			cardcontrol.oscount2=0;
			if(PlayerPrefs.GetInt("SE")==0){Sound.PlaySe("syutyu",-1);}
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==EXCHANGE||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==EXCHANGE
		   ||cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==REALIZATION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==REALIZATION
		   ||cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==SWAPHAND){//取引
			// Reverse of tp1's layout: player 2's normal cards are placed in the p1c1posi–p1c5posi
			// slots and all of player 1's cards go to ptcposi.
			if(p2tc[0]!=-1){
				p2tc1.transform.localPosition=p2tc1posi;
			}
			if(p2tc[1]!=-1){
				p2tc2.transform.localPosition=p2tc2posi;
			}
			if(p2tc[2]!=-1){
				p2tc3.transform.localPosition=p2tc3posi;
			}
			if(p2tc[3]!=-1){
				p2tc4.transform.localPosition=p2tc4posi;
			}
			if(p1tc[0]!=-1){
				p1tc1.transform.localPosition=ptcposi;
			}
			if(p1tc[1]!=-1){
				p1tc2.transform.localPosition=ptcposi;
			}
			if(p1tc[2]!=-1){
				p1tc3.transform.localPosition=ptcposi;
			}
			if(p1tc[3]!=-1){
				p1tc4.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p2c[0]!=-1){
				cardcontrol.p2c1.transform.localPosition=p1c1posi;
			}
			if(cardcontrol.p2c[1]!=-1){
				cardcontrol.p2c2.transform.localPosition=p1c2posi;
			}
			if(cardcontrol.p2c[2]!=-1){
				cardcontrol.p2c3.transform.localPosition=p1c3posi;
			}
			if(cardcontrol.p2c[3]!=-1){
				cardcontrol.p2c4.transform.localPosition=p1c4posi;
			}
			if(cardcontrol.p2c[4]!=-1){
				cardcontrol.p2c5.transform.localPosition=p1c5posi;
			}
			if(cardcontrol.p1c[0]!=-1){
				cardcontrol.p1c1.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p1c[1]!=-1){
				cardcontrol.p1c2.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p1c[2]!=-1){
				cardcontrol.p1c3.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p1c[3]!=-1){
				cardcontrol.p1c4.transform.localPosition=ptcposi;
			}
			if(cardcontrol.p1c[4]!=-1){
				cardcontrol.p1c5.transform.localPosition=ptcposi;
			}
			target_select.transform.localPosition=cardcontrol.drowturnposi;
		}
		// Same mode choice as tp1: exchangemode 1 for EXCHANGE, swapmode 3 for REALIZATION.
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==EXCHANGE){
			exchangemode=1;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==EXCHANGE){
			exchangemode=1;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[selecttc-1]==REALIZATION){
			swapmode=3;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[selecttc-5]==REALIZATION){
			swapmode=3;
			return;
		}
	}
	//cpu
	public void target_Player1_cpu(int i){
		// CPU path: no RPC, runs on the local client only; i indexes the current player's tarot
		// hand directly instead of going through selecttc, and there is no REALIZATION guard.
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[i]==SELECTION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[i]==SELECTION){//選抜
			cardtarget=cardcontrol.PLAYER1;
			selection2();
			cardcontrol.selection_do();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[i]==DEDICATION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[i]==DEDICATION){//献身
			cardtarget=cardcontrol.PLAYER1;
			heart_count=cardcontrol.dedication_do();
			dedication2();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[i]==RETURN1||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[i]==RETURN1){//返品
			cardtarget=cardcontrol.PLAYER1;
			heart_count=cardcontrol.return_do();
			return2();
			return;
		}
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[i]==RETENTION||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[i]==RETENTION){//保険
			cardtarget=cardcontrol.PLAYER1;
			retention2();
			cardcontrol.retention_do();
			return;
		}
		
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[i]==OVERSUPPLY||cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[i]==OVERSUPPLY){//オーバーサプライ
			// Same oversupply handling as tp1, always aimed at player 1.
			taroteffect.transform.localPosition=menuposi;
			target_select.transform.localPosition=cardcontrol.drowturnposi;
			TCtext=GameObject.Find ("/Taroteffect/Image/Text").GetComponent<Text>();
			TCtext.text=string.Format ("{0}はオーバーサプライの効果を受けた",cardcontrol.playername1);
			cardcontrol.oversupplymode1=1;
			cardcontrol.oscount1=0;
			if(PlayerPrefs.GetInt("SE")==0){Sound.PlaySe("syutyu",-1);}
			return;
		}
		// Reached by any card not handled above: the layout runs without checking the card type,
		// with player 1's cards in their own slots and player 2's at ptcposi.
		if(p1tc[0]!=-1){
			p1tc1.transform.localPosition=p1tc1posi;
		}
		if(p1tc[1]!=-1){
			p1tc2.transform.localPosition=p1tc2posi;
		}
		if(p1tc[2]!=-1){
			p1tc3.transform.localPosition=p1tc3posi;
		}
		if(p1tc[3]!=-1){
			p1tc4.transform.localPosition=p1tc4posi;
		}
		if(p2tc[0]!=-1){
			p2tc1.transform.localPosition=ptcposi;
		}
		if(p2tc[1]!=-1){
			p2tc2.transform.localPosition=ptcposi;
		}
		if(p2tc[2]!=-1){
			p2tc3.transform.localPosition=ptcposi;
		}
		if(p2tc[3]!=-1){
			p2tc4.transform.localPosition=ptcposi;
		}
		if(cardcontrol.p1c[0]!=-1){
			cardcontrol.p1c1.transform.localPosition=p1c1posi;
		}
		if(cardcontrol.p1c[1]!=-1){
			cardcontrol.p1c2.transform.localPosition=p1c2posi;
		}
		if(cardcontrol.p1c[2]!=-1){
			cardcontrol.p1c3.transform.localPosition=p1c3posi;
		}
		if(cardcontrol.p1c[3]!=-1){
			cardcontrol.p1c4.transform.localPosition=p1c4posi;
		}
		if(cardcontrol.p1c[4]!=-1){
			cardcontrol.p1c5.transform.localPosition=p1c5posi;
		}
		if(cardcontrol.p2c[0]!=-1){
			cardcontrol.p2c1.transform.localPosition=ptcposi;
		}
		if(cardcontrol.p2c[1]!=-1){
			cardcontrol.p2c2.transform.localPosition=ptcposi;
		}
		if(cardcontrol.p2c[2]!=-1){
			cardcontrol.p2c3.transform.localPosition=ptcposi;
		}
		if(cardcontrol.p2c[3]!=-1){
			cardcontrol.p2c4.transform.localPosition=ptcposi;
		}
		if(cardcontrol.p2c[4]!=-1){
			cardcontrol.p2c5.transform.localPosition=ptcposi;
		}
		// The target panel is put away before the mode flags are set.
		target_select.transform.localPosition=cardcontrol.drowturnposi;
		if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[i-1]==EXCHANGE){
			exchangemode=1;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[i]==EXCHANGE){
			exchangemode=1;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER1&&p1tc[i-1]==REALIZATION){
			swapmode=3;
			return;
		}else if(cardcontrol.TURN==cardcontrol.PLAYER2&&p2tc[i]==REALIZATION){
			swapmode=3;
			return;
		}
	}



}
