/*
 * Carries out card effects on the hand of the player that tarotcardcontrol.cardtarget names, and
 * drives the turn display. Each hand is a set of parallel arrays: the card id in p1c/p2c, a
 * derived number in p1cn/p2cn and a derived suit in p1cs/p2cs, with -1 marking an empty slot. Five
 * card objects per player go back to yamahudaposi whenever a slot changes. dedication_do and
 * return_do clear cards in an id range, then compact and redraw the hand, while retention_do draws
 * replacements from carduse in place. turndisplay broadcasts tdRPC so every client updates its
 * turn labels and may start timed season effects.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour {
    /// <summary>
    /// Removes from the target's hand every card whose id lies in 13..25 and returns how many were
    /// removed. For example, a hand of 5, 14, -1, 30, 25 loses slots two and five and returns 2.
    /// The sound plays before the target is checked, so a cardtarget that is neither player still
    /// plays it and returns 0.
    /// </summary>
    public int dedication_do()
    {
        // A stored SE value of 0 turns sound on, and GetInt gives 0 for a key that was never set,
        // so sound plays by default.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("cure"); //音楽
        }
		//奉納カードのときに使う関数
        int dedcard = 0;
		//プレイヤー１が対象
		if (tarotcardcontrol.cardtarget == PLAYER1) {
				if (p1c [0] != -1 && p1c [0] > 12 && p1c [0] < 26) {
					// All three arrays are cleared together, so tsumeru and display see -1 for
					// this slot in the id, number and suit alike.
					p1c [0] = -1;//自分の手元から削除
					p1cn [0] = -1;
					p1cs [0] = -1;
					p1c1.transform.localPosition = yamahudaposi;//リセット用
					dedcard++;
					}
				if (p1c [1] != -1 && p1c [1] > 12 && p1c [1] < 26) {
					p1c [1] = -1;//自分の手元から削除
					p1cn [1] = -1;
					p1cs [1] = -1;
					p1c2.transform.localPosition = yamahudaposi;//リセット用
					dedcard++;
				}
			 if (p1c [2] != -1 && p1c [2] > 12 && p1c [2] < 26) {
					p1c [2] = -1;//自分の手元から削除
					p1cn [2] = -1;
					p1cs [2] = -1;
					p1c3.transform.localPosition = yamahudaposi;//リセット用
					dedcard++;
				}	
			 if (p1c [3] != -1 && p1c [3] > 12 && p1c [3] < 26) {
					p1c [3] = -1;//自分の手元から削除
					p1cn [3] = -1;
					p1cs [3] = -1;
					p1c4.transform.localPosition = yamahudaposi;//リセット用
					dedcard++;
				}
			if (p1c [4] != -1 && p1c [4] > 12 && p1c [4] < 26) {
					p1c [4] = -1;//自分の手元から削除
					p1cn [4] = -1;
					p1cs [4] = -1;
					p1c5.transform.localPosition = yamahudaposi;//リセット用
					dedcard++;
				}	
				// Compacting waits until all five slots are checked, because shifting cards
				// mid-check could move an unchecked card into a slot already passed.
				tsumeru();//これで、カードを詰める
				display();//表示関数
			}
			//プレイヤー２が対象
			else if (tarotcardcontrol.cardtarget == PLAYER2) {
					if (p2c [0] != -1 && p2c [0] > 12 && p2c [0] < 26) {
						p2c [0] = -1;//自分の手元から削除
						p2cn [0] = -1;
						p2cs [0] = -1;
						p2c1.transform.localPosition = yamahudaposi;//リセット用
						dedcard++;
					}
					if (p2c [1] != -1 && p2c [1] > 12 && p2c [1] < 26) {
						p2c [1] = -1;//自分の手元から削除
						p2cn [1] = -1;
						p2cs [1] = -1;
						p2c2.transform.localPosition = yamahudaposi;//リセット用
						dedcard++;
					}
					if (p2c [2] != -1 && p2c [2] > 12 && p2c [2] < 26) {
						p2c [2] = -1;//自分の手元から削除
						p2cn [2] = -1;
						p2cs [2] = -1;
						p2c3.transform.localPosition = yamahudaposi; //リセット用
						dedcard++;
					}
					if (p2c [3] != -1 && p2c [3] > 12 && p2c [3] < 26) {
						p2c [3] = -1;//自分の手元から削除
						p2cn [3] = -1;
						p2cs [3] = -1;
						p2c4.transform.localPosition = yamahudaposi; //リセット用
						dedcard++;
					}
					if (p2c [4] != -1 && p2c [4] > 12 && p2c [4] < 26) {
						p2c [4] = -1;//自分の手元から削除
						p2cn [4] = -1;
						p2cs [4] = -1;
						p2c5.transform.localPosition = yamahudaposi; //リセット用
						dedcard++;
					}
					tsumeru2();//これで、カードを詰める
					display2();//表示関数
				}
		return (dedcard);
    }

    /// <summary>
    /// Uses the same pattern as dedication_do for ids 26..38 and returns the count removed, then
    /// refreshes both players' negative-cash flags.
    /// </summary>
    public int return_do()
    {
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("attack"); //音楽
        }
		//返却カードのときに使う関数
        int returncard = 0;
		//プレイヤー１が対象
		if (tarotcardcontrol.cardtarget == PLAYER1) {
			if (p1c [0] != -1 && p1c [0] > 25 && p1c [0] < 39) {
					p1c [0] = -1;//自分の手元から削除
					p1cn [0] = -1;
					p1cs [0] = -1;
					p1c1.transform.localPosition = yamahudaposi;//リセット用
					returncard++;
				}
			if (p1c [1] != -1 && p1c [1] > 25 && p1c [1] < 39) {
					p1c [1] = -1;//自分の手元から削除
					p1cn [1] = -1;
					p1cs [1] = -1;
					p1c2.transform.localPosition = yamahudaposi;//リセット用
				returncard++;
				}
			 if (p1c [2] != -1 && p1c [2] > 25 && p1c [2] < 39) {
					p1c [2] = -1;//自分の手元から削除
					p1cn [2] = -1;
					p1cs [2] = -1;
					p1c3.transform.localPosition = yamahudaposi;//リセット用
					returncard++;
				}	
			 if (p1c [3] != -1 && p1c [3] > 25 && p1c [3] < 39) {
					p1c [3] = -1;//自分の手元から削除
					p1cn [3] = -1;
					p1cs [3] = -1;
					p1c4.transform.localPosition = yamahudaposi;//リセット用
				returncard++;
				}
			if (p1c [4] != -1 && p1c [4] > 25 && p1c [4] < 39) {
					p1c [4] = -1;//自分の手元から削除
					p1cn [4] = -1;
					p1cs [4] = -1;
					p1c5.transform.localPosition = yamahudaposi;//リセット用
				returncard++;
				}	
				tsumeru();//これで、カードを詰める
				display();//表示関数
		}
			//プレイヤー２が対象
			else if (tarotcardcontrol.cardtarget == PLAYER2) {
				if (p2c [0] != -1 && p2c [0] > 25 && p2c [0] < 39) {
						p2c [0] = -1;//自分の手元から削除
						p2cn [0] = -1;
						p2cs [0] = -1;
						p2c1.transform.localPosition = yamahudaposi;//リセット用
					returncard++;
					}
				if (p2c [1] != -1 && p2c [1] > 25 && p2c [1] < 39) {
						p2c [1] = -1;//自分の手元から削除
						p2cn [1] = -1;
						p2cs [1] = -1;
						p2c2.transform.localPosition = yamahudaposi;//リセット用
					returncard++;
					}
			 if (p2c [2] != -1 && p2c [2] > 25 && p2c [2] < 39) {
						p2c [2] = -1;//自分の手元から削除
						p2cn [2] = -1;
						p2cs [2] = -1;
						p2c3.transform.localPosition = yamahudaposi;//リセット用
					returncard++;
					}	
			 if (p2c [3] != -1 && p2c [3] > 25 && p2c [3] < 39) {
						p2c [3] = -1;//自分の手元から削除
						p2cn [3] = -1;
						p2cs [3] = -1;
						p2c4.transform.localPosition = yamahudaposi;//リセット用
					returncard++;
					}
			 if (p2c [4] != -1 && p2c [4] > 25 && p2c [4] < 39) {
						p2c [4] = -1;//自分の手元から削除
						p2cn [4] = -1;
						p2cs [4] = -1;
						p2c5.transform.localPosition = yamahudaposi;//リセット用
					returncard++;
					}	
					tsumeru2();//これで、カードを詰める
					display2();//表示関数
			}
				
			
	/*		返却カードのときに資金が０以下になったときにマイナス処理を行う（minus_check1=1かつminus_check2=0のときプレイヤー１がマイナス、逆の場合プレイヤー２がマイナス、minus_check1=0 && minus_check2=0のとき両者とも済）
			もう一人が返済カードを使用した後に呼び出してマイナス処理を行う
			プレイヤー１がマイナスかどうか */
		if (P1_cash < 0) {
			// Both flags are refreshed whatever the target, from the cash values as they stand
			// now. A flag is 1 only while that cash is below zero, so a balance of exactly 0
			// clears it.
			minus_check1 = 1;
		} else {
			minus_check1 = 0;
		}
			//プレイヤー２がマイナスかどうか
		if (P2_cash < 0) {
			minus_check2 = 1;
				} else {
					minus_check2 = 0;
				}
		return returncard;
    }

    /// <summary>
    /// Replaces every occupied slot of the target's hand holding an id below 39 with the next card
    /// from carduse, and leaves empty slots and ids of 39 or more untouched. The slot count does
    /// not change, so the hand is redrawn without compacting. The deck position nowIcard is shared
    /// with every other draw.
    /// </summary>
    public void retention_do()
    {
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("drow"); //音楽
        }
		//未練カードのときにドローするのに使う関数
		//プレイヤー１が対象
		if (tarotcardcontrol.cardtarget == PLAYER1) {
				// Slots are redrawn in order, so slot one takes the lowest deck index of this
				// call.
				if (p1c [0] != -1 && p1c [0] < 39) {
					nowIcard++;//山札からめくった枚数を＋１
					// The flip count is compared with the deck length before indexing carduse. The
					// reuse request goes to the MasterClient only, so that one client does the
					// work. On a guest the reshuffle comes later, so the index wraps into the
					// deck instead of reading past its end.
					if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
						photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
						// With a 52-card deck, nowIcard goes from 51 to 52, matches the length,
						// and then 53 % 52 leaves 1, so the draw after the wrap reads deck index
						// 1.
						nowIcard++;
						nowIcard %= carduse.Length;
					}
					p1c [0] = carduse [nowIcard]; //山札からめくる
					// The number runs 1..13 and the suit is the block of 13: an Icard value of 27
					// gives number 1 + 27 % 13 = 2 and suit 27 / 13 = 2. carduse yields the card
					// id, and Icard is indexed by that id.
					p1cn [0] = 1 + Icard [p1c [0]] % 13;
					p1cs [0] = Icard [p1c [0]] / 13;
					p1c1.transform.localPosition = yamahudaposi;	//リセット用
				}
				if (p1c [1] != -1 && p1c [1] < 39) {
					nowIcard++;//山札からめくった枚数を＋１
					if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
						photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
						nowIcard++;
						nowIcard %= carduse.Length;
					}
					p1c [1] = carduse [nowIcard];//山札からめくる
					p1cn [1] = 1 + Icard [p1c [1]] % 13;
					p1cs [1] = Icard [p1c [1]] / 13;
					p1c2.transform.localPosition = yamahudaposi;	//リセット用
				}
			 if (p1c [2] != -1 && p1c [2] < 39) {
					nowIcard++;//山札からめくった枚数を＋１
					if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
						photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
						nowIcard++;
						nowIcard %= carduse.Length;
					}
					p1c [2] = carduse [nowIcard];//山札からめくる
					p1cn [2] = 1 + Icard [p1c [2]] % 13;
					p1cs [2] = Icard [p1c [2]] / 13;
					p1c3.transform.localPosition = yamahudaposi; //リセット用
				}
			 if (p1c [3] != -1 && p1c [3] < 39) {
					nowIcard++;//山札からめくった枚数を＋１
					if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
						photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
						nowIcard++;
						nowIcard %= carduse.Length;
					}
					p1c [3] = carduse [nowIcard];//山札からめくる
					p1cn [3] = 1 + Icard [p1c [3]] % 13;
					p1cs [3] = Icard [p1c [3]] / 13;
					p1c4.transform.localPosition = yamahudaposi; //リセット用
				}
			if (p1c [4] != -1 && p1c [4] < 39) {
					nowIcard++;//山札からめくった枚数を＋１
					if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
						photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
						nowIcard++;
						nowIcard %= carduse.Length;
					}
					p1c [4] = carduse [nowIcard];//山札からめくる
					p1cn [4] = 1 + Icard [p1c [4]] % 13;
					p1cs [4] = Icard [p1c [4]] / 13;
					p1c5.transform.localPosition = yamahudaposi; //リセット用
				}	
				display();//カード表示関数
		} 
			//プレイヤー２が対象
			else if (tarotcardcontrol.cardtarget == PLAYER2) {
				if (p2c [0] != -1 && p2c [0] < 39) {
						nowIcard++;//山札からめくった枚数を＋１
						if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
							photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
							nowIcard++;
							nowIcard %= carduse.Length;
						}
						p2c [0] = carduse [nowIcard];//山札からめくる
						p2cn [0] = 1 + Icard [p2c [0]] % 13;
						p2cs [0] = Icard [p2c [0]] / 13;
						p2c1.transform.localPosition = yamahudaposi;	//リセット用
					}
				if (p2c [1] != -1 && p2c [1] < 39) {
						nowIcard++;//山札からめくった枚数を＋１
						if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
							photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
							nowIcard++;
							nowIcard %= carduse.Length;
						}
						p2c [1] = carduse [nowIcard];//山札からめくる
						p2cn [1] = 1 + Icard [p2c [1]] % 13;
						p2cs [1] = Icard [p2c [1]] / 13;
						p2c2.transform.localPosition = yamahudaposi;	//リセット用
					}
			 if (p2c [2] != -1 && p2c [2] < 39) {
						nowIcard++;//山札からめくった枚数を＋１
						if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
							photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
							nowIcard++;
							nowIcard %= carduse.Length;
						}
						p2c [2] = carduse [nowIcard];//山札からめくる
						p2cn [2] = 1 + Icard [p2c [2]] % 13;
						p2cs [2] = Icard [p2c [2]] / 13;
						p2c3.transform.localPosition = yamahudaposi; //リセット用
					}	
			 if (p2c [3] != -1 && p2c [3] < 39) {
						nowIcard++;//山札からめくった枚数を＋１
						if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
							photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
							nowIcard++;
							nowIcard %= carduse.Length;
						}
						p2c [3] = carduse [nowIcard];//山札からめくる
						p2cn [3] = 1 + Icard [p2c [3]] % 13;
						p2cs [3] = Icard [p2c [3]] / 13;
						p2c4.transform.localPosition = yamahudaposi; //リセット用
					}
			 if (p2c [4] != -1 && p2c [4] < 39) {
						nowIcard++;//山札からめくった枚数を＋１
						if (nowIcard == carduse.Length) {//もしも一回目山札が尽きたのなら捨て札を山札に移動させる
							photonView.RPC ("reuse_do", PhotonTargets.MasterClient);//MasterClient上で実行することによりrandomを挟まずスムーズに実行できる
							nowIcard++;
							nowIcard %= carduse.Length;
						}
						p2c [4] = carduse [nowIcard];//山札からめくる
						p2cn [4] = 1 + Icard [p2c [4]] % 13;
						p2cs [4] = Icard [p2c [4]] / 13;
						p2c5.transform.localPosition = yamahudaposi; //リセット用
					}
					display2();//カード表示関数
			}
    }

	//randomが一度も行われていなければrandomを行いフラグを立てる
	[PunRPC]
	private void p1c2_Instance () {//山札からめくり終わったらrandomが参照されないようにした
		// After the first shuffle, randomflag becomes 2, so any later call of this RPC does
		// nothing while the flag stays nonzero.
		if (randomflag == 0) {
					random ();
					randomflag = 2;
				}
			}
	//ターンの管理をする関数
	public void turndisplay() {//各ターン開始時のフレークを検出するためにPRCで実行内容を共有させている
			// The RPC goes to all clients, the caller included, so each one redraws the labels and
			// runs the season effects from its own turn_count, now_turn and SEASON.
			photonView.RPC ("tdRPC", PhotonTargets.All);
			// This count is raised outside the RPC, so it advances only on the client that calls
			// turndisplay. A count of 0 stays 0.
			if(naturalphenomenon.npturncount!=0){//天災カードの影響が出ているのなら天災カードのターンをさらに計算下のプログラム
				naturalphenomenon.npturncount++;//天災カードの影響が出た後ターンを測る必要があるのでターンを＋１する
			}
	}
	//RPCで停止することで2、4、6、8のターンで色々起こるのだが、それがMasterClient上で起こることによって起こった現象を各々のプレイヤーに転送し、同一ゲーム上で起こった現象として実行される
	[PunRPC]
		private void tdRPC ()
		{
        //各々のキャンパスに書いているターンなどの情報をゲームのデータから引き抜いて、変数に格納している
        stock_cashmaisu=GameObject.Find ("/Turn_Display/Image/Turn").GetComponent<Text> ();
        // stock_cashmaisu serves as a scratch reference to each label in turn, so afterwards it
        // points at whichever Text was found last.
        stock_cashmaisu.text = string.Format ("{0}ターン目", now_turn);
        stock_cashmaisu=GameObject.Find ("/Turn_Display/Image/Season").GetComponent<Text> ();
        // A SEASON outside 1..4 leaves the season label showing its previous text.
        switch (SEASON) {
		case 1:
            stock_cashmaisu.text = string.Format ("春");
            break;
		case 2:
            stock_cashmaisu.text = string.Format ("夏");
            break;
		case 3:
            stock_cashmaisu.text = string.Format ("秋");
            break;
		case 4:
            stock_cashmaisu.text = string.Format ("冬");
            break;
		default:
				break;
		}
			// A TURN that is neither player leaves the name label as it was.
			if(TURN==PLAYER1){
            stock_cashmaisu=GameObject.Find ("/Turn_Display/Image/Playername").GetComponent<Text> ();
            stock_cashmaisu.text = string.Format ("{0}のターンです▼", playername1);
			}else if(TURN==PLAYER2){
            stock_cashmaisu=GameObject.Find ("/Turn_Display/Image/Playername").GetComponent<Text> ();
            stock_cashmaisu.text = string.Format ("{0}のターンです▼", playername2);
			}
		//ゲーム開始時
		if(turn_count==0&&now_turn==1){
			// The very first turn only brings in the turn panel, with no season effect and no
			// sound.
			turn_display.transform.localPosition=menuposi;
			return;//ここで処理を打ち切らないと後の実行文がゲーム開始早所第１ターン終了時の効果を適用させてしまう
		}
			// Skips the rest, the sound and panel move included, when now_turn is one past a
			// multiple of 4 and turn_count is a multiple of 8. For example, now_turn 5 with
			// turn_count 8 returns here, while now_turn 3 with turn_count 4 goes on.
			if (((now_turn - 1) % 4 == 0) && (turn_count % 8 == 0)) {
				return;
			}
			// Season effects fire when turn_count is a multiple of 4. Each of the two effects is
			// switched on now and has effectoff invoked after 4 seconds, so it shows for that long
			// whatever the turn does next.
			if(turn_count%4==0){
				switch(SEASON){
				case 1:
					seasoneffect_spring1.effecton ();//spring偶数a
					seasoneffect_spring1.Invoke ("effectoff", 4f);
					seasoneffect_spring2.effecton ();//spring偶数b
					seasoneffect_spring2.Invoke ("effectoff", 4f);
					break;
				case 2:
					seasoneffect_summer1.effecton ();//summer偶数a
					seasoneffect_summer1.Invoke ("effectoff", 4f);
					seasoneffect_summer2.effecton ();//summer偶数b
					seasoneffect_summer2.Invoke ("effectoff", 4f);
					break;
				case 3:
					seasoneffect_autumn1.effecton ();//autumn偶数a
					seasoneffect_autumn1.Invoke ("effectoff", 4f);
					seasoneffect_autumn2.effecton ();//autumn偶数b
					seasoneffect_autumn2.Invoke ("effectoff", 4f);
					break;
				case 4:
					seasoneffect_winter1.effecton ();//winter偶数a
					seasoneffect_winter1.Invoke ("effectoff", 4f);
					seasoneffect_winter2.effecton ();//winter偶数b
					seasoneffect_winter2.Invoke ("effectoff", 4f);
					break;
				default:
					break;
				}
			}
        // This point is reached only when neither early return was taken.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("inve"); //音楽
        }
        //自分がターン始めの表示を持ってくる
        turn_display.transform.localPosition = menuposi;
		}
	//禁忌カードや時間操作カードでプレイヤー１のターンの開始時にdisplayresetが呼ばれる
	public void displayreset() {
			// Only the five card objects move back to yamahudaposi. The hand arrays keep their
			// values, so the cards stay in the hand. Both effect-display updates are then sent to
			// every client.
			p1c1.transform.localPosition = yamahudaposi;//リセット用
			p1c2.transform.localPosition = yamahudaposi;	//リセット用
			p1c3.transform.localPosition = yamahudaposi; //リセット用
			p1c4.transform.localPosition = yamahudaposi; //リセット用
			p1c5.transform.localPosition = yamahudaposi; //リセット用
		photonView.RPC ("dc_update", PhotonTargets.All);//カード効果表示のキャンパスを更新
		photonView.RPC ("dc_update3", PhotonTargets.All);//天災カード効果表示のキャンパスを更新
		}
	//禁忌カードや時間操作カードでプレイヤー２のターンの開始時にdisplayreset2が呼ばれる
	public void displayreset2() {
			// Mirrors displayreset for player two's card objects, followed by the same two display
			// updates.
			p2c1.transform.localPosition = yamahudaposi;//リセット用
			p2c2.transform.localPosition = yamahudaposi; //リセット用
			p2c3.transform.localPosition = yamahudaposi; //リセット用
			p2c4.transform.localPosition = yamahudaposi; //リセット用
			p2c5.transform.localPosition = yamahudaposi; //リセット用
		photonView.RPC ("dc_update", PhotonTargets.All);//カード効果表示のキャンパスを更新
		photonView.RPC ("dc_update3", PhotonTargets.All);//天災カード効果表示のキャンパスを更新
	}
}
