/*
 * Applies the immediate effects of several tarot cards for whichever player cardcontrol.TURN
 * names. The effects are setting that player's doubling flag for the season, taking part of the
 * opponent's largest pile of suit tokens, and paying cash for tokens held in suits whose shared
 * level is at least 3. Each public effect method first moves the effect panel and the used card
 * into place and looks up the panel's Text by hierarchy path, then writes a message and changes
 * counters on cardcontrol; the private helpers only read those counters (plus Random) and return a
 * number. Suits are coded 1=spade, 2=heart, 3=diamond, 4=club throughout, the opponent is always
 * the other of PLAYER1 and PLAYER2, and if TURN equals neither, no counter changes. Two helpers
 * pick a suit index at random, and tarotcard_donotuse broadcasts a Photon RPC instead of applying
 * an effect.
 */
using UnityEngine;
using UnityEngine.UI;

//メニュー
public partial class TarotCardControl:Photon.MonoBehaviour {

	//倍届け
	public void double1(){
		// PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays unless the SE setting
		// has been stored as non-zero; the same check guards every effect sound in this file.
		if (PlayerPrefs.GetInt ("SE") == 0) {Sound.PlaySe("syutyu",-1);}
		// Both objects are moved to fixed local positions, which shows the effect panel and puts
		// the used card at the draw-turn spot before the message is written.
		taroteffect.transform.localPosition = menuposi;
		tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
		// GameObject.Find matches only active objects, so the panel's Text must be active here or
		// GetComponent runs on null and throws; the reference is fetched again on every effect
		// call.
		TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();

		if(cardcontrol.TURN == cardcontrol.PLAYER1){
			TCtext.text = string.Format("この季節の間{0}の献上量が2倍になった",cardcontrol.playername1);
			// Only the flag is set here; this method never clears it, and the doubling happens
			// wherever doublemode1 is read.
			cardcontrol.doublemode1 = 1;
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2){
			TCtext.text = string.Format("この季節の間{0}の献上量が2倍になった",cardcontrol.playername2);
			cardcontrol.doublemode2 = 1;
		}
	}

	//印符強奪
	public void seizure1(){
		taroteffect.transform.localPosition = menuposi;
		tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
		TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();

		// seizure_do returns 0 only when all four opponent piles are zero or TURN is neither
		// player, so this exit leaves every counter unchanged and plays no sound.
		if(seizure_do() == 0){
			TCtext.text = string.Format("相手が印符を持っていなかったため、印符を奪えなかった");
			return;
		}

		if (PlayerPrefs.GetInt ("SE") == 0) {Sound.PlaySe("kane",-1);}

		if(cardcontrol.TURN == cardcontrol.PLAYER1){
			// seizure_do2 and seizure_do use the same strict-greater scan, so the suit picked here
			// is the pile the amount came from; on a tie the earlier suit in spade, heart,
			// diamond, club order wins. Example: opponent holds 2/5/5/1, heart is chosen, and
			// 5*0.3 truncates to 1 token.
			if(seizure_do2() == 1){
				TCtext.text = string.Format("{0}からスペードの印符を{1}枚奪った",cardcontrol.playername2,seizure_do());
				// The amount is recomputed on each call from the opponent's piles, which stay
				// untouched until the next line, so credit and debit agree; with the debit first,
				// the credit would be computed from the reduced pile.
				cardcontrol.P1_s_stock += seizure_do();
				cardcontrol.P2_s_stock -= seizure_do();
			}else if(seizure_do2() == 2){
				TCtext.text = string.Format("{0}からハートの印符を{1}枚奪った",cardcontrol.playername2,seizure_do());
				cardcontrol.P1_h_stock += seizure_do();
				cardcontrol.P2_h_stock -= seizure_do();
			}else if(seizure_do2() == 3){
				TCtext.text = string.Format("{0}からダイヤの印符を{1}枚奪った",cardcontrol.playername2,seizure_do());
				cardcontrol.P1_d_stock += seizure_do();
				cardcontrol.P2_d_stock -= seizure_do();
			}else if(seizure_do2() == 4){
				TCtext.text = string.Format("{0}からクラブの印符を{1}枚奪った",cardcontrol.playername2,seizure_do());
				cardcontrol.P1_c_stock += seizure_do();
				cardcontrol.P2_c_stock -= seizure_do();
			}
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2){
			// Mirror of the PLAYER1 branch with roles swapped: player 1's piles are scanned and
			// debited, and player 2 is credited.
			if(seizure_do2() == 1){
				TCtext.text = string.Format("{0}からスペードの印符を{1}枚奪った",cardcontrol.playername1,seizure_do());
				cardcontrol.P2_s_stock += seizure_do();
				cardcontrol.P1_s_stock -= seizure_do();
			}else if(seizure_do2() == 2){
				TCtext.text = string.Format("{0}からハートの印符を{1}枚奪った",cardcontrol.playername1,seizure_do());
				cardcontrol.P2_h_stock += seizure_do();
				cardcontrol.P1_h_stock -= seizure_do();
			}else if(seizure_do2() == 3){
				TCtext.text = string.Format("{0}からダイヤの印符を{1}枚奪った",cardcontrol.playername1,seizure_do());
				cardcontrol.P2_d_stock += seizure_do();
				cardcontrol.P1_d_stock -= seizure_do();
			}else if(seizure_do2() == 4){
				TCtext.text = string.Format("{0}からクラブの印符を{1}枚奪った",cardcontrol.playername1,seizure_do());
				cardcontrol.P2_c_stock += seizure_do();
				cardcontrol.P1_c_stock -= seizure_do();
			}
		}
	}

