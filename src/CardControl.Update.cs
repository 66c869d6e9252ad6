/*
 * Runs a two-player online card and investment match from Unity's per-frame Update. Each frame it
 * may force TURN to 0, stops unless the client is in a room, lets only the client that owns the
 * current turn go on, and sends a few state RPCs. On a left click it then walks a long priority
 * chain of screens and game states. It judges which screen is open by comparing a panel's
 * localPosition with fixed positions such as menuposi, menuposi2, menuposi3 and kessanposi. State
 * lives in fields of this partial class and in the tarotcardcontrol, naturalphenomenon, cpu1 and
 * cpu2 objects, and changes mostly through Photon RPCs sent to all clients or to the master; most
 * branches send and return, so the order of the checks sets their priority.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour {
    /// <summary>
    /// Unity calls this once per frame on every client. RPCs sent with PhotonTargets.All include
    /// the sender, while those sent with PhotonTargets.MasterClient reach only the master. Nothing
    /// here waits for an RPC to finish, so later checks in the same frame read whatever field
    /// values the local client holds at that moment.
    /// </summary>
    void Update () {

        // While the disconnect panel sits at menuposi3, TURN is forced to 0 every frame. This
        // happens before the room check, so it also applies to a client that is not in a room.
        // With TURN at 0, the per-frame turnupdate RPC further down is not sent.
        if (GameObject.Find ("disconect").transform.localPosition == menuposi3) {
            TURN = 0;
        }

        // Nothing else runs until inroom is true, so every RPC below is sent only while this
        // client is in a room.
        if (inroom == false) return;

        // buttonoff_online is called on every in-room frame and on both clients. It runs before
        // the turn gate, so it is not limited to the player whose turn it is.
        buttonoff_online ();

        // While STOCK_MODE is INVESTING, every in-room client sends id_3 with its current SUIT to
        // all clients on each frame. This also happens ahead of the turn gate.
        if (STOCK_MODE == INVESTING) {
            photonView.RPC ("id_3", PhotonTargets.All, SUIT);
        }

        // This is the turn gate. On PLAYER1's turn only the MASTER client goes on, and on
        // PLAYER2's turn only the GUEST client, so the clicks and per-frame RPCs below come from
        // one side at a time. While randomflag is 2 the gate lets both clients through. The start
        // branches below also require randomflag 2 and check isMasterClient themselves.
        if (TURN == PLAYER1 && MASTER == false && randomflag != 2) {
            return;
        }
        if (TURN == PLAYER2 && GUEST == false && randomflag != 2) {
            return;
        }
        
        // These three RPCs go out on every frame from the client that passed the gate, not only on
        // clicks. Their handlers therefore run on every client each frame while a turn is being
        // played.
        photonView.RPC ("timeclick", PhotonTargets.All);
        photonView.RPC ("cashandstock_update", PhotonTargets.All);
        tarotcardcontrol.photonView.RPC ("drowmaxcheck", PhotonTargets.All);

        // With TURN at 0, as the disconnect panel forces it, turnupdate is skipped. Any other TURN
        // value sends it on every frame.
        if (TURN != 0) {
            photonView.RPC ("turnupdate", PhotonTargets.All);
        }

        // Everything below reacts to a left click on the frame the button goes down. Clicks are
        // ignored while the tarot controller reports an iTween move in progress, so a click cannot
        // start a new step while cards are still moving.
        if (Input.GetMouseButtonDown (0) && tarotcardcontrol.iTweenMoving == false) {

            // Clicking while the disconnect panel is open ends the online session: it leaves
            // Photon, turns on Photon's offline mode and loads the title scene. The return stops
            // the rest of the chain from acting on the old room in this frame.
            if (GameObject.Find ("disconect").transform.localPosition == menuposi3) {
                PhotonNetwork.Disconnect ();
                PhotonNetwork.offlineMode = true;
                Application.LoadLevel ("title");
                return;
            }

            // Game start, for the master only and only while randomflag is 2. This first form also
            // needs the start button at menuposi. It sends display, display2, ordercheck,
            // display_tarotcard and open in that order, then moves the button to drowturnposi.
            // That move is a plain transform change, not an RPC, so it happens on the master's
            // screen only.
            if (PhotonNetwork.isMasterClient && randomflag == 2 && touchtostart.transform.localPosition == menuposi) {
                // 現在のプレイヤーを表示する
                photonView.RPC ("display", PhotonTargets.All);
                photonView.RPC ("display2", PhotonTargets.All);

                // 先手後手を確認
                photonView.RPC ("ordercheck", PhotonTargets.All);

                // 世界情勢カードを表示する
                tarotcardcontrol.photonView.RPC ("display_tarotcard", PhotonTargets.All);

                // カードをオープン
                photonView.RPC ("open", PhotonTargets.All);

                //スタートボタンを隠す
                touchtostart.transform.localPosition = drowturnposi;


                return;
            }
            // The same five start RPCs, in the same order, for when the start button is not at
            // menuposi, for example after the branch above has moved it. Here the button is left
            // where it is. In both forms the return keeps a start click from also counting as a
            // game move.
            if (PhotonNetwork.isMasterClient && randomflag == 2) {

                // 現在のプレイヤーを表示する
                photonView.RPC ("display", PhotonTargets.All);
                photonView.RPC ("display2", PhotonTargets.All);

                // 先手後手を確認
                photonView.RPC ("ordercheck", PhotonTargets.All);

                // 世界情勢カードを表示する
                tarotcardcontrol.photonView.RPC ("display_tarotcard", PhotonTargets.All);

                // カードをオープン
                photonView.RPC ("open", PhotonTargets.All);

                return;
            }

            // The leading slash makes GameObject.Find look only for a root object named
            // Infometion. While that panel is at menuposi3, a click only sends menu_update to all
            // clients.
            if (GameObject.Find ("/Infometion").transform.localPosition == menuposi3) {
                photonView.RPC ("menu_update", PhotonTargets.All);
                return;
            }

            // An enabled Help_menu canvas swallows the click: nothing below runs and no RPC is
            // sent, so game input is blocked while help is shown.
            if (GameObject.Find ("Help_menu").GetComponent<Canvas> ().enabled == true) {
                return;
            }
        
            // When swapmode is 9, the click goes to menu_update2 on the master client only. The
            // other client gets no call from this send.
            if (tarotcardcontrol.swapmode == 9) {
                photonView.RPC ("menu_update2", PhotonTargets.MasterClient);
                return;
            }

            // These are pop-ups shown through the tarot effect panel at menuposi, checked only for
            // the current player. Because the branches are else-if, PLAYER1's suspensionmode1 of 2
            // is handled before banmode1 of 2 (menu_update3 before menu_update5), and PLAYER2 has
            // the same order with menu_update4 before menu_update6. One click handles only one of
            // them.
            if (TURN == PLAYER1 && tarotcardcontrol.taroteffect.transform.localPosition == menuposi && suspensionmode1 == 2) {
                photonView.RPC ("menu_update3", PhotonTargets.All);
                return;
            } else if (TURN == PLAYER2 && tarotcardcontrol.taroteffect.transform.localPosition == menuposi && suspensionmode2 == 2) {
                photonView.RPC ("menu_update4", PhotonTargets.All);
                return;
            } else if (TURN == PLAYER1 && tarotcardcontrol.taroteffect.transform.localPosition == menuposi && banmode1 == 2) {
                photonView.RPC ("menu_update5", PhotonTargets.All);
                return;
            } else if (TURN == PLAYER2 && tarotcardcontrol.taroteffect.transform.localPosition == menuposi && banmode2 == 2) {
                photonView.RPC ("menu_update6", PhotonTargets.All);
                return;
            }
        
        
            // The game clear and replay panels each take the click when they are at menuposi. Game
            // clear is checked first, so if both are there only menu_update7 is sent.
            if (game_clear.transform.localPosition == menuposi) {
                photonView.RPC ("menu_update7", PhotonTargets.All);
                return;
            }
            if (replay.transform.localPosition == menuposi) {
                photonView.RPC ("menu_update8", PhotonTargets.All);
                return;
            }
        
            // 一人プレイ
            if (TURN == PLAYER2 && BattleSelect.BATTLEMODE != 1) {
                // Against the computer (BATTLEMODE other than 1), a click on PLAYER2's turn
                // advances the CPU instead of a player. Mode 2 uses cpu1 and modes 3 to 6 use
                // cpu2. Mode 7 chooses by the saved story value: 0, which is also what
                // PlayerPrefs.GetInt returns for a key never saved, gives cpu1, and any value
                // above 0 gives cpu2. For example, BATTLEMODE 7 with story 3 runs cpu2. Any other
                // mode, or a negative story, runs neither CPU, but the return still uses up the
                // click.
                if (BattleSelect.BATTLEMODE == 2) {
                    cpu1.cpu1 ();
                } else if (BattleSelect.BATTLEMODE >= 3 && BattleSelect.BATTLEMODE <= 6) {
                    cpu2.cpu2 ();
                } else if (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt ("story") == 0) {
                    cpu1.cpu1 ();
                } else if (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt ("story") > 0) {
                    cpu2.cpu2 ();
                }

                return;
            }
        
            // When exchangemode is 2, menu_update9 goes to the master only, as in the swapmode
            // case above.
            if (tarotcardcontrol.exchangemode == 2) {
                photonView.RPC ("menu_update9", PhotonTargets.MasterClient);
                return;
            }
        
            // 決算
            if (kessan_display.transform.localPosition == kessanposi) {
            
                // Settlement screen at kessanposi. menu_update10_1 is always sent first, then only
                // the player whose turn it is gets tested against goal. With goal 1000, TURN
                // PLAYER1 and P1_assets 1200, menu_update10_2 follows and the click ends. With
                // P1_assets 900 the click falls through to menu_update10_4. P2_assets is not
                // looked at on PLAYER1's turn.
                photonView.RPC ("menu_update10_1", PhotonTargets.All);

                if (P1_assets >= goal && TURN == PLAYER1) {
                    photonView.RPC ("menu_update10_2", PhotonTargets.All);
                    return;
                
                } else if (P2_assets >= goal && TURN == PLAYER2) {
                    photonView.RPC ("menu_update10_3", PhotonTargets.All);
                    return;
                }

                photonView.RPC ("menu_update10_4", PhotonTargets.All);
                return;
            }
            // 天候予測・イベント
            if (naturalphenomenon.NP_forecast_S.transform.localPosition == menuposi2 || naturalphenomenon.NP_event_S.transform.localPosition == menuposi2) {
                // Forecast or event panel at menuposi2. menu_update11_1 is sent first, then the
                // same current-player goal test as in settlement, which sends menu_update11_2 or
                // 11_3 on a win.
                photonView.RPC ("menu_update11_1", PhotonTargets.All);

                
                if (P1_assets >= goal && TURN == PLAYER1) {
                    photonView.RPC ("menu_update11_2", PhotonTargets.All);
                    return;
                
                } else if (P2_assets >= goal && TURN == PLAYER2) {
                    photonView.RPC ("menu_update11_3", PhotonTargets.All);
                    return;
                }

                // If nobody has reached goal, turndisplay is called directly rather than through
                // an RPC, so it runs on this client only.
                turndisplay ();

                return;
            }


            if (kessan_S.transform.localPosition == menuposi) {
                // The kessan_S panel at menuposi takes the click with menu_update12 and nothing
                // else.
                photonView.RPC ("menu_update12", PhotonTargets.All);
                return;
            }
            if (kessan_display.transform.localPosition == menuposi3) {
            
                // Closing the settlement display at menuposi3. menu_update13_1 is always sent,
                // then npcheck and npturncount choose one of three paths. With npcheck 0, the
                // master is asked for a forecast for SEASON. With npcheck above 0 and npturncount
                // 4, the event starts on all clients. Anything else (npcheck below 0, or above 0
                // with any other count) finishes the year at once.
                photonView.RPC ("menu_update13_1", PhotonTargets.All);


                if (naturalphenomenon.npcheck == 0) {
                    // If npcheck does not read 2 after this send, the click ends here, having sent
                    // only menu_update13_1 and the forecast request.
                    naturalphenomenon.photonView.RPC ("NP_forecast", PhotonTargets.MasterClient, SEASON);

                    // npcheck is read straight after the forecast RPC is sent. On a client that
                    // does not run it locally, the value may still be the old one in the same
                    // frame; its next click then closes the year through the 決算 branch, whose
                    // menu_update10_1 clears the master's 2.
                    if (naturalphenomenon.npcheck == 2) {
                        // This path has the same tail as the plain path below, except that
                        // menu_update13_2 comes first instead of 13_6. A current-player win sends
                        // menu_update13_3 or 13_4 and returns.
                        photonView.RPC ("menu_update13_2", PhotonTargets.All);
                        if (P1_assets >= goal && TURN == PLAYER1) {
                            photonView.RPC ("menu_update13_3", PhotonTargets.All);
                            return;
                        } else if (P2_assets >= goal && TURN == PLAYER2) {
                            photonView.RPC ("menu_update13_4", PhotonTargets.All);
                            return;
                        }
                        // kessantruesyori is sent before menu_update13_5, and both are sent only
                        // when the current player is below goal, because a win returns first.
                        photonView.RPC ("kessantruesyori", PhotonTargets.All);
                        photonView.RPC ("menu_update13_5", PhotonTargets.All);
                    }
                } else if (naturalphenomenon.npcheck > 0 && naturalphenomenon.npturncount == 4) {
                    // The event path sends only NP_event. The goal test and the year closing are
                    // not done on this click.
                    naturalphenomenon.photonView.RPC ("NP_event", PhotonTargets.All);
                
                } else {
                    // The year closes at once here: menu_update13_6, then the goal test, then
                    // kessantruesyori and menu_update13_5 if nobody won. The shared return after
                    // this chain means no later check runs on the click, whichever of the three
                    // paths was taken.
                    photonView.RPC ("menu_update13_6", PhotonTargets.All);
                    if (P1_assets >= goal && TURN == PLAYER1) {
                        photonView.RPC ("menu_update13_3", PhotonTargets.All);
                        return;
                    } else if (P2_assets >= goal && TURN == PLAYER2) {
                        photonView.RPC ("menu_update13_4", PhotonTargets.All);
                        return;
                    }
                    photonView.RPC ("kessantruesyori", PhotonTargets.All);
                    photonView.RPC ("menu_update13_5", PhotonTargets.All);
                }
                return;
            }

            if (minus_cash.transform.localPosition == menuposi) {
                // The minus_cash panel at menuposi takes the click with menu_update14.
                photonView.RPC ("menu_update14", PhotonTargets.All);
                return;
            }
        
            // ドローカードが引かれている状態なら
            if (drawcard1 != -1) {
           
                // A held draw card (drawcard1 not -1) goes into the current player's hand on any
                // click, wherever it lands, while the fifth slot is still -1. Because p1c[4] is -1
                // here, the search below always stops at a free index no later than 4 and sends
                // dc_update4 once with it. With p1c {5, 12, -1, -1, -1}, dc_update4(2) is sent. A
                // full hand skips this block, so the card must then be swapped with a hand card or
                // discarded through dc further down.
                if (TURN == PLAYER1 && p1c [4] == -1) {
                
                    // p1cの空欄を探す
                    for (int i = 0; i < p1c.Length; i ++) {
                        if (p1c [i] == -1) {
                            photonView.RPC ("dc_update4", PhotonTargets.All, i);
                           
                            // RPC DC_UPDATE()
                            photonView.RPC ("dc_update", PhotonTargets.All);
                        
                            // Oversupply case: while oversupplymode1 is 1 and oversupply_end is 0,
                            // the placement is followed by dc_update_os1, a new draw and its
                            // display, and the odd/even turn step is skipped. Later clicks keep
                            // drawing this way until one of those two values changes.
                            if (oversupplymode1 == 1 && oversupply_end == 0) {
                                photonView.RPC ("dc_update_os1", PhotonTargets.All);
                            
                                // RPC DRAW()
                                photonView.RPC ("draw", PhotonTargets.All);
                            
                                // RPC DISPLAYDRAWCARD()
                                photonView.RPC ("displaydrawcard", PhotonTargets.All);
                            
                                return;
                            }
                        
                            // RPC DC_UPDATE2()
                            if (now_turn % 2 != 0) {
                                // The next step depends on the parity of now_turn: odd sends
                                // tarotcarddrow to the tarot controller and even sends dc_update2.
                                // So now_turn 3 gives tarotcarddrow and 4 gives dc_update2. In C#
                                // a negative odd value has remainder -1, which also counts as odd
                                // here.
                                tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                            
                            } else {
                                photonView.RPC ("dc_update2", PhotonTargets.All);
                            }
                            break;
                        
                        }
                    }
                    // Return after the placement so this click does not also reach the screen
                    // checks and the hit test below.
                    return;
                
                } else if (TURN == PLAYER2 && p2c [4] == -1) {
                
                    // p2cの空欄を探す
                    for (int i = 0; i < p2c.Length; i ++) {
                        // This mirrors the PLAYER1 loop, using p2c, dc_update5 and the second
                        // player's oversupply flag.
                        if (p2c [i] == -1) {
                            photonView.RPC ("dc_update5", PhotonTargets.All, i);
                           
                            // RPC DC_UPDATE()
                            photonView.RPC ("dc_update", PhotonTargets.All);
                        
                        
                            // oversupply_end is a single value checked for both players, unlike
                            // the separate oversupplymode1 and oversupplymode2 flags.
                            if (oversupplymode2 == 1 && oversupply_end == 0) {
                                photonView.RPC ("dc_update_os2", PhotonTargets.All);
                            
                                // RPC DRAW()
                                photonView.RPC ("draw", PhotonTargets.All);
                            
                                // RPC DISPLAYDRAWCARD()
                                photonView.RPC ("displaydrawcard", PhotonTargets.All);
                            
                                return;
                            }
                        
                            // RPC DC_UPDATE2()
                            if (now_turn % 2 != 0) {
                                tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                            
                            } else {
                                photonView.RPC ("dc_update2", PhotonTargets.All);
                            }
                            break;

                        }
                    }

                    return;
                }
            }

            // Turn display at menuposi: a click sends turn_change_with_trumpcard to the tarot
            // controller, then draw, then displaydrawcard. So the new draw card is created and
            // shown after the turn change has been sent.
            if (turn_display.transform.localPosition == menuposi) {
                // ターン交代
                tarotcardcontrol.photonView.RPC ("turn_change_with_trumpcard", PhotonTargets.All);
            
                // ドローカードを引いた状態にする
                photonView.RPC ("draw", PhotonTargets.All);
            
                // ドローカードを表示する
                photonView.RPC ("displaydrawcard", PhotonTargets.All);
           
                return; 
            }
            // 投資商品を選ぶ
            if (toshiselect_S.transform.localPosition == menuposi) {
                // The investment dialogs (product select, buy check and sell check) each take the
                // click when they are at menuposi, with priority in that order.
                photonView.RPC ("menu_update15", PhotonTargets.All);
                return;
            }
            // 投資する
            if (toshicheck_buy_S.transform.localPosition == menuposi) {
                photonView.RPC ("menu_update16", PhotonTargets.All);
                return;
            }
            // 売却する
            if (toshicheck_sell_S.transform.localPosition == menuposi) {
                photonView.RPC ("menu_update17", PhotonTargets.All);
                return;
            }

        
            // Only when no screen above has taken the click is it tested against scene objects.
            // The mouse position is turned into world space with the main camera, and
            // Physics2D.OverlapPoint returns a 2D collider at that point, or null when nothing is
            // there.
            Vector3 clickedPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            Collider2D cliked = Physics2D.OverlapPoint (clickedPoint);

            // If no collider was hit, the click does nothing more.
            if (cliked) {
                GameObject obj = cliked.transform.gameObject;
                // 投資した商品を選ぶ
                if (obj == suitselect_s) {
                
                    // The suit buttons suitselect_s, _h, _d and _c map to 1, 2, 3 and 4. That
                    // number goes to menu_update27 and, while investing, to menu_update18_3.
                    // STOCK_MODE then picks the mode RPC (BUYING, SALING or INVESTING; any other
                    // mode sends none). trade_update and menu_update18_4 always follow, in that
                    // order.
                    photonView.RPC ("menu_update27", PhotonTargets.All, 1);
                
                    if (STOCK_MODE == BUYING) {
                        photonView.RPC ("menu_update18_1", PhotonTargets.All);
                    } else if (STOCK_MODE == SALING) {
                        photonView.RPC ("menu_update18_2", PhotonTargets.All);
                    } else if (STOCK_MODE == INVESTING) {
                        photonView.RPC ("menu_update18_3", PhotonTargets.All, 1);
                        // investment_display is a local call, not an RPC, so it runs only on the
                        // clicking client.
                        investment_display ();
                    }
                    photonView.RPC ("trade_update", PhotonTargets.All);
                    photonView.RPC ("menu_update18_4", PhotonTargets.All);
                
                    return;
                
                } else if (obj == suitselect_h) {
                
                    photonView.RPC ("menu_update27", PhotonTargets.All, 2);
                
                    if (STOCK_MODE == BUYING) {
                        photonView.RPC ("menu_update18_1", PhotonTargets.All);
                    } else if (STOCK_MODE == SALING) {
                        photonView.RPC ("menu_update18_2", PhotonTargets.All);
                    } else if (STOCK_MODE == INVESTING) {
                        photonView.RPC ("menu_update18_3", PhotonTargets.All, 2);
                        investment_display ();
                    }
                    photonView.RPC ("trade_update", PhotonTargets.All);
                    photonView.RPC ("menu_update18_4", PhotonTargets.All);
                
                    return;
                
                } else if (obj == suitselect_d) {
                
                    photonView.RPC ("menu_update27", PhotonTargets.All, 3);
                
                    if (STOCK_MODE == BUYING) {
                        photonView.RPC ("menu_update18_1", PhotonTargets.All);
                    } else if (STOCK_MODE == SALING) {
                        photonView.RPC ("menu_update18_2", PhotonTargets.All);
                    } else if (STOCK_MODE == INVESTING) {
                        photonView.RPC ("menu_update18_3", PhotonTargets.All, 3);
                        investment_display ();
                    }
                    photonView.RPC ("trade_update", PhotonTargets.All);
                    photonView.RPC ("menu_update18_4", PhotonTargets.All);
                
                    return;
                
                } else if (obj == suitselect_c) {
                
                    photonView.RPC ("menu_update27", PhotonTargets.All, 4);
                
                    if (STOCK_MODE == BUYING) {
                        photonView.RPC ("menu_update18_1", PhotonTargets.All);
                    } else if (STOCK_MODE == SALING) {
                        photonView.RPC ("menu_update18_2", PhotonTargets.All);
                    } else if (STOCK_MODE == INVESTING) {
                        photonView.RPC ("menu_update18_3", PhotonTargets.All, 4);
                        investment_display ();
                    }
                    photonView.RPC ("trade_update", PhotonTargets.All);
                    photonView.RPC ("menu_update18_4", PhotonTargets.All);
                
                    return;
                
                }
            
            
                // Any clicked object other than a suit button is passed to the tarot controller
                // first. The card checks below still run afterwards on the same click.
                tarotcardcontrol.tarotcard (obj);
            
            
                // 世界情勢カード1を引いている状態
                if (obj == tarotcardcontrol.p1tc1 && TURN == PLAYER1 && tarotcardcontrol.p1tc [3] != -1 && tarotcardcontrol.drowtcard != -1) {
                    // Swapping in a drawn world situation card. This needs PLAYER1's turn, p1tc[3]
                    // filled (not -1) and a drawn tarot card (drowtcard not -1). Clicking slot 1
                    // to 4 then sends menu_update19 to 22. PLAYER2 works the same way with p2tc
                    // and menu_update23 to 26.
                    photonView.RPC ("menu_update19", PhotonTargets.All);
                    return;
                } else if (obj == tarotcardcontrol.p1tc2 && TURN == PLAYER1 && tarotcardcontrol.p1tc [3] != -1 && tarotcardcontrol.drowtcard != -1) {
                    photonView.RPC ("menu_update20", PhotonTargets.All);
                    return;
                } else if (obj == tarotcardcontrol.p1tc3 && TURN == PLAYER1 && tarotcardcontrol.p1tc [3] != -1 && tarotcardcontrol.drowtcard != -1) {
                    photonView.RPC ("menu_update21", PhotonTargets.All);
                    return;
                } else if (obj == tarotcardcontrol.p1tc4 && TURN == PLAYER1 && tarotcardcontrol.p1tc [3] != -1 && tarotcardcontrol.drowtcard != -1) {
                    photonView.RPC ("menu_update22", PhotonTargets.All);
                    return;
                }
            
                if (obj == tarotcardcontrol.p2tc1 && TURN == PLAYER2 && tarotcardcontrol.p2tc [3] != -1 && tarotcardcontrol.drowtcard != -1) {
                    photonView.RPC ("menu_update23", PhotonTargets.All);
                    return;
                } else if (obj == tarotcardcontrol.p2tc2 && TURN == PLAYER2 && tarotcardcontrol.p2tc [3] != -1 && tarotcardcontrol.drowtcard != -1) {
                    photonView.RPC ("menu_update24", PhotonTargets.All);
                    return;
                } else if (obj == tarotcardcontrol.p2tc3 && TURN == PLAYER2 && tarotcardcontrol.p2tc [3] != -1 && tarotcardcontrol.drowtcard != -1) {
                    photonView.RPC ("menu_update25", PhotonTargets.All);
                    return;
                } else if (obj == tarotcardcontrol.p2tc4 && TURN == PLAYER2 && tarotcardcontrol.p2tc [3] != -1 && tarotcardcontrol.drowtcard != -1) {
                    photonView.RPC ("menu_update26", PhotonTargets.All);
                    return;
                }
            
            
                // ドローカード、p1cか、p2cのカードをクリックしているか
                if (obj == p1c1 && TURN == PLAYER1) {
                
                    // In INVESTING mode, a hand card at its underscore position calls
                    // investment_cancel and one at its plain position calls investment; both are
                    // local calls that return. The cancel check comes first. A card at neither
                    // position falls through to the swap below. With a full hand and a held draw
                    // card, the click swaps: dc_update7 here (8 to 11 for p1c2 to p1c5, 12 to 16
                    // for p2c1 to p2c5), then dc_update3, then shiharaidrowMAX.
                    if (p1c1.transform.localPosition == _p1c1posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                    if (p1c1.transform.localPosition == p1c1posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                
                    if (p1c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update7", PhotonTargets.All);
                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        // shiharaidrowMAX goes to the master client only, so the other client gets
                        // no call from this send.
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        // This is the same oversupply and parity tail as in placement: under
                        // oversupply the player draws again and the turn step is skipped.
                        if (oversupplymode1 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os1", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
            
                // Unlike the branches above, these hand-card blocks have no return after a swap,
                // so control goes on to the later checks in this click.
                if (obj == p1c2 && TURN == PLAYER1) {
                
                    if (p1c2.transform.localPosition == _p1c2posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                    if (p1c2.transform.localPosition == p1c2posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                    if (p1c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update8", PhotonTargets.All);
                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode1 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os1", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
            
                if (obj == p1c3 && TURN == PLAYER1) {
                
                    if (p1c3.transform.localPosition == _p1c3posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                
                    if (p1c3.transform.localPosition == p1c3posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                    if (p1c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update9", PhotonTargets.All);
                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode1 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os1", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
            
                if (obj == p1c4 && TURN == PLAYER1) {
                
                    if (p1c4.transform.localPosition == _p1c4posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                    if (p1c4.transform.localPosition == p1c4posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                    if (p1c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update10", PhotonTargets.All);
                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode1 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os1", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
            
                if (obj == p1c5 && TURN == PLAYER1) {
                
                    if (p1c5.transform.localPosition == _p1c5posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                    if (p1c5.transform.localPosition == p1c5posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                    if (p1c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update11", PhotonTargets.All);
                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode1 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os1", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
            
                // PLAYER2's hand cards mirror PLAYER1's. They use the p2c positions, dc_update12
                // to 16, and the oversupplymode2 flag with dc_update_os2.
                if (obj == p2c1 && TURN == PLAYER2) {
                
                    if (p2c1.transform.localPosition == _p2c1posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                    if (p2c1.transform.localPosition == p2c1posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                
                    // p2c[4] not being -1 means the hand is full, the same condition that made the
                    // placement step above skip this click.
                    if (p2c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update12", PhotonTargets.All);
                    
                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode2 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os2", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
                if (obj == p2c2 && TURN == PLAYER2) {
                
                    if (p2c2.transform.localPosition == _p2c2posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                    if (p2c2.transform.localPosition == p2c2posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                    if (p2c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update13", PhotonTargets.All);
                    
                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode2 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os2", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
            
                if (obj == p2c3 && TURN == PLAYER2) {
                
                    if (p2c3.transform.localPosition == _p2c3posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                    if (p2c3.transform.localPosition == p2c3posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                    if (p2c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update14", PhotonTargets.All);
                    
                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode2 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os2", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
                if (obj == p2c4 && TURN == PLAYER2) {
                
                    if (p2c4.transform.localPosition == _p2c4posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                    if (p2c4.transform.localPosition == p2c4posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                    if (p2c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update15", PhotonTargets.All);


                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode2 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os2", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                            
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
            
                if (obj == p2c5 && TURN == PLAYER2) {
                
                    if (p2c5.transform.localPosition == _p2c5posi && STOCK_MODE == INVESTING) {
                        investment_cancel (obj);
                        return;
                    }
                
                    if (p2c5.transform.localPosition == p2c5posi && STOCK_MODE == INVESTING) {
                        investment (obj);
                        return;
                    }
                
                    if (p2c [4] != -1 && drawcard1 != -1) {
                        photonView.RPC ("dc_update16", PhotonTargets.All);


                        // RPC DC_UPDATE3()
                        photonView.RPC ("dc_update3", PhotonTargets.All);
                        photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                    
                        if (oversupplymode2 == 1 && oversupply_end == 0) {
                            photonView.RPC ("dc_update_os2", PhotonTargets.All);
                        
                            // RPC DRAW()
                            photonView.RPC ("draw", PhotonTargets.All);
                        
                            // RPC DISPLAYDRAWCARD()
                            photonView.RPC ("displaydrawcard", PhotonTargets.All);
                        
                            return;
                        }
                    
                        // RPC DC_UPDATE2()
                        if (now_turn % 2 != 0) {
                            tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                        
                        } else {
                            photonView.RPC ("dc_update2", PhotonTargets.All);
                        }
                    }
                }
            
            
                // Clicking the draw card itself discards it when the current player's hand is
                // full, judged by the last slot of p1c or p2c. It sends dc_update6 instead of a
                // slot-specific swap, then the same dc_update3, shiharaidrowMAX and oversupply or
                // parity steps as a swap. While p1c[4] or p2c[4] is still -1, the placement step
                // above has already taken the click, so it never gets here.
                if (obj == dc && drawcard1 != -1) {
                
                    if (TURN == PLAYER1 && drawcard1 != -1 && p1c [p1c.Length - 1] != -1) {
                    
                    
                        if (drawcard1 != -1) {
                            photonView.RPC ("dc_update6", PhotonTargets.All);
                            photonView.RPC ("dc_update3", PhotonTargets.All);
                            photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                        
                            if (oversupplymode1 == 1 && oversupply_end == 0) {
                                photonView.RPC ("dc_update_os1", PhotonTargets.All);
                            
                                // RPC DRAW()
                                photonView.RPC ("draw", PhotonTargets.All);
                            
                                // RPC DISPLAYDRAWCARD()
                                photonView.RPC ("displaydrawcard", PhotonTargets.All);
                            
                                return;
                            }
                        
                            // RPC DC_UPDATE2()
                            if (now_turn % 2 != 0) {
                                tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                            
                            } else {
                                photonView.RPC ("dc_update2", PhotonTargets.All);
                            }
                        }
                    
                    
                    } else if (TURN == PLAYER2 && drawcard1 != -1 && p2c [p2c.Length - 1] != -1) {
                    
                    
                        // PLAYER2 discard: the same steps as PLAYER1, using p2c and the
                        // oversupplymode2 flag with dc_update_os2.
                        if (drawcard1 != -1) {
                            photonView.RPC ("dc_update6", PhotonTargets.All);
                            photonView.RPC ("dc_update3", PhotonTargets.All);
                            photonView.RPC ("shiharaidrowMAX", PhotonTargets.MasterClient);
                        
                            if (oversupplymode2 == 1 && oversupply_end == 0) {
                                photonView.RPC ("dc_update_os2", PhotonTargets.All);
                            
                                // RPC DRAW()
                                photonView.RPC ("draw", PhotonTargets.All);
                            
                                // RPC DISPLAYDRAWCARD()
                                photonView.RPC ("displaydrawcard", PhotonTargets.All);
                            
                                return;
                            }
                        
                            // RPC DC_UPDATE2()
                            if (now_turn % 2 != 0) {
                                tarotcardcontrol.photonView.RPC ("tarotcarddrow", PhotonTargets.All);
                            
                            } else {
                                photonView.RPC ("dc_update2", PhotonTargets.All);
                            }
                        }
                        
                    }
                }
            
            }
        }
	
	}

}
