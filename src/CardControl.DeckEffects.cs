/*
 * Moves cards between a shuffled deck and two five-slot hands for a Photon-networked game. A
 * shared cursor nowIcard marks the last dealt index of carduse; each draw first advances it, asks
 * the master client to run reuse_do when it reaches the end, then reads that entry and derives a
 * rank (1 to 13) and a suit index (0 to 3) through Icard. In the hands p1c and p2c, -1 marks an
 * empty slot. clover_do draws and shows one card, seven_do2 turns a chosen object into
 * place-or-swap RPCs, renewal_do redeals three cards, reuse_do reshuffles with held cards moved
 * first, and selection_do strips entries above 12 from a hand.
 */
using UnityEngine;

public partial class CardControl : Photon.MonoBehaviour {

    //クローバーの効果発動時にめくった札の中でクローバーのページになる絵の描写
    public void clover_do() {
        // Only when sevenmode is 1 is the next draw steered: the scan pulls the first entry valued
        // 39 through 51 after the cursor to index nowIcard + 1, which is the index the draw below
        // reads unless the cursor wraps. In any other mode the draw takes whatever sits there.
        if (tarotcardcontrol.sevenmode == 1)//通常効果時
        {   //反映
            // The scan starts at i = 1, so an in-range entry already at nowIcard + 1 swaps with
            // itself and nothing moves. The displaced entry goes where the match was, so no entry
            // is lost or duplicated. The scan stops at the array end and never wraps, so with no
            // in-range entry left the order is untouched. Example: nowIcard 4, carduse[5] = 7,
            // carduse[9] = 44 gives carduse[5] = 44 and carduse[9] = 7.
            for (int i = 1; i + nowIcard < carduse.Length; i++) {
                if (carduse[i + nowIcard] == 39) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 39;
                    break;
                } else if (carduse[i + nowIcard] == 40) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 40;
                    break;
                } else if (carduse[i + nowIcard] == 41) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 41;
                    break;
                } else if (carduse[i + nowIcard] == 42) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 42;
                    break;
                } else if (carduse[i + nowIcard] == 43) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 43;
                    break;
                } else if (carduse[i + nowIcard] == 44) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 44;
                    break;
                } else if (carduse[i + nowIcard] == 45) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 45;
                    break;
                } else if (carduse[i + nowIcard] == 46) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 46;
                    break;
                } else if (carduse[i + nowIcard] == 47) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 47;
                    break;
                } else if (carduse[i + nowIcard] == 48) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 48;
                    break;
                } else if (carduse[i + nowIcard] == 49) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 49;
                    break;
                } else if (carduse[i + nowIcard] == 50) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 50;
                    break;
                } else if (carduse[i + nowIcard] == 51) {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];
                    carduse[nowIcard + 1] = 51;
                    break;
                }
            }
        }

        // Advancing before reading means that, after this step, nowIcard indexes the card being
        // drawn rather than the next one.
        nowIcard += 1;
        // Wrap trace for a 52-entry deck: 51 + 1 = 52 sends the reshuffle request, then 53 % 52 =
        // 1, so the draw reads index 1. carduse is read right after the request is issued.
        if (nowIcard == carduse.Length) {
            photonView.RPC("reuse_do", PhotonTargets.MasterClient);
            nowIcard++;
            nowIcard %= carduse.Length;
        }
        // drawcard2 keeps the raw deck entry, which seven_do2 later tests against -1; rank and
        // suit come from looking that entry up in Icard.
        drawcard2 = carduse[nowIcard];
        // Worked example: Icard[drawcard2] = 27 gives dcn = 1 + 27 % 13 = 2 and dcs = 27 / 13 = 2,
        // so the chain below finds /Cards/d/d02. Icard values 0 to 51 cover dcs 0 to 3 and dcn 1
        // to 13.
        dcn = 1 + (Icard[drawcard2] % 13);
        dcs = Icard[drawcard2] / 13;
        // The scene path is the suit folder letter plus the two-digit rank. If dcs falls outside 0
        // to 3 or dcn outside 1 to 13, no branch assigns and dc keeps the object from an earlier
        // draw; if GameObject.Find finds nothing, dc becomes null and the next line fails.
        if (dcs == 0) {
            if (dcn == 1)     //1
                dc = GameObject.Find("/Cards/s/s01");
            else if (dcn == 2)     //2
                dc = GameObject.Find("/Cards/s/s02");
            else if (dcn == 3)     //3
                dc = GameObject.Find("/Cards/s/s03");
            else if (dcn == 4)     //4
                dc = GameObject.Find("/Cards/s/s04");
            else if (dcn == 5)     //5
                dc = GameObject.Find("/Cards/s/s05");
            else if (dcn == 6)     //6
                dc = GameObject.Find("/Cards/s/s06");
            else if (dcn == 7)     //7
                dc = GameObject.Find("/Cards/s/s07");
            else if (dcn == 8)     //8
                dc = GameObject.Find("/Cards/s/s08");
            else if (dcn == 9)     //9
                dc = GameObject.Find("/Cards/s/s09");
            else if (dcn == 10)     //10
                dc = GameObject.Find("/Cards/s/s10");
            else if (dcn == 11)     //11
                dc = GameObject.Find("/Cards/s/s11");
            else if (dcn == 12)     //12
                dc = GameObject.Find("/Cards/s/s12");
            else if (dcn == 13)     //13
                dc = GameObject.Find("/Cards/s/s13");

        } else if (dcs == 1) {
            if (dcn == 1)     //1
                dc = GameObject.Find("/Cards/h/h01");
            else if (dcn == 2)     //2
                dc = GameObject.Find("/Cards/h/h02");
            else if (dcn == 3)     //3
                dc = GameObject.Find("/Cards/h/h03");
            else if (dcn == 4)     //4
                dc = GameObject.Find("/Cards/h/h04");
            else if (dcn == 5)     //5
                dc = GameObject.Find("/Cards/h/h05");
            else if (dcn == 6)     //6
                dc = GameObject.Find("/Cards/h/h06");
            else if (dcn == 7)     //7
                dc = GameObject.Find("/Cards/h/h07");
            else if (dcn == 8)     //8
                dc = GameObject.Find("/Cards/h/h08");
            else if (dcn == 9)     //9
                dc = GameObject.Find("/Cards/h/h09");
            else if (dcn == 10)     //10
                dc = GameObject.Find("/Cards/h/h10");
            else if (dcn == 11)     //11
                dc = GameObject.Find("/Cards/h/h11");
            else if (dcn == 12)     //12
                dc = GameObject.Find("/Cards/h/h12");
            else if (dcn == 13)     //13
                dc = GameObject.Find("/Cards/h/h13");

        } else if (dcs == 2) {
            if (dcn == 1)     //1
                dc = GameObject.Find("/Cards/d/d01");
            else if (dcn == 2)     //2
                dc = GameObject.Find("/Cards/d/d02");
            else if (dcn == 3)     //3
                dc = GameObject.Find("/Cards/d/d03");
            else if (dcn == 4)     //4
                dc = GameObject.Find("/Cards/d/d04");
            else if (dcn == 5)     //5
                dc = GameObject.Find("/Cards/d/d05");
            else if (dcn == 6)     //6
                dc = GameObject.Find("/Cards/d/d06");
            else if (dcn == 7)     //7
                dc = GameObject.Find("/Cards/d/d07");
            else if (dcn == 8)     //8
                dc = GameObject.Find("/Cards/d/d08");
            else if (dcn == 9)     //9
                dc = GameObject.Find("/Cards/d/d09");
            else if (dcn == 10)     //10
                dc = GameObject.Find("/Cards/d/d10");
            else if (dcn == 11)     //11
                dc = GameObject.Find("/Cards/d/d11");
            else if (dcn == 12)     //12
                dc = GameObject.Find("/Cards/d/d12");
            else if (dcn == 13)     //13
                dc = GameObject.Find("/Cards/d/d13");

        } else if (dcs == 3) {
            if (dcn == 1)     //1
                dc = GameObject.Find("/Cards/c/c01");
            else if (dcn == 2)     //2
                dc = GameObject.Find("/Cards/c/c02");
            else if (dcn == 3)     //3
                dc = GameObject.Find("/Cards/c/c03");
            else if (dcn == 4)     //4
                dc = GameObject.Find("/Cards/c/c04");
            else if (dcn == 5)     //5
                dc = GameObject.Find("/Cards/c/c05");
            else if (dcn == 6)     //6
                dc = GameObject.Find("/Cards/c/c06");
            else if (dcn == 7)     //7
                dc = GameObject.Find("/Cards/c/c07");
            else if (dcn == 8)     //8
                dc = GameObject.Find("/Cards/c/c08");
            else if (dcn == 9)     //9
                dc = GameObject.Find("/Cards/c/c09");
            else if (dcn == 10)     //10
                dc = GameObject.Find("/Cards/c/c10");
            else if (dcn == 11)     //11
                dc = GameObject.Find("/Cards/c/c11");
            else if (dcn == 12)     //12
                dc = GameObject.Find("/Cards/c/c12");
            else if (dcn == 13)     //13
               
                dc = GameObject.Find("/Cards/c/c13");

        }      
        // Moving dc to dcposi is what puts the drawn card on screen; its renderer is then drawn in
        // the sorting layer named by _sortingLayerName2.
        dc.transform.localPosition = dcposi;             
        dc.GetComponent<Renderer>().sortingLayerName = _sortingLayerName2;     

        // Only the current player's last slot decides: a filled final slot counts as a full hand
        // and shows drowturn_MAX, otherwise drowturn is shown, also when TURN matches neither
        // player. seven_do2 makes the same full-hand test.
        if ((TURN == PLAYER1 && p1c[p1c.Length - 1] != -1) || (TURN == PLAYER2 && p2c[p2c.Length - 1] != -1))     
            drowturn_MAX.transform.localPosition = menuposi;     
        else           
            drowturn.transform.localPosition = menuposi;            
    }


    /// <summary>
    /// Turns a chosen GameObject into RPCs for the drawn card. With a full hand, picking one of the
    /// current player's slot objects sends that slot's dc_update, then dc_update3 to all, then
    /// shiharaidrowMAX to the master client; picking dc sends dc_update17 instead of a slot call.
    /// With room in the hand, any obj puts the card into the lowest empty slot. Each of these paths
    /// then sends stocks_trade_menu unless sevenmode is 2. Any other object with a full hand, or
    /// drawcard2 of -1 with room, sends nothing.
    /// </summary>
    public void seven_do2(GameObject obj) {
        //*************** プレイヤー１，２ *********************************
        if (TURN == PLAYER1 && p1c[p1c.Length - 1] != -1)   //p1の保持枚数が規定枚数
        {
            // obj is compared by reference, so after rdRPC has repointed p1c4 and p1c5 to dummy,
            // choosing dummy matches the p1c4 branch first.
            if (obj == p1c1)    //対象の場所が同じの場合,プレイヤーが選択した場所に
            {
                // Each slot branch issues the same three calls in the same order; only the first
                // RPC name changes with the slot.
                photonView.RPC("dc_update18", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                //各プレイヤーの効果が（通常でも聖杯でもkき）シンプルなら
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                // Returning here skips the drawcard2 block below.
                return;
            } else if (obj == p1c2) {
                photonView.RPC("dc_update19", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if (obj == p1c3) {
                photonView.RPC("dc_update20", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if (obj == p1c4) {
                photonView.RPC("dc_update21", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if (obj == p1c5) {
                photonView.RPC("dc_update22", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            }
        } else if (TURN == PLAYER2 && p2c[p2c.Length - 1] != -1) {
            // Player 2's slots map to dc_update23 through dc_update27, in the same order as player
            // 1's 18 through 22.
            if (obj == p2c1) {
                photonView.RPC("dc_update23", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if (obj == p2c2) {
                photonView.RPC("dc_update24", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if (obj == p2c3) {
                photonView.RPC("dc_update25", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if (obj == p2c4) {
                photonView.RPC("dc_update26", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if (obj == p2c5) {
                photonView.RPC("dc_update27", PhotonTargets.All);
                photonView.RPC("dc_update3", PhotonTargets.All);

                photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            }
        }
        //******************************************
        if (drawcard2 != -1)     //引いたカードが０以上の数なら
        {
            // With room in the hand, the chosen object does not matter. The loop is sure to find
            // an empty slot, because the last slot is known to be -1, and it takes the lowest one.
            if ((TURN == PLAYER1 && p1c[p1c.Length - 1] == -1))     //保持枚数が最大値未満の場合
            {
                for (int i = 0; i < p1c.Length; i++)     //持っているカードの枚数分
                {
                    if (p1c[i] == -1)     //そのカードが空だったら
                    {
                        // The slot index travels as the RPC argument, and dc_update follows it;
                        // example: hand 12, 30, -1, -1, -1 sends dc_update4_2 with 2.
                        photonView.RPC("dc_update4_2", PhotonTargets.All, i);
                        photonView.RPC("dc_update", PhotonTargets.All);
                        break;
                    }
                }
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if ((TURN == PLAYER2 && p2c[p2c.Length - 1] == -1)) {
                for (int j = 0; j < p2c.Length; j++) {
                    if (p2c[j] == -1) {
                        photonView.RPC("dc_update5_2", PhotonTargets.All, j);
                        photonView.RPC("dc_update", PhotonTargets.All);
                        break;
                    }
                }
                if (tarotcardcontrol.sevenmode != 2) {
                    photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                }
                return;
            } else if (obj == dc) {
                if (TURN == PLAYER1 && p1c[p1c.Length - 1] != -1) {
                    photonView.RPC("dc_update17", PhotonTargets.All);
                    photonView.RPC("dc_update3", PhotonTargets.All);

                    photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                    if (tarotcardcontrol.sevenmode != 2) {
                        photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                    }
                    return;
                } else if (TURN == PLAYER2 && p2c[p2c.Length - 1] != -1) {
                    photonView.RPC("dc_update17", PhotonTargets.All);
                    photonView.RPC("dc_update3", PhotonTargets.All);

                    photonView.RPC("shiharaidrowMAX", PhotonTargets.MasterClient);
                    if (tarotcardcontrol.sevenmode != 2) {
                        photonView.RPC("stocks_trade_menu", PhotonTargets.All);
                    }
                    return;
                }
            }
        }

    }


    /// <summary>
    /// Runs on every client and moves a leading run of hand slot objects to yamahudaposi, the same
    /// position selection_do uses for removed cards. Codes 1 to 5 move player 1's first 5, 4, 3, 2
    /// or 1 slot objects, and codes 6 to 10 do the same for player 2. renewal_do picks the code
    /// from the hand size.
    /// </summary>
    [PunRPC]
    void rdRPC(int i) {
        // Codes outside 1 to 10 move nothing but still reach the dummy step below.
        switch (i) {
            case 1:
                p1c1.transform.localPosition = yamahudaposi;
                p1c2.transform.localPosition = yamahudaposi;
                p1c3.transform.localPosition = yamahudaposi;
                p1c4.transform.localPosition = yamahudaposi;
                p1c5.transform.localPosition = yamahudaposi;
                break;
            case 2:
                p1c1.transform.localPosition = yamahudaposi;
                p1c2.transform.localPosition = yamahudaposi;
                p1c3.transform.localPosition = yamahudaposi;
                p1c4.transform.localPosition = yamahudaposi;
                break;
            case 3:
                p1c1.transform.localPosition = yamahudaposi;
                p1c2.transform.localPosition = yamahudaposi;
                p1c3.transform.localPosition = yamahudaposi;
                break;
            case 4:
                p1c1.transform.localPosition = yamahudaposi;
                p1c2.transform.localPosition = yamahudaposi;
                break;
            case 5:
                p1c1.transform.localPosition = yamahudaposi;
                break;
            case 6:
                p2c1.transform.localPosition = yamahudaposi;
                p2c2.transform.localPosition = yamahudaposi;
                p2c3.transform.localPosition = yamahudaposi;
                p2c4.transform.localPosition = yamahudaposi;
                p2c5.transform.localPosition = yamahudaposi;
                break;
            case 7:
                p2c1.transform.localPosition = yamahudaposi;
                p2c2.transform.localPosition = yamahudaposi;
                p2c3.transform.localPosition = yamahudaposi;
                p2c4.transform.localPosition = yamahudaposi;
                break;
            case 8:
                p2c1.transform.localPosition = yamahudaposi;
                p2c2.transform.localPosition = yamahudaposi;
                p2c3.transform.localPosition = yamahudaposi;
                break;
            case 9:
                p2c1.transform.localPosition = yamahudaposi;
                p2c2.transform.localPosition = yamahudaposi;
                break;
            case 10:
                p2c1.transform.localPosition = yamahudaposi;
                break;
        }

        // After the move, the current player's fourth and fifth slot fields are repointed to
        // dummy. Later reference tests in seven_do2 and later moves by rdRPC and selection_do
        // therefore act on dummy, not on the original objects. The null checks only skip fields
        // that are already null, and TURN is read on each client separately.
        if (TURN == PLAYER1) {
            if (p1c4 != null)
                p1c4 = dummy;
            if (p1c5 != null)
                p1c5 = dummy;
        } else if (TURN == PLAYER2) {
            if (p2c4 != null)
                p2c4 = dummy;
            if (p2c5 != null)
                p2c5 = dummy;
        }
    }



    /// <summary>
    /// Discards the current player's hand and deals three cards into slots 0 to 2. Slots 3 and 4
    /// end empty, because everything above the highest filled slot was already -1 and everything up
    /// to it is cleared.
    /// </summary>
    [PunRPC]
    public void renewal_do()//捨て札と引いたカードを入れ替える
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays unless SE has been
        // stored as a nonzero value.
        if (PlayerPrefs.GetInt("SE") == 0) {
            Sound.PlaySe("drow");
        }

        if (TURN == PLAYER1)     //プレイヤー１のターンの場合
        {
            // Checking from slot 4 downward finds the highest filled slot, and that count picks
            // both the rdRPC code and how many slots are cleared. Example: slots 0 to 2 filled
            // gives code 3 and clears three slots. An empty hand sends no rdRPC.
            if (p1c[4] != -1)    //手札が5枚場合
            {
                // rdRPC goes to all clients so every client moves the slot objects; the arrays
                // below are cleared only where this method runs.
                photonView.RPC("rdRPC", PhotonTargets.All, 1);
                p1c[0] = -1;    p1cn[0] = -1;       p1cs[0] = -1;
                p1c[1] = -1;    p1cn[1] = -1;       p1cs[1] = -1;
                p1c[2] = -1;    p1cn[2] = -1;       p1cs[2] = -1;
                p1c[3] = -1;    p1cn[3] = -1;       p1cs[3] = -1;
                p1c[4] = -1;    p1cn[4] = -1;       p1cs[4] = -1;
            } else if (p1c[3] != -1)    //手札が4枚場合
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 2);
                p1c[0] = -1;    p1cn[0] = -1;       p1cs[0] = -1;
                p1c[1] = -1;    p1cn[1] = -1;       p1cs[1] = -1;
                p1c[2] = -1;    p1cn[2] = -1;       p1cs[2] = -1;
                p1c[3] = -1;    p1cn[3] = -1;       p1cs[3] = -1;
            } else if (p1c[2] != -1)    //手札が3枚
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 3);
                p1c[0] = -1;    p1cn[0] = -1;       p1cs[0] = -1;
                p1c[1] = -1;    p1cn[1] = -1;       p1cs[1] = -1;
                p1c[2] = -1;    p1cn[2] = -1;       p1cs[2] = -1;
            } else if (p1c[1] != -1)    //手札が2枚
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 4);
                p1c[0] = -1;    p1cn[0] = -1;       p1cs[0] = -1;
                p1c[1] = -1;    p1cn[1] = -1;       p1cs[1] = -1;
            } else if (p1c[0] != -1)    //手札が1枚
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 5);
                p1c[0] = -1;    p1cn[0] = -1;       p1cs[0] = -1;
            }
            // Same draw step as clover_do: advance, request a reshuffle on reaching the end, then
            // read. Example: nowIcard 50 in a 52-entry deck deals indexes 51, 1 and 2, because 52
            // becomes 53 % 52 = 1.
            for (int i = 0; i < 3; i++)     //山札の枚数分処理
            {
                nowIcard += 1;       //山札の参照を変更
                if (nowIcard == carduse.Length) {
                    photonView.RPC("reuse_do", PhotonTargets.MasterClient);
                    nowIcard++;
                    nowIcard %= carduse.Length;
                }
                p1c[i] = carduse[nowIcard];     //プレイヤーのカード配列に格納
                // p1cn is the rank 1 to 13 and p1cs the suit index 0 to 3, worked out from the
                // Icard value exactly as dcn and dcs are in clover_do.
                p1cn[i] = 1 + (Icard[p1c[i]] % 13);
                p1cs[i] = Icard[p1c[i]] / 13;
            }
            // display() runs only after all three slots are filled, so it shows the whole new hand
            // at once.
            display();
        } else if (TURN == PLAYER2)     //プレイヤー2のターンの場合
          {
            // Player 2 mirrors player 1, with rdRPC codes 6 to 10 and display2.
            if (p2c[4] != -1)    //手札が5枚場合
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 6);
                p2c[0] = -1; p2cn[0] = -1; p2cs[0] = -1;
                p2c[1] = -1; p2cn[1] = -1; p2cs[1] = -1;
                p2c[2] = -1; p2cn[2] = -1; p2cs[2] = -1;
                p2c[3] = -1; p2cn[3] = -1; p2cs[3] = -1;
                p2c[4] = -1; p2cn[4] = -1; p2cs[4] = -1;
            } else if (p2c[3] != -1)    //手札が4枚場合
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 7);
                p2c[0] = -1; p2cn[0] = -1; p2cs[0] = -1;
                p2c[1] = -1; p2cn[1] = -1; p2cs[1] = -1;
                p2c[2] = -1; p2cn[2] = -1; p2cs[2] = -1;
                p2c[3] = -1; p2cn[3] = -1; p2cs[3] = -1;
            } else if (p2c[2] != -1)    //手札が3枚
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 8);
                p2c[0] = -1; p2cn[0] = -1; p2cs[0] = -1;
                p2c[1] = -1; p2cn[1] = -1; p2cs[1] = -1;
                p2c[2] = -1; p2cn[2] = -1; p2cs[2] = -1;
            } else if (p2c[1] != -1)    //手札が2枚
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 9);
                p2c[0] = -1; p2cn[0] = -1; p2cs[0] = -1;
                p2c[1] = -1; p2cn[1] = -1; p2cs[1] = -1;
            } else if (p2c[0] != -1)    //手札が1枚
            {
                photonView.RPC("rdRPC", PhotonTargets.All, 10);
                p2c[0] = -1; p2cn[0] = -1; p2cs[0] = -1;
            }
            for (int i = 0; i < 3; i++)     //山札の枚数分処理
            {
                nowIcard  = nowIcard + 1;       //山札の参照を変更
                if (nowIcard == carduse.Length) {
                    photonView.RPC("reuse_do", PhotonTargets.MasterClient);
                    nowIcard++;
                    nowIcard %= carduse.Length;
                }
                p2c[i] = carduse[nowIcard];     //プレイヤーのカード配列に格納
                p2cn[i] = 1 + (Icard[p2c[i]] % 13);
                p2cs[i] = Icard[p2c[i]] / 13;
            } display2();
        }
    }

    //山札のカードの順番をランダムに変更    2回目以降
    [PunRPC]
    public void reuse_do() {
        // Rebuilds carduse as a random ordering of Icard's values, then moves every card still
        // held in a hand to the front. The cursor ends on the last of those held cards, so later
        // draws skip them.
        int r; //変数
        // Ihairetu is a scratch copy with 52 entries. -1 marks a value that has already been
        // taken.
        int[] Ihairetu = new int[52]; //さんさつ数分の配列を用意
        //注:InspectorのcardcontrollerのIcard配列は変更しないこと

        for (int i = 0; i < Icard.Length; i++)         //カード配列分処理
        {
            Ihairetu[i] = Icard[i];             //
        }
        for (int i = 0; i < Icard.Length; i++)         //カード配列分移し
        {
            // Rejection sampling: a random index into the copy is drawn again and again until it
            // lands on an entry not yet taken. Tries grow as entries run out; the last card needs
            // about 52 tries on average.
            for (r = (int)(Random.value * Ihairetu.Length); Ihairetu[r] == -1; //ランダムにさんつから1枚の数を取り出し
                 r = (int)(Random.value * Ihairetu.Length)) {             //それが取得済み(-1)ならやり直し
            }
            carduse[i] = Ihairetu[r];         //ランダムに取り出したカードを
            Ihairetu[r] = -1;
        }

        // -1 puts the cursor before index 0. Each held card placed below raises it by one, so the
        // next draw reads the first index not reserved for a hand card.
        nowIcard = -1;

        //**************************************
        if (p1c[0] != -1)     //p1の一番目が空でなければ
        {
            // Each held card is searched for from the cursor's next index to the end and swapped
            // to that index, the same move clover_do uses. The order is p1 slots 0 to 4, then p2
            // slots 0 to 4, skipping empty slots. Example: p1 holds 2 cards and p2 holds 3; they
            // end at indexes 0 to 4, nowIcard is 4, and the next draw reads index 5.
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                // nowIcard advances even when the card is not found, and the entry sitting at that
                // index is then passed over by later draws.
                if (carduse[i + nowIcard] == p1c[0])     //もし、一番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p1c[0];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        if (p1c[1] != -1)     //p1の2番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p1c[1])     //もし、2番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p1c[1];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        if (p1c[2] != -1)     //p1の3番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p1c[2])     //もし、3番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p1c[2];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        if (p1c[3] != -1)     //p1の4番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p1c[3])     //もし、4番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p1c[3];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        if (p1c[4] != -1)     //p1の5番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p1c[4])     //もし、5番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p1c[4];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        // Player 2's cards are placed after player 1's, continuing from the same cursor.
        if (p2c[0] != -1)     //p2の一番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p2c[0])     //もし、一番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p2c[0];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        if (p2c[1] != -1)     //p2の2番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p2c[1])     //もし、2番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p2c[1];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        if (p2c[2] != -1)     //p2の3番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p2c[2])     //もし、3番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p2c[2];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        if (p2c[3] != -1)     //p2の4番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p2c[3])     //もし、4番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p2c[3];      //１番目を１に

                    break;
                }
            } nowIcard++;
        }
        // After this last slot, nowIcard equals the number of held cards minus one, or stays -1
        // when both hands are empty.
        if (p2c[4] != -1)     //p2の5番目が空でなければ
        {
            for (int i = 1; i + nowIcard < carduse.Length; i++)     //シャッフルされた山札を上から
            {
                if (carduse[i + nowIcard] == p2c[4])     //もし、5番目の手札と同じなら
                {
                    carduse[i + nowIcard] = carduse[nowIcard + 1];      //１より上のカードを同じ場所に
                    carduse[nowIcard + 1] = p2c[4];      //１番目を１に

                    break;
                }
            } nowIcard += 1;
        }
        //**************************************
    }


    /// <summary>
    /// Removes from the targeted hand every slot whose entry is above 12. It clears that slot's
    /// rank and suit and moves its slot object to yamahudaposi, then calls tsumeru and display
    /// (tsumeru2 and display2 for player 2) and resets cardtarget to 0. The test uses the deck
    /// entry stored in p1c or p2c, not its Icard value.
    /// </summary>
    public void selection_do() {
        if (PlayerPrefs.GetInt("SE") == 0) {
            Sound.PlaySe("attack");
        }

        if (tarotcardcontrol.cardtarget == PLAYER1)  //ターゲットがp1の場合，p1のカードから
        {
            // Example: an entry of 5 stays, entries of 13 and 40 are removed, and an empty -1 slot
            // is left as it is.
            if ((p1c[0] != -1) && (p1c[0] > 12))
                //持っているカードが１枚以上、またひっくりかえっているとき
                {
                p1c[0] = -1;
                p1cn[0] = -1;
                p1cs[0] = -1;
                p1c1.transform.localPosition = yamahudaposi;
            }
            if ((p1c[1] != -1) && (p1c[1] > 12)) {
                p1c[1] = -1;
                p1cn[1] = -1;
                p1cs[1] = -1;
                p1c2.transform.localPosition = yamahudaposi;
            }
            if ((p1c[2] != -1) && (p1c[2] > 12)) {
                p1c[2] = -1;
                p1cn[2] = -1;
                p1cs[2] = -1;
                p1c3.transform.localPosition = yamahudaposi;
            }
            if ((p1c[3] != -1) && (p1c[3] > 12)) {
                p1c[3] = -1;
                p1cn[3] = -1;
                p1cs[3] = -1;
                p1c4.transform.localPosition = yamahudaposi;
            }
            if ((p1c[4] != -1) && (p1c[4] > 12)) {
                p1c[4] = -1;
                p1cn[4] = -1;
                p1cs[4] = -1;
                p1c5.transform.localPosition = yamahudaposi;
            }
            // tsumeru runs only after all five slots are checked, so each check above still uses
            // the slot's original index; display() follows so it draws the hand as tsumeru leaves
            // it.
            tsumeru();      //前に詰められるだけまで詰める
            display();        //最終的なカードを画面に反映
            // Resetting the target ends the effect: a later call does nothing until cardtarget is
            // set to a player again, provided neither PLAYER1 nor PLAYER2 is 0.
            tarotcardcontrol.cardtarget = 0;
        } else if (tarotcardcontrol.cardtarget == PLAYER2)   //ターゲットがp2の場合，p2のカードから
        {
            // Player 2 repeats the same test, followed by tsumeru2 and display2.
            if ((p2c[0] != -1) && (p2c[0] > 12)) //持っているカードが１枚以上、またひっくりかえっているとき
                {
                p2c[0] = -1;
                p2cn[0] = -1;
                p2cs[0] = -1;
                p2c1.transform.localPosition = yamahudaposi;
            }
            if ((p2c[1] != -1) && (p2c[1] > 12)) {
                p2c[1] = -1;
                p2cn[1] = -1;
                p2cs[1] = -1;
                p2c2.transform.localPosition = yamahudaposi;
            }
            if ((p2c[2] != -1) && (p2c[2] > 12)) {
                p2c[2] = -1;
                p2cn[2] = -1;
                p2cs[2] = -1;
                p2c3.transform.localPosition = yamahudaposi;
            }
            if ((p2c[3] != -1) && (p2c[3] > 12)) {
                p2c[3] = -1;
                p2cn[3] = -1;
                p2cs[3] = -1;
                p2c4.transform.localPosition = yamahudaposi;
            }
            if ((p2c[4] != -1) && (p2c[4] > 12)) {
                p2c[4] = -1;
                p2cn[4] = -1;
                p2cs[4] = -1;
                p2c5.transform.localPosition = yamahudaposi;
            }
            tsumeru2();
            display2();
            tarotcardcontrol.cardtarget = 0;
        }
    }
}