	//収穫
	public void harvest1(){
		// The sound plays before the amount is known, so it sounds even when harvest_do yields 0.
		if (PlayerPrefs.GetInt ("SE") == 0) {Sound.PlaySe("kane",-1);}
		taroteffect.transform.localPosition = menuposi;
		tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
		TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();

		if(cardcontrol.TURN == cardcontrol.PLAYER1){
			TCtext.text = string.Format("{0}は{1}Dを得た",cardcontrol.playername1,harvest_do());
			// harvest_do is evaluated twice, once for the message and once here; nothing changes
			// between the calls, so both give the same amount.
			cardcontrol.P1_cash += harvest_do();
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2){
			TCtext.text = string.Format("{0}は{1}Dを得た",cardcontrol.playername2,harvest_do());
			cardcontrol.P2_cash += harvest_do();
		}
	}

	//略奪計算
	private int plunder_do(){
		// Returns a quarter of the opponent's cash by integer division, so 1000 gives 250 and
		// anything under 4 gives 0; it changes nothing.
		int cash = 0;

		if(cardcontrol.TURN == cardcontrol.PLAYER1){
			cash = cardcontrol.P2_cash / 4;
			return cash;
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2){
			cash = cardcontrol.P1_cash / 4;
			return cash ;
		}
		return cash;
	}
	//強奪計算
	private int seizure_do(){
		int more_hold = 0;//同数を持っていた場合、一番高い物　1=s 2=h 3=d 4=c
		int stock = 0;
		// stock2 starts at 1 so spade is the default; a later suit replaces it only when strictly
		// larger, the same rule seizure_do2 uses.
		int stock2 = 1;

		if(cardcontrol.TURN == cardcontrol.PLAYER1){
			// All four piles empty returns 0, which seizure1 treats as nothing to take.
			if(cardcontrol.P2_s_stock == 0 && cardcontrol.P2_h_stock == 0 && cardcontrol.P2_d_stock == 0
				&& cardcontrol.P2_c_stock == 0){
				return 0;
			}
			stock = cardcontrol.P2_s_stock;
			if(stock < cardcontrol.P2_h_stock){
				stock = cardcontrol.P2_h_stock;
				stock2 = 2;
			}
			if(stock < cardcontrol.P2_d_stock){
				stock = cardcontrol.P2_d_stock;
				stock2 = 3;
			}
			if(stock < cardcontrol.P2_c_stock){
				stock = cardcontrol.P2_c_stock;
				stock2 = 4;
			}
			// All four branches compute the same value: 30 percent of the largest pile, truncated
			// toward zero by the int cast. Example: 7 gives 2.1, so 2; 3 gives 0.9, so 0 before
			// the next step.
			if(stock2 == 1){more_hold = (int)(stock * 0.3);}
			else if(stock2 == 2){more_hold = (int)(stock * 0.3);}
			else if(stock2 == 3){more_hold = (int)(stock * 0.3);}
			else if(stock2 == 4){more_hold = (int)(stock * 0.3);}

			// A zero result is raised to 1, so a largest pile of 1, 2 or 3 still yields a take of
			// 1.
			if(more_hold == 0){
				more_hold = 1;
			}

			return more_hold;
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2){
			// Same procedure over player 1's piles when player 2 is acting.
			if(cardcontrol.P1_s_stock == 0 && cardcontrol.P1_h_stock == 0 && cardcontrol.P1_d_stock == 0
				&& cardcontrol.P1_c_stock == 0){
				return 0;
			}

			stock = cardcontrol.P1_s_stock;
			if(stock < cardcontrol.P1_h_stock){
				stock = cardcontrol.P1_h_stock;
				stock2 = 2;
			}
			if(stock < cardcontrol.P1_d_stock){
				stock = cardcontrol.P1_d_stock;
				stock2 = 3;
			}
			if(stock < cardcontrol.P1_c_stock){
				stock = cardcontrol.P1_c_stock;
				stock2 = 4;
			}
			if(stock2 == 1){more_hold = (int)(stock * 0.3);}
			else if(stock2 == 2){more_hold = (int)(stock * 0.3);}
			else if(stock2 == 3){more_hold = (int)(stock * 0.3);}
			else if(stock2 == 4){more_hold = (int)(stock * 0.3);}

			if(more_hold == 0){
				more_hold = 1;
			}
			return more_hold;
		}
		// Reached only when TURN is neither player, giving 0.
		return more_hold;
	}

	//どの印符を多く所持しているか計算
	private int seizure_do2(){
		// Returns the suit index of the opponent's largest pile without checking for empty piles;
		// with all four at 0 it returns 1, and seizure1 tests seizure_do for 0 before using this.
		int stock = 0;
		int stock2 = 1;
		if(cardcontrol.TURN == cardcontrol.PLAYER1){
			stock = cardcontrol.P2_s_stock;
			if(stock < cardcontrol.P2_h_stock){
				stock = cardcontrol.P2_h_stock;
				stock2 = 2;
			}
			if(stock < cardcontrol.P2_d_stock){
				stock = cardcontrol.P2_d_stock;
				stock2 = 3;
			}
			if(stock < cardcontrol.P2_c_stock){
				stock = cardcontrol.P2_c_stock;
				stock2 = 4;
			}
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2){
			stock = cardcontrol.P1_s_stock;
			if(stock < cardcontrol.P1_h_stock){
				stock = cardcontrol.P1_h_stock;
				stock2 = 2;
			}
			if(stock < cardcontrol.P1_d_stock){
				stock = cardcontrol.P1_d_stock;
				stock2 = 3;
			}
			if(stock < cardcontrol.P1_c_stock){
				stock = cardcontrol.P1_c_stock;
				stock2 = 4;
			}
		}
		// If TURN is neither player, the default 1 comes back.
		return stock2;
	}

	//収穫計算
	private int harvest_do(){
		int cash = 0;
		int seed = 0;

		// Counts the current player's tokens in every suit whose level is 3 or more; the levels
		// are shared by both players, not split per player. Example: Level_s=3, Level_h=2, spade
		// 4, heart 5 gives seed 4.
		if(cardcontrol.TURN == cardcontrol.PLAYER1){
			if(cardcontrol.Level_s >= 3){seed += cardcontrol.P1_s_stock;}
			if(cardcontrol.Level_h >= 3){seed += cardcontrol.P1_h_stock;}
			if(cardcontrol.Level_d >= 3){seed += cardcontrol.P1_d_stock;}
			if(cardcontrol.Level_c >= 3){seed += cardcontrol.P1_c_stock;}

			// Pays 40 per counted token, so seed 4 gives 160; no cap is applied.
			cash = seed * 40;
			return cash;
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2){
			if(cardcontrol.Level_s >= 3){seed += cardcontrol.P2_s_stock;}
			if(cardcontrol.Level_h >= 3){seed += cardcontrol.P2_h_stock;}
			if(cardcontrol.Level_d >= 3){seed += cardcontrol.P2_d_stock;}
			if(cardcontrol.Level_c >= 3){seed += cardcontrol.P2_c_stock;}

			cash = seed * 40;
			return cash ;
		}
		return cash;
	}


	//%%%%%%NPC専用%%%%%
	//土地財産量判定HighValueの計算
	//1=s 2=h 3=d 4=c
	private int most_hold_stock(){
		// Returns the suit index of the opponent's largest pile. The first four tests catch a
		// single strict maximum; the remaining eleven cover every way two, three or all four piles
		// can tie for the top and pick uniformly among the tied suits, so with TURN set to a
		// player one branch always returns. The default 1 is returned only when TURN is neither
		// player.
		int hv = 1;
		int val2;

		if(cardcontrol.TURN == cardcontrol.PLAYER1) {
			//S系判定
			if(cardcontrol.P2_h_stock < cardcontrol.P2_s_stock && cardcontrol.P2_d_stock < cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_s_stock){
				hv = 1;
				return hv;
			}//H系判定
			else if(cardcontrol.P2_s_stock < cardcontrol.P2_h_stock && cardcontrol.P2_d_stock < cardcontrol.P2_h_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_h_stock){
				hv = 2;
				return hv;
			}//D系判定
			else if(cardcontrol.P2_s_stock < cardcontrol.P2_d_stock && cardcontrol.P2_h_stock < cardcontrol.P2_d_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_d_stock){
				hv = 3;
				return hv;
			}//C系判定
			else if(cardcontrol.P2_s_stock < cardcontrol.P2_c_stock && cardcontrol.P2_h_stock < cardcontrol.P2_c_stock
				&& cardcontrol.P2_d_stock < cardcontrol.P2_c_stock){
				hv = 4;
				return hv;
			}
			//4つとも同枚数判定
			else if(cardcontrol.P2_h_stock == cardcontrol.P2_s_stock && cardcontrol.P2_d_stock == cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock == cardcontrol.P2_s_stock){
				// Random.Range with int arguments excludes the upper bound, so (1, 5) yields 1 to
				// 4.
				val2 = Random.Range(1, 5);
				hv = val2;
				return hv;
			}else if(cardcontrol.P2_h_stock == cardcontrol.P2_s_stock && cardcontrol.P2_d_stock == cardcontrol.P2_s_stock
					&& cardcontrol.P2_c_stock < cardcontrol.P2_s_stock){
				// Spade, heart and diamond tie at the top: (1, 4) yields 1, 2 or 3.
				val2 = Random.Range(1, 4);
				hv = val2;
				return hv;
			}else if(cardcontrol.P2_h_stock == cardcontrol.P2_s_stock && cardcontrol.P2_d_stock < cardcontrol.P2_s_stock
					&& cardcontrol.P2_c_stock == cardcontrol.P2_s_stock){
				val2 = Random.Range(1, 4);
				// Spade, heart and club tie: 3 is remapped to 4, so each tied suit has a
				// one-in-three chance.
				if(val2 == 3){val2 = 4;}
				hv = val2;
				return hv;
			} else if(cardcontrol.P2_h_stock < cardcontrol.P2_s_stock && cardcontrol.P2_d_stock == cardcontrol.P2_s_stock
					&& cardcontrol.P2_c_stock == cardcontrol.P2_s_stock){
				val2 = Random.Range(1, 4);
				// Spade, diamond and club tie: 2 becomes 4, giving 1, 3 or 4.
				if(val2 == 2){val2 = 4;}
				hv = val2;
				return hv;
			}else if(cardcontrol.P2_h_stock == cardcontrol.P2_d_stock && cardcontrol.P2_h_stock == cardcontrol.P2_c_stock
					&& cardcontrol.P2_c_stock > cardcontrol.P2_s_stock){
				val2 = Random.Range(1, 4);
				// Heart, diamond and club tie above spade: 1 becomes 4, giving 4, 2 or 3.
				if(val2 == 1){val2 = 4;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_h_stock == cardcontrol.P2_s_stock && cardcontrol.P2_d_stock < cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_s_stock){
				// Spade and heart tie: (1, 3) yields 1 or 2.
				val2 = Random.Range(1, 3);
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_h_stock == cardcontrol.P2_d_stock && cardcontrol.P2_h_stock > cardcontrol.P2_s_stock
				&& cardcontrol.P2_h_stock > cardcontrol.P2_c_stock){
				val2 = Random.Range(1, 3);
				// Heart and diamond tie: 1 becomes 3, giving 3 or 2.
				if(val2 == 1){val2 = 3;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_d_stock == cardcontrol.P2_c_stock && cardcontrol.P2_d_stock > cardcontrol.P2_s_stock
				&& cardcontrol.P2_d_stock > cardcontrol.P2_h_stock){
				// Diamond and club tie: (3, 5) yields 3 or 4.
				val2 = Random.Range(3, 5);
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_s_stock == cardcontrol.P2_c_stock && cardcontrol.P2_s_stock > cardcontrol.P2_h_stock
				&& cardcontrol.P2_s_stock > cardcontrol.P2_d_stock){
				val2 = Random.Range(1, 3);
				// Spade and club tie: 2 becomes 4.
				if(val2 == 2){val2 = 4;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_s_stock == cardcontrol.P2_d_stock && cardcontrol.P2_s_stock > cardcontrol.P2_h_stock
				&& cardcontrol.P2_s_stock > cardcontrol.P2_c_stock){
				val2 = Random.Range(1, 3);
				// Spade and diamond tie: 2 becomes 3.
				if(val2 == 2){val2 = 3;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_h_stock == cardcontrol.P2_c_stock && cardcontrol.P2_h_stock > cardcontrol.P2_s_stock
				&& cardcontrol.P2_h_stock > cardcontrol.P2_d_stock){
				val2 = Random.Range(3, 5);
				// Heart and club tie: (3, 5) gives 3 or 4, and 3 becomes 2, so the result is 2 or
				// 4.
				if(val2 == 3){val2 = 2;}
				hv = val2;
				return hv;
			}
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2) {
			//S系判定
			if(cardcontrol.P1_h_stock < cardcontrol.P1_s_stock && cardcontrol.P1_d_stock < cardcontrol.P1_s_stock
				&& cardcontrol.P1_c_stock < cardcontrol.P1_s_stock){
				// The player-2 branch repeats the same fifteen cases over player 1's piles with
				// identical remapping.
				hv = 1;
				return hv;
			}//H系判定
			else if(cardcontrol.P1_s_stock < cardcontrol.P1_h_stock && cardcontrol.P1_d_stock < cardcontrol.P1_h_stock
					&& cardcontrol.P1_c_stock < cardcontrol.P1_h_stock){
				hv = 2;
				return hv;
			}//D系判定
			else if(cardcontrol.P1_s_stock < cardcontrol.P1_d_stock && cardcontrol.P1_h_stock < cardcontrol.P1_d_stock
					&& cardcontrol.P1_c_stock < cardcontrol.P1_d_stock){
				hv = 3;
				return hv;
			}//C系判定
			else if(cardcontrol.P1_s_stock < cardcontrol.P1_c_stock && cardcontrol.P1_h_stock < cardcontrol.P1_c_stock
					&& cardcontrol.P1_d_stock < cardcontrol.P1_c_stock){
				hv = 4;
				return hv;
			}
			//4つとも同枚数判定
			else if(cardcontrol.P1_h_stock == cardcontrol.P1_s_stock && cardcontrol.P1_d_stock == cardcontrol.P1_s_stock
					&& cardcontrol.P1_c_stock == cardcontrol.P1_s_stock){
				val2 = Random.Range(1, 5);
				hv = val2;
				return hv;
			}else if(cardcontrol.P1_h_stock == cardcontrol.P1_s_stock && cardcontrol.P1_d_stock == cardcontrol.P1_s_stock
					&& cardcontrol.P1_c_stock < cardcontrol.P1_s_stock){
				val2 = Random.Range(1, 4);
				hv = val2;
				return hv;
			}else if(cardcontrol.P1_h_stock == cardcontrol.P1_s_stock && cardcontrol.P1_d_stock < cardcontrol.P1_s_stock
					&& cardcontrol.P1_c_stock == cardcontrol.P1_s_stock){
				val2 = Random.Range(1, 4);
				if(val2 == 3){val2 = 4;}
				hv = val2;
				return hv;
				
			} else if(cardcontrol.P1_h_stock < cardcontrol.P1_s_stock && cardcontrol.P1_d_stock == cardcontrol.P1_s_stock
					&& cardcontrol.P1_c_stock == cardcontrol.P1_s_stock){
				val2 = Random.Range(1, 4);
				if(val2 == 2){val2 = 4;}
				hv = val2;
				return hv;
			}else if(cardcontrol.P1_h_stock == cardcontrol.P1_d_stock && cardcontrol.P1_h_stock == cardcontrol.P1_c_stock
					&& cardcontrol.P1_c_stock > cardcontrol.P1_s_stock){
				val2 = Random.Range(1, 4);
				if(val2 == 1){val2 = 4;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_h_stock == cardcontrol.P1_s_stock && cardcontrol.P1_d_stock < cardcontrol.P1_s_stock
					&& cardcontrol.P1_c_stock < cardcontrol.P1_s_stock){
				val2 = Random.Range(1, 3);
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_h_stock == cardcontrol.P1_d_stock && cardcontrol.P1_h_stock > cardcontrol.P1_s_stock
					&& cardcontrol.P1_h_stock > cardcontrol.P1_c_stock){
				val2 = Random.Range(1, 3);
				if(val2 == 1){val2 = 3;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_d_stock == cardcontrol.P1_c_stock && cardcontrol.P1_d_stock > cardcontrol.P1_s_stock
					&& cardcontrol.P1_d_stock > cardcontrol.P1_h_stock){
				val2 = Random.Range(3, 5);
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_s_stock == cardcontrol.P1_c_stock && cardcontrol.P1_s_stock > cardcontrol.P1_h_stock
					&& cardcontrol.P1_s_stock > cardcontrol.P1_d_stock){
				val2 = Random.Range(1, 3);
				if(val2 == 2){val2 = 4;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_s_stock == cardcontrol.P1_d_stock && cardcontrol.P1_s_stock > cardcontrol.P1_h_stock
					&& cardcontrol.P1_s_stock > cardcontrol.P1_c_stock){
				val2 = Random.Range(1, 3);
				if(val2 == 2){val2 = 3;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_h_stock == cardcontrol.P1_c_stock && cardcontrol.P1_h_stock > cardcontrol.P1_s_stock
					&& cardcontrol.P1_h_stock > cardcontrol.P1_d_stock){
				val2 = Random.Range(3, 5);
				if(val2 == 3){val2 = 2;}
				hv = val2;
				return hv;
			}
		}
		// Reached only when TURN matches neither player.
		return hv;
	}

	private int worst_hold_stock(){
		// Returns a suit index drawn uniformly from the suits not tied for the opponent's largest
		// pile, which is not necessarily the smallest pile; when all four are equal, any suit can
		// come back. The cases mirror most_hold_stock, and each result set is the complement of
		// that method's. Example: spade 5, heart 2, diamond 2, club 1 has spade alone on top, so
		// (2, 5) gives heart, diamond or club.
		int hv = 1;
		int val2;
		if(cardcontrol.TURN == cardcontrol.PLAYER1) {
			//S系判定
			if(cardcontrol.P2_h_stock < cardcontrol.P2_s_stock && cardcontrol.P2_d_stock < cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_s_stock){
				// Spade alone on top: (2, 5) gives 2, 3 or 4.
				val2 = Random.Range(2, 5);
				hv = val2;
				return hv;
			}//H系判定
			else if(cardcontrol.P2_s_stock < cardcontrol.P2_h_stock && cardcontrol.P2_d_stock < cardcontrol.P2_h_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_h_stock){
				val2 = Random.Range(1, 4);
				// Heart alone on top: 2 becomes 4, giving 1, 4 or 3.
				if(val2 == 2){val2 = 4;}
				hv = val2;
				return hv;
			}//D系判定
			else if(cardcontrol.P2_s_stock < cardcontrol.P2_d_stock && cardcontrol.P2_h_stock < cardcontrol.P2_d_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_d_stock){
				val2 = Random.Range(1, 4);
				// Diamond alone on top: 3 becomes 4, giving 1, 2 or 4.
				if(val2 == 3){val2 = 4;}
				hv = val2;
				return hv;
			}//C系判定
			else if(cardcontrol.P2_s_stock < cardcontrol.P2_c_stock && cardcontrol.P2_h_stock < cardcontrol.P2_c_stock
				&& cardcontrol.P2_d_stock < cardcontrol.P2_c_stock){
				val2 = Random.Range(1, 4);
				// Club alone on top: (1, 4) already excludes 4.
				hv = val2;
				return hv;
			}
			//4つとも同枚数判定
			else if(cardcontrol.P2_h_stock == cardcontrol.P2_s_stock && cardcontrol.P2_d_stock == cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock == cardcontrol.P2_s_stock){
				val2 = Random.Range(1, 5);
				hv = val2;
				return hv;
			}else if(cardcontrol.P2_h_stock == cardcontrol.P2_s_stock && cardcontrol.P2_d_stock == cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_s_stock){
				// When three suits tie at the top, the one remaining suit is returned without a
				// draw; here it is club.
				hv = 4;
				return hv;
			}else if(cardcontrol.P2_h_stock == cardcontrol.P2_s_stock && cardcontrol.P2_d_stock < cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock == cardcontrol.P2_s_stock){
				hv = 3;
				return hv;
			} else if(cardcontrol.P2_h_stock < cardcontrol.P2_s_stock && cardcontrol.P2_d_stock == cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock == cardcontrol.P2_s_stock){
				hv = 2;
				return hv;
			}else if(cardcontrol.P2_h_stock == cardcontrol.P2_d_stock && cardcontrol.P2_h_stock == cardcontrol.P2_c_stock
				&& cardcontrol.P2_c_stock > cardcontrol.P2_s_stock){
				hv = 1;
				return hv;
			}
			else if(cardcontrol.P2_h_stock == cardcontrol.P2_s_stock && cardcontrol.P2_d_stock < cardcontrol.P2_s_stock
				&& cardcontrol.P2_c_stock < cardcontrol.P2_s_stock){
				// Spade and heart tie: (3, 5) gives diamond or club.
				val2 = Random.Range(3, 5);
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_h_stock == cardcontrol.P2_d_stock && cardcontrol.P2_h_stock > cardcontrol.P2_s_stock
				&& cardcontrol.P2_h_stock > cardcontrol.P2_c_stock){
				val2 = Random.Range(1, 3);
				// Heart and diamond tie: 2 becomes 4, giving spade or club.
				if(val2 == 2){val2 = 4;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_d_stock == cardcontrol.P2_c_stock && cardcontrol.P2_d_stock > cardcontrol.P2_s_stock
				&& cardcontrol.P2_d_stock > cardcontrol.P2_h_stock){
				// Diamond and club tie: spade or heart.
				val2 = Random.Range(1, 3);
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_s_stock == cardcontrol.P2_c_stock && cardcontrol.P2_s_stock > cardcontrol.P2_h_stock
				&& cardcontrol.P2_s_stock > cardcontrol.P2_d_stock){
				val2 = Random.Range(1, 3);
				// Spade and club tie: 1 becomes 3, giving diamond or heart.
				if(val2 == 1){val2 = 3;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_s_stock == cardcontrol.P2_d_stock && cardcontrol.P2_s_stock > cardcontrol.P2_h_stock
				&& cardcontrol.P2_s_stock > cardcontrol.P2_c_stock){
				val2 = Random.Range(1, 3);
				// Spade and diamond tie: 1 becomes 4, giving club or heart.
				if(val2 == 1){val2 = 4;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P2_h_stock == cardcontrol.P2_c_stock && cardcontrol.P2_h_stock > cardcontrol.P2_s_stock
				&& cardcontrol.P2_h_stock > cardcontrol.P2_d_stock){
				val2 = Random.Range(3, 5);
				// Heart and club tie: 4 becomes 1, giving diamond or spade.
				if(val2 == 4){val2 = 1;}
				hv = val2;
				return hv;
			}
		}else if(cardcontrol.TURN == cardcontrol.PLAYER2) {
			//S系判定
			if(cardcontrol.P1_h_stock < cardcontrol.P1_s_stock && cardcontrol.P1_d_stock < cardcontrol.P1_s_stock
				&& cardcontrol.P1_c_stock < cardcontrol.P1_s_stock){
				// The player-2 branch repeats the same cases over player 1's piles.
				val2 = Random.Range(2, 5);
				hv = val2;
				return hv;
			}//H系判定
			else if(cardcontrol.P1_s_stock < cardcontrol.P1_h_stock && cardcontrol.P1_d_stock < cardcontrol.P1_h_stock
				&& cardcontrol.P1_c_stock < cardcontrol.P1_h_stock){
				val2 = Random.Range(1, 4);
				if(val2 == 2){val2 = 4;}
				hv = val2;
				return hv;
			}//D系判定
			else if(cardcontrol.P1_s_stock < cardcontrol.P1_d_stock && cardcontrol.P1_h_stock < cardcontrol.P1_d_stock
				&& cardcontrol.P1_c_stock < cardcontrol.P1_d_stock){
				val2 = Random.Range(1, 4);
				if(val2 == 3){val2 = 4;}
				hv = val2;
				return hv;
			}//C系判定
			else if(cardcontrol.P1_s_stock < cardcontrol.P1_c_stock && cardcontrol.P1_h_stock < cardcontrol.P1_c_stock
				&& cardcontrol.P1_d_stock < cardcontrol.P1_c_stock){
				val2 = Random.Range(1, 4);
				hv = val2;
				return hv;
			}
			//4つとも同枚数判定
			else if(cardcontrol.P1_h_stock == cardcontrol.P1_s_stock && cardcontrol.P1_d_stock == cardcontrol.P1_s_stock
				&& cardcontrol.P1_c_stock == cardcontrol.P1_s_stock){
				val2 = Random.Range(1, 5);
				hv = val2;
				return hv;
			}else if(cardcontrol.P1_h_stock == cardcontrol.P1_s_stock && cardcontrol.P1_d_stock == cardcontrol.P1_s_stock
				&& cardcontrol.P1_c_stock < cardcontrol.P1_s_stock){
				hv = 4;
				return hv;
			}else if(cardcontrol.P1_h_stock == cardcontrol.P1_s_stock && cardcontrol.P1_d_stock < cardcontrol.P1_s_stock
				&& cardcontrol.P1_c_stock == cardcontrol.P1_s_stock){
				hv = 3;
				return hv;
			} else if(cardcontrol.P1_h_stock < cardcontrol.P1_s_stock && cardcontrol.P1_d_stock == cardcontrol.P1_s_stock
				&& cardcontrol.P1_c_stock == cardcontrol.P1_s_stock){
				hv = 2;
				return hv;
			}else if(cardcontrol.P1_h_stock == cardcontrol.P1_d_stock && cardcontrol.P1_h_stock == cardcontrol.P1_c_stock
				&& cardcontrol.P1_c_stock > cardcontrol.P1_s_stock){
				hv = 1;
				return hv;
			}
			else if(cardcontrol.P1_h_stock == cardcontrol.P1_s_stock && cardcontrol.P1_d_stock < cardcontrol.P1_s_stock
				&& cardcontrol.P1_c_stock < cardcontrol.P1_s_stock){
				val2 = Random.Range(3, 5);
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_h_stock == cardcontrol.P1_d_stock && cardcontrol.P1_h_stock > cardcontrol.P1_s_stock
				&& cardcontrol.P1_h_stock > cardcontrol.P1_c_stock){
				val2 = Random.Range(1, 3);
				if(val2 == 2){val2 = 4;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_d_stock == cardcontrol.P1_c_stock && cardcontrol.P1_d_stock > cardcontrol.P1_s_stock
				&& cardcontrol.P1_d_stock > cardcontrol.P1_h_stock){
				val2 = Random.Range(1, 3);
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_s_stock == cardcontrol.P1_c_stock && cardcontrol.P1_s_stock > cardcontrol.P1_h_stock
				&& cardcontrol.P1_s_stock > cardcontrol.P1_d_stock){
				val2 = Random.Range(1, 3);
				if(val2 == 1){val2 = 3;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_s_stock == cardcontrol.P1_d_stock && cardcontrol.P1_s_stock > cardcontrol.P1_h_stock
				&& cardcontrol.P1_s_stock > cardcontrol.P1_c_stock){
				val2 = Random.Range(1, 3);
				if(val2 == 1){val2 = 4;}
				hv = val2;
				return hv;
			}
			else if(cardcontrol.P1_h_stock == cardcontrol.P1_c_stock && cardcontrol.P1_h_stock > cardcontrol.P1_s_stock
				&& cardcontrol.P1_h_stock > cardcontrol.P1_d_stock){
				val2 = Random.Range(3, 5);
				if(val2 == 4){val2 = 1;}
				hv = val2;
				return hv;
			}
		}
		// The default 1 is returned only when TURN matches neither player.
		return hv;
	}

	public void tarotcard_donotuse(){
		// PhotonTargets.All runs stocks_trade_menu on every client in the room, this one included,
		// through cardcontrol's PhotonView; no card effect or counter change happens here.
		cardcontrol.photonView.RPC("stocks_trade_menu",PhotonTargets.All);
	}


}
