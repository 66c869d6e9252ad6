/*
 * Plays the second player's turns for the computer in a card and stock game built on Unity. Each
 * call to cpu1 checks which UI panel sits at one of the marker positions, takes one step of the
 * turn and moves panels so that the next call picks up the following step. A step can be drawing a
 * card, playing a tarot card, trading or investing stock, or moving through the kessan screens.
 * Panels are shown by moving them onto menuposi, menuposi2, menuposi3 or kessanposi and hidden by
 * moving them to drowturnposi. The real work is done by the CardControl, TarotCardControl and
 * NaturalPhenomenon components fetched in Start, and this class chooses among their calls, often
 * with Random.Range. The fields usetc, usetcn and realizationtime carry a tarot card from its
 * choice in tcuse_AI, across later calls, to the branch that pays for it and removes it.
 */
using UnityEngine;

/// <summary>
/// Keeps only the scratch and bookkeeping fields declared at the end. Hands, cash, stock holdings,
/// prices and panels all live on the three components it looks up, so those must be set up before
/// cpu1 runs.
/// </summary>
public class CPU1 : MonoBehaviour {

	/// <summary>
	/// Resolves the three collaborators once. CardControl comes from the cardset object assigned in
	/// the Inspector, and TarotCardControl and NaturalPhenomenon come from this same GameObject.
	/// Every other method dereferences them without null checks, so cpu1 must not be called before
	/// Start has run, and both components must be attached to this object.
	/// </summary>
	void Start () {
		cc = cardset.GetComponent<CardControl> ();
		tc = GetComponent<TarotCardControl> ();
        np = GetComponent<NaturalPhenomenon>();
	}

    /// <summary>
    /// Performs one step of the computer player's turn and returns. The else-if chain is ordered,
    /// so when several panels sit on markers at once only the first match acts. A panel moved away
    /// in one call lets a later branch fire on the next call. Moving a panel to a marker is
    /// therefore how one step hands control to the next.
    /// </summary>
    public void cpu1() {
        // Returns without effect on any turn other than PLAYER2.
        if (cc.TURN == cc.PLAYER2)
        {
            // exchangemode 2 is tested before any panel, so a finished EXCHANGE is settled ahead
            // of every other step. It opens the stock trading menu, clears the mode and removes
            // the used tarot card.
            if (tc.exchangemode == 2)
            {
                cc.stocks_trade_menu();
                tc.exchangemode = 0;
                // Both turn branches remove the same slot, usetcn. TURN is read again after
                // stocks_trade_menu, and the removal is skipped only if it then matches neither
                // player.
                if (cc.TURN == cc.PLAYER1)
                {
                    tc.destroytc(usetcn);
                }
                else if (cc.TURN == cc.PLAYER2)
                {
                    tc.destroytc(usetcn);
                }
            }
            else
            {

                // Choosing who starts is left entirely to senkouselect.
                if (cc.turnselect.transform.localPosition == menuposi)
                {
                    cc.senkouselect();
                } 
                else if (cc.turn_display.transform.localPosition == menuposi)
                {
                    // turn_display is moved away before drawing so this branch cannot fire again.
                    // The draw then brings up one of the drowturn panels, which the branches below
                    // handle.
                    cc.turn_display.transform.localPosition = drowturnposi;
                    cc.draw();
                    cc.displaydrawcard();
                }
                else if (cc.drowturn.transform.localPosition == menuposi)
                {
                    // IMPORT takes two rounds. sevenmode 2, set in tcuse_AI, places one card and
                    // calls seven_do again. sevenmode 3 then places the next card and settles the
                    // tarot card: cost paid, card removed, usetc cleared and trade menu opened.
                    if (usetc == tc.IMPORT)
                    {
                        if (tc.sevenmode == 2)
                        {
                            drowdonotMAX(cc.drawcard2);
                            cc.seven_do();
                            tc.sevenmode = 3;
                        }
                        else if (tc.sevenmode == 3)
                        {
                            drowdonotMAX(cc.drawcard2);
                            tc.sevenmode = 0;
                            // The import cost is charged only here, after both rounds, not when
                            // tcuse_AI chose the card.
                            cc.P2_cash -= tc.import_cost;
                            tc.destroytc(usetcn);
                            usetc = -1;
                            cc.stocks_trade_menu();
                        }
                    }
                    else if (usetc == tc.SEVEN)
                    {
                        drowdonotMAX(cc.drawcard2);
                        tc.sevenmode = 0;
                        cc.P2_cash -= tc.seven_cost;
                        tc.destroytc(usetcn);
                        usetc = -1;
                        cc.stocks_trade_menu();
                    }
                    else
                    {
                        // Ordinary draw with no tarot card in play. drawcard1 is the card placed.
                        drowdonotMAX(cc.drawcard1);
                    }
                }
                else if (cc.drowturn_MAX.transform.localPosition == menuposi && cc.p2c[4] != -1 && (cc.drawcard1 != -1 || cc.drawcard2 != -1))
                {
                    if (usetc == tc.IMPORT)
                    {
                        if (tc.sevenmode == 2)
                        {
                            drowMAX(cc.drawcard2);
                            cc.seven_do();
                            tc.sevenmode = 3;
                        }
                        else if (tc.sevenmode == 3)
                        {
                            drowMAX(cc.drawcard2);
                            tc.sevenmode = 0;
                            cc.P2_cash -= tc.import_cost;
                            tc.destroytc(usetcn);
                            usetc = -1;
                            cc.stocks_trade_menu();
                        }
                    }
                    else if (usetc == tc.SEVEN)
                    {
                        drowMAX(cc.drawcard2);
                        tc.sevenmode = 0;
                        cc.P2_cash -= tc.seven_cost;
                        tc.destroytc(usetcn);
                        usetc = -1;
                        cc.stocks_trade_menu();
                    }
                    else
                    {
                        drowMAX(cc.drawcard1);
                    }
                }
                else if (tc.tarotdrowturn.transform.localPosition == menuposi2)
                {
                    if (tc.drowtcard != -1)
                    {
                        for (int a = 0; a < tc.p2tc.Length; a++)
                        {
                            if (tc.p2tc[a] == -1)
                            {
                                tc.p2tc[a] = tc.drowtcard;
                                tc.drowtcard = -1;
                                StartCoroutine(tc.movetodrowtc());
                                tc.tarotdrowturn.transform.localPosition = cc.drowturnposi;
                                tc.tarotcarduse.transform.localPosition = menuposi;
                                // break keeps the drawn card from filling more than one empty
                                // slot.
                                break;
                            }
                        }
                    }
                }
                else if (tc.tarotdrowturn_MAX.transform.localPosition == menuposi2 && tc.p2tc[3] != -1 && tc.drowtcard != -1)
                {
                    // Random.Range with int arguments excludes its upper bound, so R is 1 to 5,
                    // each with chance 1/5. Values 1 to 4 overwrite slot R-1 with the drawn card
                    // and animate that slot's object. Every case opens the tarot use panel.
                    R = Random.Range(1, 5 + 1);
                    if (R == 1)
                    {
                        tc.tarotcarduse.transform.localPosition = menuposi;
                        tc.p2tc[0] = tc.drowtcard;
                        tc.drowtcard = -1;
                        StartCoroutine(tc.movetodrowtcMAX(tc.p2tc1));
                        tc.tarotdrowturn_MAX.transform.localPosition = drowturnposi;
                    }
                    else if (R == 2)
                    {
                        tc.tarotcarduse.transform.localPosition = menuposi;
                        tc.p2tc[1] = tc.drowtcard;
                        tc.drowtcard = -1;
                        StartCoroutine(tc.movetodrowtcMAX(tc.p2tc2));
                        tc.tarotdrowturn_MAX.transform.localPosition = drowturnposi;
                    }
                    else if (R == 3)
                    {
                        tc.tarotcarduse.transform.localPosition = menuposi;
                        tc.p2tc[2] = tc.drowtcard;
                        tc.drowtcard = -1;
                        StartCoroutine(tc.movetodrowtcMAX(tc.p2tc3));
                        tc.tarotdrowturn_MAX.transform.localPosition = drowturnposi;
                    }
                    else if (R == 4)
                    {
                        tc.tarotcarduse.transform.localPosition = menuposi;
                        tc.p2tc[3] = tc.drowtcard;
                        tc.drowtcard = -1;
                        StartCoroutine(tc.movetodrowtcMAX(tc.p2tc4));
                        tc.tarotdrowturn_MAX.transform.localPosition = drowturnposi;
                    }
                    else if (R == 5)
                    {
                        // R 5 leaves the tarot hand unchanged, and the drawn card is moved away
                        // through dtc.
                        tc.drowtcard = -1;
                        StartCoroutine(tc.movetodrowtcMAX(tc.dtc));
                        tc.tarotdrowturn_MAX.transform.localPosition = drowturnposi;
                        tc.tarotcarduse.transform.localPosition = menuposi;
                    }
                }
                else if (tc.tarotcarduse.transform.localPosition == menuposi)
                {
                    // tcuse_AI either starts a tarot card or calls tarotcard_donotuse.
                    tcuse_AI();
                }
                else if (tc.target_select.transform.localPosition == menuposi)
                {
                    // EXCHANGE targets this player's own hand only when player one's first slot
                    // p1c[0] is empty, and otherwise targets player one. Every other card targets
                    // player one.
                    if (usetc == tc.EXCHANGE)
                    {
                        if (cc.p1c[0] == -1)
                        {
                            tc.target_Player2_cpu(usetcn);
                        }
                        else if (cc.p2c[0] == -1)
                        {
                            tc.target_Player1_cpu(usetcn);
                        }
                        else
                        {
                            tc.target_Player1_cpu(usetcn);
                        }
                    }
                    else
                    {
                        tc.target_Player1_cpu(usetcn);
                    }
                }
                else if (usetc == tc.REALIZATION && tc.swapmode == 3 && realizationtime == 0) {
                    R = Random.Range(0, 0 + 4);
                    while (tc.p1tc[R] == -1)
                    {
                        R = Random.Range(0, 0 + 4);
                    }
                    // realizationtime 1 stops this stage from running again and unlocks the second
                    // stage.
                    realizationtime = 1;
                    if (R == 0)
                    {
                        tc.realization_do(tc.p1tc1);
                    }
                    else if (R == 1)
                    {
                        tc.realization_do(tc.p1tc2);
                    }
                    else if (R == 2)
                    {
                        tc.realization_do(tc.p1tc3);
                    }
                    else if (R == 3)
                    {
                        tc.realization_do(tc.p1tc4);
                    }
                }
                else if (usetc == tc.REALIZATION && (tc.swapmode == 4 || tc.swapmode == 5) && realizationtime == 1)
                {
                    cc.P2_cash -= tc.realization_cost;
                    tc.realization2();
                    tc.swapmode = 0;
                    tc.destroytc(usetcn);
                    usetc = -1;
                    tc.taroteffect.transform.localPosition = cc.drowturnposi;
                    cc.stocks_trade_menu();
                    // Back to 0 so the next REALIZATION starts again at the first stage.
                    realizationtime = 0;
                }
                else if (usetc == tc.EXCHANGE)
                {
                    cpu_exchange();
                }
                else if (tc.taroteffect.transform.localPosition == menuposi)
                {
                    // The effect panel for SALARY, SALE, SURGE or RENEWAL is up, and tcused_AI
                    // pays for the card and removes it.
                    tcused_AI();
                }
                else if (cc.minus_cash.transform.localPosition == menuposi)
                {
                    // trading_AI_minus may place the saling panel at menuposi3. The saling branch
                    // below then confirms that sale on a later call.
                    trading_AI_minus();
                    // Hidden after the call so this branch runs once per showing.
                    cc.minus_cash.transform.localPosition = drowturnposi;
                }
                else if (cc.tradingcheck.transform.localPosition == menuposi)
                {
                    // trading_AI chooses to buy, sell or decline. A chosen buy or sell is
                    // confirmed by the buying or saling branch on the next call.
                    trading_AI();
                    cc.tradingcheck.transform.localPosition = drowturnposi;
                }
                else if (cc.buying.transform.localPosition == menuposi3)
                {
                    // Confirms the buy prepared by trading_AI. Moving the panel away afterwards
                    // stops the confirmation from repeating.
                    cc.trade_decide();
                    cc.buying.transform.localPosition = drowturnposi;
                }
                else if (cc.saling.transform.localPosition == menuposi3)
                {
                    // Confirms a sale prepared by either trading method, then moves the panel
                    // away.
                    cc.trade_decide();
                    cc.saling.transform.localPosition = drowturnposi;
                }
                else if (cc.toshicheck.transform.localPosition == menuposi)
                {
                    // R is 1 to 9, so the computer declines investing outright with chance 1/9 and
                    // otherwise lets investment_AI choose.
                    R = Random.Range(1, 9 + 1);
                    if (R == 1)
                    {
                        cc.inventment_menu_no();
                    }
                    else
                    {
                        investment_AI(R);
                    }
                }
                else if (cc.investing.transform.localPosition == menuposi3)
                {
                    // investing was placed at menuposi3 by one of the investment_ methods, and
                    // this confirms it.
                    cc.investment_decide();
                }
                else if (cc.kessan_display.transform.localPosition == kessanposi)
                {
                    cc.kessan_display.transform.localPosition = drowturnposi;
                    np.NP_forecast_S.transform.localPosition = drowturnposi;
                    np.NP_event_S.transform.localPosition = drowturnposi;
                    cc.kessantruesyori();
                    cc.turn_display.transform.localPosition = menuposi;
                }
                else if (np.NP_forecast_S.transform.localPosition == menuposi2 || np.NP_event_S.transform.localPosition == menuposi2)
                {
                    np.NP_forecast_S.transform.localPosition = drowturnposi;
                    np.NP_event_S.transform.localPosition = drowturnposi;
                    cc.turndisplay();
                }
                else if (cc.kessan_S.transform.localPosition == menuposi)
                {
                    // Start of kessan: after kessandisplay, kessan_display goes to menuposi3 so
                    // the branch below runs on the next call.
                    cc.kessandisplay();
                    cc.kessan_display.transform.localPosition = menuposi3;
                    cc.kessan_S.transform.localPosition = drowturnposi;
                }
                else if (cc.kessan_display.transform.localPosition == menuposi3)
                {
                    // kessan_display moves to kessanposi first, so unless a path below moves it
                    // on, the next call reaches the last kessan step above.
                    cc.kessan_display.transform.localPosition = kessanposi;
                    // npcheck 0 asks NP_forecast for the current SEASON. If that sets npcheck to
                    // 2, the kessan finishes at once and npcheck goes back to 0. A nonzero npcheck
                    // with npturncount 4 runs NP_event instead. Every other case finishes the
                    // kessan here.
                    if (np.npcheck == 0)
                    {
                        np.NP_forecast(cc.SEASON);
                        if (np.npcheck == 2)
                        {
                            cc.kessantruesyori();
                            cc.turn_display.transform.localPosition = menuposi;
                            cc.kessan_display.transform.localPosition = drowturnposi;
                            np.npcheck = 0;
                        }
                    }
                    else if(np.npcheck > 0 && np.npturncount == 4)
                    {
                        np.NP_event();
                    }
                    else
                    {
                        cc.kessantruesyori();
                        cc.turn_display.transform.localPosition = menuposi;
                        cc.kessan_display.transform.localPosition = drowturnposi;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Puts drawcard into the first empty hand slot (-1 marks empty) and derives the slot's rank
    /// and suit from Icard. The rank is 1 plus the value mod 13, and the suit is the value divided
    /// by 13. An Icard value of 27 gives rank 2 and suit 2. A drawcard of -1, or a hand with no
    /// empty slot, changes nothing. Both pending draws are cleared, not only the one placed.
    /// </summary>
    private void drowdonotMAX(int drawcard)
    {
        if (drawcard != -1)
        {
            for (int a = 0; a < cc.p2c.Length; a++)
            {
                if (cc.p2c[a] == -1)
                {
                    cc.p2c[a] = drawcard;
                    cc.p2cn[a] = 1 + (cc.Icard[cc.p2c[a]] % 13);
                    cc.p2cs[a] = cc.Icard[cc.p2c[a]] / 13;
                    cc.drawcard1 = -1;
                    cc.drawcard2 = -1;
                    StartCoroutine(cc.movetodrow());
                    cc.drowturn.transform.localPosition = drowturnposi;
                    // Oversupply grants one extra draw. oscount2 counts it, and oversupply_end 1
                    // blocks a second extra draw while it stays set.
                    if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
                    {
                        cc.oscount2++;
                        cc.draw();
                        cc.oversupply_end = 1;
                        cc.displaydrawcard();
                    }
                    else {
                        // Without oversupply, and only when no tarot card is in use, odd turns
                        // draw a tarot card and even turns go straight to the tarot use panel.
                        // While IMPORT or SEVEN is in use neither happens, and the calling branch
                        // in cpu1 settles the card.
                        if (cc.now_turn % 2 != 0 && usetc == -1)
                        {
                            tc.tarotcarddrow();
                        }
                        else if (usetc == -1)
                        {
                            tc.tarotcarduse.transform.localPosition = menuposi;
                        }
                    }
                    // Stops at the first empty slot so the card is placed only once.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Hand full: a is 0 to 9. With chance 9/10 max_discard replaces the lowest card, and with
    /// chance 1/10 Rdiscard replaces a random one.
    /// </summary>
    private void drowMAX(int drawcard)
    {
        int a = Random.Range(0,0+10);
        if (a <= 8)
        {
            max_discard(drawcard);
        }
        else
        {
            Rdiscard(drawcard);
        }
    }

    /// <summary>
    /// Picks the slot to replace and hands it to allsuit. The threshold starts at the drawn card's
    /// rank, and a slot takes over only when its rank is strictly lower. The result is the
    /// lowest-ranked card, the earliest one on ties. If no card ranks strictly below the drawn one,
    /// the result is 5, which discards the drawn card. Example: a drawn Icard of 22 has rank 10.
    /// With hand ranks 3, 12, 2, 7 and 5, slot 0 lowers a to 3, slot 2 lowers it to 2, and b ends
    /// at 2.
    /// </summary>
    private void max_discard(int drawcard)
    {
        int a = 0;
        // 5 stands for keeping the hand and discarding the drawn card.
        int b = 5;
        a = 1 + (cc.Icard[drawcard] % 13);
        for (int p = 0; p < cc.p2c.Length; p++)
        {
            if (cc.p2cn[p] < a)
            {
                a = cc.p2cn[p];
                b = p;
            }
        }
        allsuit(b, drawcard);
    }

    /// <summary>
    /// Applies a replacement choice R for a full hand. R 0 to 4 overwrites that slot with drawcard,
    /// recomputes its rank and suit as drowdonotMAX does and animates the matching p2c object. R 5
    /// discards drawcard through dc. Every valid R clears both pending draws, hides drowturn_MAX
    /// and calls shiharaidrowMAX, then runs the same oversupply or tarot follow-up as drowdonotMAX.
    /// Any other R does nothing, and the draw stays pending.
    /// </summary>
    private void allsuit(int R,int drawcard)
    {
        if(R == 0)
        {
            cc.p2c[0] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[0] = 1 + (cc.Icard[cc.p2c[0]] % 13);
            cc.p2cs[0] = cc.Icard[cc.p2c[0]] / 13;
            // p2c1 to p2c5 are the objects for slots 0 to 4, so the object passed here must match
            // the index written above.
            StartCoroutine(cc.movetodrowMAX(cc.p2c1));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            // shiharaidrowMAX runs for every choice, including a plain discard.
            cc.shiharaidrowMAX();
            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if(R == 1)
        {
            cc.p2c[1] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[1] = 1 + (cc.Icard[cc.p2c[1]] % 13);
            cc.p2cs[1] = cc.Icard[cc.p2c[1]] / 13;
            StartCoroutine(cc.movetodrowMAX(cc.p2c2));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();
            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 2)
        {
            cc.p2c[2] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[2] = 1 + (cc.Icard[cc.p2c[2]] % 13);
            cc.p2cs[2] = cc.Icard[cc.p2c[2]] / 13;
            StartCoroutine(cc.movetodrowMAX(cc.p2c3));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();

            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 3)
        {
            cc.p2c[3] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[3] = 1 + (cc.Icard[cc.p2c[3]] % 13);
            cc.p2cs[3] = cc.Icard[cc.p2c[3]] / 13;
            StartCoroutine(cc.movetodrowMAX(cc.p2c4));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();

            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 4)
        {
            cc.p2c[4] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[4] = 1 + (cc.Icard[cc.p2c[4]] % 13);
            cc.p2cs[4] = cc.Icard[cc.p2c[4]] / 13;
            StartCoroutine(cc.movetodrowMAX(cc.p2c5));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();
            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 5)
        {
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            // The hand is untouched, and only the drawn card is moved away, through dc.
            StartCoroutine(cc.movetodrowMAX(cc.dc));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();
            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
    }

    /// <summary>
    /// Random counterpart of max_discard. R is 0 to 5, each with chance 1/6, so one time in six the
    /// drawn card itself is dropped, and otherwise a random slot is replaced whatever its rank. The
    /// branches repeat allsuit's body, so any change to one must be copied to the other.
    /// </summary>
    private void Rdiscard(int drawcard)
    {
        R = Random.Range(0,0+6);
        if (R == 0)
        {
            cc.p2c[0] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[0] = 1 + (cc.Icard[cc.p2c[0]] % 13);
            cc.p2cs[0] = cc.Icard[cc.p2c[0]] / 13;
            // Same slot-to-object pairing as allsuit: index 0 goes with p2c1.
            StartCoroutine(cc.movetodrowMAX(cc.p2c1));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();

            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 1)
        {
            cc.p2c[1] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[1] = 1 + (cc.Icard[cc.p2c[1]] % 13);
            cc.p2cs[1] = cc.Icard[cc.p2c[1]] / 13;
            StartCoroutine(cc.movetodrowMAX(cc.p2c2));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();

            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 2)
        {
            cc.p2c[2] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[2] = 1 + (cc.Icard[cc.p2c[2]] % 13);
            cc.p2cs[2] = cc.Icard[cc.p2c[2]] / 13;
            StartCoroutine(cc.movetodrowMAX(cc.p2c3));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();

            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 3)
        {
            cc.p2c[3] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[3] = 1 + (cc.Icard[cc.p2c[3]] % 13);
            cc.p2cs[3] = cc.Icard[cc.p2c[3]] / 13;
            StartCoroutine(cc.movetodrowMAX(cc.p2c4));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();

            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 4)
        {
            cc.p2c[4] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[4] = 1 + (cc.Icard[cc.p2c[4]] % 13);
            cc.p2cs[4] = cc.Icard[cc.p2c[4]] / 13;
            StartCoroutine(cc.movetodrowMAX(cc.p2c5));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();

            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
        else if (R == 5)
        {
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            // Same discard path as allsuit's R 5.
            StartCoroutine(cc.movetodrowMAX(cc.dc));
            cc.drowturn_MAX.transform.localPosition = drowturnposi;
            cc.shiharaidrowMAX();
            if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
            {
                cc.oscount2 += 1;
                cc.draw();
                cc.oversupply_end = 1;
                cc.displaydrawcard();
            }
            else
            {
                if (cc.now_turn % 2 != 0 && usetc == -1)
                {
                    tc.tarotcarddrow();
                }
                else if (usetc == -1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
        }
    }

    /// <summary>
    /// Steps trade_plus once per share and serves both buying and selling, because the caller sets
    /// STOCK_MODE and SUIT first. A count of zero or less makes no call.
    /// </summary>
    private void buying(int maisu)
    {
        for(int a = 0;a < maisu; a++)
        {
            cc.trade_plus();
        }
    }
    /// <summary>
    /// Chooses stock to sell when the minus_cash panel is up. With no shares of any kind it
    /// declines. If npcheck matches one of the NaturalPhenomenon pairs, that pair's suit is sold
    /// first: mosyo sells h (SUIT 2), taihu sells d (3), nadare sells c (4) and kozui sells s (1).
    /// It sells ten shares, or all held if fewer. If that suit holds nothing, it falls through and
    /// picks a suit by holding value.
    /// </summary>
    private void trading_AI_minus()
    {
        if (cc.P2_s_stock == 0 && cc.P2_h_stock == 0 && cc.P2_d_stock == 0 && cc.P2_c_stock == 0) {
            cc.stocks_trade_menu_no();
            return;
        }
        if (np.npcheck == np.mosyo1 || np.npcheck == np.mosyo2)
        {
            if (cc.P2_h_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 2;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if(cc.P2_h_stock > 0)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 2;
                cc.saling.transform.localPosition = menuposi3;
                buying(cc.P2_h_stock);
                return;
            }
        }
        else if (np.npcheck == np.taihu1 || np.npcheck == np.taihu2)
        {
            if (cc.P2_d_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 3;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if(cc.P2_d_stock > 0)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 3;
                cc.saling.transform.localPosition = menuposi3;
                buying(cc.P2_d_stock);
                return;
            }
        }
        else if (np.npcheck == np.nadare1 || np.npcheck == np.nadare2)
        {
            if (cc.P2_c_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 4;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if(cc.P2_c_stock > 0)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 4;
                cc.saling.transform.localPosition = menuposi3;
                buying(cc.P2_c_stock);
                return;
            }
        }
        else if (np.npcheck == np.kozui1 || np.npcheck == np.kozui2)
        {
            if (cc.P2_s_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 1;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if(cc.P2_s_stock > 0)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 1;
                cc.saling.transform.localPosition = menuposi3;
                buying(cc.P2_s_stock);
                return;
            }
        }
        // Suit choice by holding value, which is shares times price. Each test compares a suit
        // only with the one just before it, and the last true test wins. With values s 40, h 60, d
        // 70 and c 20, h beats s so a is 2, d beats h so a is 3, and c does not beat d, so a stays
        // at 3.
        int a = 1;
        if (cc.P2_h_stock * cc.h_stock_value > cc.P2_s_stock * cc.s_stock_value)
        {
            a = 2;
        }
        if (cc.P2_d_stock * cc.d_stock_value > cc.P2_h_stock * cc.h_stock_value)
        {
            a = 3;
        }
        if (cc.P2_c_stock * cc.c_stock_value > cc.P2_d_stock * cc.d_stock_value)
        {
            a = 4;
        }
        if (cc.P2_s_stock == 0 && cc.P2_h_stock == 0 && cc.P2_d_stock == 0 && cc.P2_c_stock == 0)
        {
            cc.STOCK_MODE = cc.SALING;
            cc.SUIT = 1;
            cc.saling.transform.localPosition = menuposi3;
            cc.trade_update();
        }
        else
        {
            // Lot size is the smallest of 1, 3, 5 or 9 shares for which half the price (integer
            // division first, then times the lot) reaches 50 minus P2_cash and enough shares are
            // held. Failing that, it sells 10 if held, otherwise everything held. Example: s price
            // 30 and P2_cash -20 give a gap of 70. 15 and 45 fall short and 75 covers it, so 5
            // shares are sold if at least 5 are held. When P2_cash is 50 or more the gap is zero
            // or less, and one share is sold.
            switch (a)
            {
                case 1:
                    if (cc.s_stock_value / 2 >= 50 - cc.P2_cash && cc.P2_s_stock >= 1)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 1;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(1);
                    }
                    else if (cc.s_stock_value / 2 * 3 >= 50 - cc.P2_cash && cc.P2_s_stock >= 3)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 1;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(3);
                    }
                    else if (cc.s_stock_value / 2 * 5 >= 50 - cc.P2_cash && cc.P2_s_stock >= 5)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 1;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(5);
                    }
                    else if (cc.s_stock_value / 2 * 9 >= 50 - cc.P2_cash && cc.P2_s_stock >= 9)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 1;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(9);
                    }
                    else if (cc.P2_s_stock >= 10)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 1;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(10);
                    }
                    else
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 1;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(cc.P2_s_stock);
                    }
                    break;
                case 2:
                    if (cc.h_stock_value / 2 >= 50 - cc.P2_cash && cc.P2_h_stock >= 1)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 2;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(1);
                    }
                    else if (cc.h_stock_value / 2 * 3 >= 50 - cc.P2_cash && cc.P2_h_stock >= 3)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 2;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(3);
                    }
                    else if (cc.h_stock_value / 2 * 5 >= 50 - cc.P2_cash && cc.P2_h_stock >= 5)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 2;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(5);
                    }
                    else if (cc.h_stock_value / 2 * 9 >= 50 - cc.P2_cash && cc.P2_h_stock >= 9)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 2;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(9);
                    }
                    else if (cc.P2_h_stock >= 10)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 2;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(10);
                    }
                    else
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 2;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(cc.P2_h_stock);
                    }
                    break;
                case 3:
                    if (cc.d_stock_value / 2 >= 50 - cc.P2_cash && cc.P2_d_stock >= 1)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 3;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(1);
                    }
                    else if (cc.d_stock_value / 2 * 3 >= 50 - cc.P2_cash && cc.P2_d_stock >= 3)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 3;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(3);
                    }
                    else if (cc.d_stock_value / 2 * 5 >= 50 - cc.P2_cash && cc.P2_d_stock >= 5)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 3;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(5);
                    }
                    else if (cc.d_stock_value / 2 * 9 >= 50 - cc.P2_cash && cc.P2_d_stock >= 9)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 3;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(9);
                    }
                    else if (cc.P2_d_stock >= 10)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 3;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(10);
                    }
                    else
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 3;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(cc.P2_d_stock);
                    }
                    break;
                case 4:
                    if (cc.c_stock_value / 2 >= 50 - cc.P2_cash && cc.P2_c_stock >= 1)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 4;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(1);
                    }
                    else if (cc.c_stock_value / 2 * 3 >= 50 - cc.P2_cash && cc.P2_c_stock >= 3)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 4;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(3);
                    }
                    else if (cc.c_stock_value / 2 * 5 >= 50 - cc.P2_cash && cc.P2_c_stock >= 5)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 4;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(5);
                    }
                    else if (cc.c_stock_value / 2 * 9 >= 50 - cc.P2_cash && cc.P2_c_stock >= 9)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 4;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(9);
                    }
                    else if (cc.P2_c_stock >= 10)
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 4;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(10);
                    }
                    else
                    {
                        cc.STOCK_MODE = cc.SALING;
                        cc.SUIT = 4;
                        cc.saling.transform.localPosition = menuposi3;
                        buying(cc.P2_c_stock);
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Decides a normal trade. A matching npcheck pair first sells its suit, with the same suit
    /// mapping as trading_AI_minus, in lots of 10, 5 or 3; with fewer than 3 shares it falls
    /// through. Otherwise it buys the suit whose cards in hand have the highest rank total. It
    /// keeps 100 cash in reserve and declines when even one share would break that reserve.
    /// </summary>
    private void trading_AI()
    {
        if (np.npcheck == np.mosyo1 || np.npcheck == np.mosyo2)
        {
            if (cc.P2_h_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 2;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if (cc.P2_h_stock >= 5)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 2;
                cc.saling.transform.localPosition = menuposi3;
                buying(5);
                return;
            }
            else if (cc.P2_h_stock >= 3)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 2;
                cc.saling.transform.localPosition = menuposi3;
                buying(3);
                return;
            }
        }
        else if (np.npcheck == np.taihu1 || np.npcheck == np.taihu2)
        {
            if (cc.P2_d_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 3;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if (cc.P2_d_stock >= 5)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 3;
                cc.saling.transform.localPosition = menuposi3;
                buying(5);
                return;
            }
            else if (cc.P2_d_stock >= 3)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 3;
                cc.saling.transform.localPosition = menuposi3;
                buying(3);
                return;
            }
        }
        if (np.npcheck == np.nadare1 || np.npcheck == np.nadare2)
        {
            if (cc.P2_c_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 4;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if (cc.P2_c_stock >= 5)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 4;
                cc.saling.transform.localPosition = menuposi3;
                buying(5);
                return;
            }
            else if (cc.P2_c_stock >= 3)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 4;
                cc.saling.transform.localPosition = menuposi3;
                buying(3);
                return;
            }
        }
        if (np.npcheck == np.kozui1 || np.npcheck == np.kozui2)
        {
            if (cc.P2_s_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 1;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if (cc.P2_s_stock >= 5)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 1;
                cc.saling.transform.localPosition = menuposi3;
                buying(5);
                return;
            }
            else if (cc.P2_s_stock >= 3)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 1;
                cc.saling.transform.localPosition = menuposi3;
                buying(3);
                return;
            }
        }
        // Rank totals for each suit code 0 to 3 in the hand. Suit code k is bought below as SUIT
        // k+1.
        int[] a = new int[4];
        a[0] = 0;
        a[1] = 0;
        a[2] = 0;
        a[3] = 0;
        for(int h = 0; h < cc.p2cs.Length; h++)
        {
            if(cc.p2cs[h] == 0)
            {
                a[0] += cc.p2cn[h];
            }
            if (cc.p2cs[h] == 1)
            {
                a[1] += cc.p2cn[h];
            }
            if (cc.p2cs[h] == 2)
            {
                a[2] += cc.p2cn[h];
            }
            if (cc.p2cs[h] == 3)
            {
                a[3] += cc.p2cn[h];
            }
        }
        // The highest total wins, and ties go to the lowest suit code because each test uses >=.
        // Totals 12, 20, 20 and 5 pick suit code 1, which is h and SUIT 2.
        if(a[0] >= a[1] && a[0] >= a[2] && a[0] >= a[3])
        {
            // The lot is the largest of 10, 5, 3 or 1 shares that still leaves 100 cash. With h
            // price 15 and P2_cash 200, 10 shares need 250 and fail, and 5 shares need 175 and
            // pass.
            if (cc.P2_cash >= cc.s_stock_value * 10 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(10);
            }
            else if(cc.P2_cash >= cc.s_stock_value * 5 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(5);
            }
            else if(cc.P2_cash >= cc.s_stock_value * 3 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(3);
            }
            else if(cc.P2_cash >= cc.s_stock_value * 1 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(1);
            }
            else
            {
                // Cash is below one share plus the 100 reserve, so no purchase is made.
                cc.stocks_trade_menu_no();
            }
        }
        else if (a[1] >= a[0] && a[1] >= a[2] && a[1] >= a[3])
        {
            if (cc.P2_cash >= cc.h_stock_value * 10 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(10);
            }
            else if (cc.P2_cash >= cc.h_stock_value * 5 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(5);
            }
            else if (cc.P2_cash >= cc.h_stock_value * 3 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(3);
            }
            else if (cc.P2_cash >= cc.h_stock_value * 1 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(1);
            }
            else
            {
                cc.stocks_trade_menu_no();
            }
        }
        else if (a[2] >= a[0] && a[2] >= a[1] && a[2] >= a[3])
        {
            if (cc.P2_cash >= cc.d_stock_value * 10 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(10);
            }
            else if (cc.P2_cash >= cc.d_stock_value * 5 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(5);
            }
            else if (cc.P2_cash >= cc.d_stock_value * 3 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(3);
            }
            else if (cc.P2_cash >= cc.d_stock_value * 1 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(1);
            }
            else
            {
                cc.stocks_trade_menu_no();
            }
        }
        else if (a[3] >= a[0] && a[3] >= a[1] && a[3] >= a[2])
        {
            if (cc.P2_cash >= cc.c_stock_value * 10 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(10);
            }
            else if (cc.P2_cash >= cc.c_stock_value * 5 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(5);
            }
            else if (cc.P2_cash >= cc.c_stock_value * 3 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(3);
            }
            else if (cc.P2_cash >= cc.c_stock_value * 1 + 100)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(1);
            }
            else
            {
                cc.stocks_trade_menu_no();
            }
        }
    }

    /// <summary>
    /// Chooses a tarot card to play, in fixed priority: SALARY, IMPORT, EXCHANGE, SEVEN, SALE,
    /// SURGE, RENEWAL, REALIZATION. The first type whose conditions hold and that has a copy in
    /// slots 0 to 3 wins, taking its lowest slot. Starting a card highlights its slot, hides
    /// tarotcarduse, calls the card's first step and records usetc and usetcn. Later branches of
    /// cpu1 use those fields to charge the cost and remove the card.
    /// </summary>
    private void tcuse_AI()
    {
        if(tc.p2tc[0] != -1)
        {
            for (int a = 0; a < 4; a++)
            {
                // SALARY also needs investmaisu_P2 above zero. Its conditions are checked again
                // for each slot but never depend on the slot.
                if (tc.p2tc[a] == tc.SALARY && cc.P2_cash >= tc.salary_cost && cc.investmaisu_P2 > 0)
                {
                    usetc = tc.SALARY;
                    tcselect2(a);
                    tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                    tc.salary1();
                    usetcn = a;
                    return;
                }
            }
            // IMPORT is tried only while slot p2c[3] is empty. sevenmode 2 is the value the
            // drowturn branches in cpu1 look for.
            if (cc.p2c[3] == -1 && cc.P2_cash >= tc.import_cost)
            {
                for (int a = 0; a < 4; a++)
                {
                    if (tc.p2tc[a] == tc.IMPORT)
                    {
                        usetc = tc.IMPORT;
                        tcselect2(a);
                        tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                        cc.seven_do();
                        tc.sevenmode = 2;
                        usetcn = a;
                        return;
                    }
                }
            }
            // EXCHANGE needs the first slot of at least one hand filled, so cpu_exchange has a
            // card to pick. exchangemode 1 marks the exchange as started.
            if (cc.P2_cash >= tc.exchange_cost && (cc.p1c[0] != -1 || cc.p2c[0] != -1))
            {
                for (int a = 0; a < 4; a++)
                {
                    if (tc.p2tc[a] == tc.EXCHANGE)
                    {
                        usetc = tc.EXCHANGE;
                        tcselect2(a);
                        tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                        tc.exchange1();
                        tc.exchangemode = 1;
                        usetcn = a;
                        return;
                    }
                }
            }
            // SEVEN is tried only while the fifth slot p2c[4] is empty.
            if (cc.p2c[4] == -1 && cc.P2_cash >= tc.seven_cost)
            {
                for (int a = 0; a < 4; a++)
                {
                    if (tc.p2tc[a] == tc.SEVEN)
                    {
                        usetc = tc.SEVEN;
                        tcselect2(a);
                        tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                        tc.sevenmode = 1;
                        cc.seven_do();
                        usetcn = a;
                        return;
                    }
                }
            }
            // SALE and SURGE both keep 50 cash on top of their cost.
            if (cc.P2_cash >= tc.sale_cost + 50)
            {
                for (int a = 0; a < 4; a++)
                {
                    if (tc.p2tc[a] == tc.SALE)
                    {
                        usetc = tc.SALE;
                        tcselect2(a);
                        tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                        tc.sale1();
                        usetcn = a;
                        return;
                    }
                }
            }
            if (cc.P2_cash >= tc.surge_cost + 50)
            {
                for (int a = 0; a < 4; a++)
                {
                    if (tc.p2tc[a] == tc.SURGE)
                    {
                        usetc = tc.SURGE;
                        tcselect2(a);
                        tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                        tc.surge1();
                        usetcn = a;
                        return;
                    }
                }
            }
            // renewal_AI can refuse RENEWAL in some battle modes.
            if (cc.P2_cash >= tc.renewal_cost && renewal_AI())
            {
                for (int a = 0; a < 4; a++)
                {
                    if (tc.p2tc[a] == tc.RENEWAL)
                    {
                        usetc = tc.RENEWAL;
                        tcselect2(a);
                        tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                        tc.renewal1();
                        cc.renewal_do();
                        usetcn = a;
                        return;
                    }
                }
            }
            // REALIZATION needs player one to have a tarot card in slot 0, and the random slot
            // pick in cpu1 needs a filled slot to end.
            if (cc.P2_cash >= tc.realization_cost && tc.p1tc[0] != -1)
            {
                for (int a = 0; a < 4; a++)
                {
                    if (tc.p2tc[a] == tc.REALIZATION)
                    {
                        usetc = tc.REALIZATION;
                        tcselect2(a);
                        tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                        tc.realization1();
                        usetcn = a;
                        return;
                    }
                }
            }
            // No card qualified, so none is played this turn.
            tc.tarotcard_donotuse();
        }
        else
        {
            // With slot 0 empty, the tarot hand is treated as empty.
            tc.tarotcard_donotuse();
        }
    }

    /// <summary>
    /// Maps own hand index 0 to 4 to its slot object p2c1 to p2c5 for drow_exchange. Any other
    /// index does nothing.
    /// </summary>
    private void Rexchange2(int r)
    {
        if (r == 0)
        {
            cc.drow_exchange(cc.p2c1);
        }
        else if (r == 1)
        {
            cc.drow_exchange(cc.p2c2);
        }
        else if (r == 2)
        {
            cc.drow_exchange(cc.p2c3);
        }
        else if (r == 3)
        {
            cc.drow_exchange(cc.p2c4);
        }
        if (r == 4)
        {
            cc.drow_exchange(cc.p2c5);
        }
    }

    /// <summary>
    /// Same mapping for player one's hand, from p1c1 to p1c5.
    /// </summary>
    private void Rexchange1(int r)
    {
        if (r == 0)
        {
            cc.drow_exchange(cc.p1c1);
        }
        else if (r == 1)
        {
            cc.drow_exchange(cc.p1c2);
        }
        else if (r == 2)
        {
            cc.drow_exchange(cc.p1c3);
        }
        else if (r == 3)
        {
            cc.drow_exchange(cc.p1c4);
        }
        if (r == 4)
        {
            cc.drow_exchange(cc.p1c5);
        }
    }

    /// <summary>
    /// Picks the card swapped by EXCHANGE, then pays exchange_cost and clears usetc. The hand it
    /// searches depends on which first slots are filled. It uses its own hand when p1c[0] is empty,
    /// player one's when p2c[0] is empty, and either hand otherwise. In BATTLEMODE 4, or 7 with the
    /// saved story value 2, the choice favours the lowest rank. In every other mode it is a uniform
    /// random filled slot.
    /// </summary>
    private void cpu_exchange()
    {
        int p = 0;
        int PP = 0;
        if (usetc == tc.EXCHANGE)
        {
            if (cc.p1c[0] == -1)
            {
                // The strategy test reads BattleSelect.BATTLEMODE and the story value stored in
                // PlayerPrefs.
                if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
                {
                    R = Random.Range(0, 0 + 10);
                    // R 0 to 8, 9 times in 10, takes this player's own lowest card, and R 9 takes
                    // a random one of its own.
                    if (R < 9)
                    {
                        // The lowest-rank search starts at slot 0 and moves only to a strictly
                        // lower rank, skipping -1, so ties keep the earliest slot. Ranks 6, 3, -1,
                        // 3, 9 give slot 1.
                        p = cc.p2cn[0];
                        for (int a = 0; a < cc.p2c.Length; a++)
                        {
                            if (p > cc.p2cn[a] && cc.p2cn[a] != -1)
                            {
                                p = cc.p2cn[a];
                                PP = a;
                            }
                        }
                        Rexchange2(PP);
                    }
                    else
                    {
                        // Uniform pick among filled slots. Indices 0 to 4 are drawn again until
                        // one is not -1.
                        R = Random.Range(0, 0 + 5);
                        while (cc.p2c[R] == -1)
                        {
                            R = Random.Range(0, 0 + 5);
                        }
                        if (R == 0)
                        {
                            cc.drow_exchange(cc.p2c1);
                        }
                        else if (R == 1)
                        {
                            cc.drow_exchange(cc.p2c2);
                        }
                        else if (R == 2)
                        {
                            cc.drow_exchange(cc.p2c3);
                        }
                        else if (R == 3)
                        {
                            cc.drow_exchange(cc.p2c4);
                        }
                        if (R == 4)
                        {
                            cc.drow_exchange(cc.p2c5);
                        }
                    }
                }
                else
                {
                    R = Random.Range(0, 0 + 5);
                    while (cc.p2c[R] == -1)
                    {
                        R = Random.Range(0, 0 + 5);
                    }
                    if (R == 0)
                    {
                        cc.drow_exchange(cc.p2c1);
                    }
                    else if (R == 1)
                    {
                        cc.drow_exchange(cc.p2c2);
                    }
                    else if (R == 2)
                    {
                        cc.drow_exchange(cc.p2c3);
                    }
                    else if (R == 3)
                    {
                        cc.drow_exchange(cc.p2c4);
                    }
                    if (R == 4)
                    {
                        cc.drow_exchange(cc.p2c5);
                    }
                }
            }
            else if (cc.p2c[0] == -1)
            {
                if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
                {
                    R = Random.Range(0, 0 + 10);
                    // Mirror of the case above for player one's hand: its lowest card 9 times in
                    // 10, otherwise a random card.
                    if (R < 9)
                    {
                        p = cc.p1cn[0];
                        for (int a = 0; a < cc.p1c.Length; a++)
                        {
                            if (p > cc.p1cn[a] && cc.p1cn[a] != -1)
                            {
                                p = cc.p1cn[a];
                                PP = a;
                            }
                        }
                        Rexchange1(PP);
                    }
                    else
                    {
                        R = Random.Range(0, 0 + 5);
                        while (cc.p1c[R] == -1)
                        {
                            R = Random.Range(0, 0 + 5);
                        }
                        if (R == 0)
                        {
                            cc.drow_exchange(cc.p1c1);
                        }
                        else if (R == 1)
                        {
                            cc.drow_exchange(cc.p1c2);
                        }
                        else if (R == 2)
                        {
                            cc.drow_exchange(cc.p1c3);
                        }
                        else if (R == 3)
                        {
                            cc.drow_exchange(cc.p1c4);
                        }
                        if (R == 4)
                        {
                            cc.drow_exchange(cc.p1c5);
                        }
                    }
                }
                else
                {
                    R = Random.Range(0, 0 + 5);
                    while (cc.p1c[R] == -1)
                    {
                        R = Random.Range(0, 0 + 5);
                    }
                    if (R == 0)
                    {
                        cc.drow_exchange(cc.p1c1);
                    }
                    else if (R == 1)
                    {
                        cc.drow_exchange(cc.p1c2);
                    }
                    else if (R == 2)
                    {
                        cc.drow_exchange(cc.p1c3);
                    }
                    else if (R == 3)
                    {
                        cc.drow_exchange(cc.p1c4);
                    }
                    if (R == 4)
                    {
                        cc.drow_exchange(cc.p1c5);
                    }
                }
            }
            else
            {
                if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
                {
                    // Both hands filled: R 0 to 9 takes player one's lowest card with chance 5/10,
                    // a random player one card 1/10, this player's own lowest card 3/10 and a
                    // random own card 1/10.
                    R = Random.Range(0, 0 + 10);
                    if (R < 5)
                    {
                        p = cc.p1cn[0];
                        for (int a = 0; a < cc.p1c.Length; a++)
                        {
                            if (p > cc.p1cn[a] && cc.p1cn[a] != -1)
                            {
                                p = cc.p1cn[a];
                                PP = a;
                            }
                        }
                        Rexchange1(PP);

                    }
                    else if (R == 5)
                    {
                        R = Random.Range(0, 0 + 5);
                        while (cc.p1c[R] == -1)
                        {
                            R = Random.Range(0, 0 + 5);
                        }
                        if (R == 0)
                        {
                            cc.drow_exchange(cc.p1c1);
                        }
                        else if (R == 1)
                        {
                            cc.drow_exchange(cc.p1c2);
                        }
                        else if (R == 2)
                        {
                            cc.drow_exchange(cc.p1c3);
                        }
                        else if (R == 3)
                        {
                            cc.drow_exchange(cc.p1c4);
                        }
                        if (R == 4)
                        {
                            cc.drow_exchange(cc.p1c5);
                        }
                    }
                    else if (R == 6 || R == 7 || R == 8)
                    {
                        p = cc.p2cn[0];
                        for (int a = 0; a < cc.p2c.Length; a++)
                        {
                            if (p > cc.p2cn[a] && cc.p2cn[a] != -1)
                            {
                                p = cc.p2cn[a];
                                PP = a;
                            }
                        }
                        Rexchange2(PP);
                    }
                    else
                    {
                        R = Random.Range(0, 0 + 5);
                        while (cc.p2c[R] == -1)
                        {
                            R = Random.Range(0, 0 + 5);
                        }
                        if (R == 0)
                        {
                            cc.drow_exchange(cc.p2c1);
                        }
                        else if (R == 1)
                        {
                            cc.drow_exchange(cc.p2c2);
                        }
                        else if (R == 2)
                        {
                            cc.drow_exchange(cc.p2c3);
                        }
                        else if (R == 3)
                        {
                            cc.drow_exchange(cc.p2c4);
                        }
                        if (R == 4)
                        {
                            cc.drow_exchange(cc.p2c5);
                        }
                    }
                }
                else
                {
                    // Outside the strategy modes, with both hands filled, the card always comes at
                    // random from player one's hand.
                    R = Random.Range(0, 0 + 5);
                    while (cc.p1c[R] == -1)
                    {
                        R = Random.Range(0, 0 + 5);
                    }
                    if (R == 0)
                    {
                        cc.drow_exchange(cc.p1c1);
                    }
                    else if (R == 1)
                    {
                        cc.drow_exchange(cc.p1c2);
                    }
                    else if (R == 2)
                    {
                        cc.drow_exchange(cc.p1c3);
                    }
                    else if (R == 3)
                    {
                        cc.drow_exchange(cc.p1c4);
                    }
                    if (R == 4)
                    {
                        cc.drow_exchange(cc.p1c5);
                    }
                }
            }
            // Charged once whichever branch ran. usetc -1 ends the card, so cpu1 stops routing to
            // cpu_exchange.
            cc.P2_cash -= tc.exchange_cost;
            usetc = -1;
        }
    }


    /// <summary>
    /// Tints slot i's image with trump_select to show which tarot card is being played. A null slot
    /// object, or an index outside 0 to 3, is skipped.
    /// </summary>
    private void tcselect2(int i)
    {
        if (i == 0 && tc.p2tc1 != null)
        {
            tc.p2tc1.GetComponent<UnityEngine.UI.Image>().color = cc.trump_select;
        }
        else if (i == 1 && tc.p2tc2 != null)
        {
            tc.p2tc2.GetComponent<UnityEngine.UI.Image>().color = cc.trump_select;
        }
        else if (i == 2 && tc.p2tc3 != null)
        {
            tc.p2tc3.GetComponent<UnityEngine.UI.Image>().color = cc.trump_select;
        }
        else if (i == 3 && tc.p2tc4 != null)
        {
            tc.p2tc4.GetComponent<UnityEngine.UI.Image>().color = cc.trump_select;
        }
    }

    /// <summary>
    /// Veto check for RENEWAL. Only in BATTLEMODE 6, or 7 with story value 4, it counts player
    /// one's cards of suit code 1, the code this file invests as h. It refuses when there are two
    /// or more. With p1cs 1, 3, 1, 0, 2 the count is 2, so it returns false. Every other mode
    /// returns true.
    /// </summary>
    private bool renewal_AI()
    {
        if (BattleSelect.BATTLEMODE == 6 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4))
        {
            int a = 0;
            for (int p = 0; p < cc.p1c.Length; p++)
            {
                if (cc.p1cs[p] == 1)
                {
                    a++;
                }
            }
            if (a >= 2)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Settles the card started in tcuse_AI once its effect panel is up. It charges the cost,
    /// removes the card from slot usetcn and clears usetc. SALE, SURGE and RENEWAL also hide
    /// taroteffect and open the trade menu. SALARY calls salary2 first and does neither. Any other
    /// usetc changes nothing.
    /// </summary>
    private void tcused_AI()
    {
        if (usetc == tc.SALARY)
        {
            tc.salary2();
            cc.P2_cash -= tc.salary_cost;
            tc.destroytc(usetcn);
            usetc = -1;
        }
        else if (usetc == tc.SALE)
        {
            cc.P2_cash -= tc.sale_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }
        else if (usetc == tc.SURGE)
        {
            cc.P2_cash -= tc.surge_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }
        else if (usetc == tc.RENEWAL)
        {
            cc.P2_cash -= tc.renewal_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }
    }

    /// <summary>
    /// Invests every hand card of suit code 0 into SUIT 1 (s), and declines when no slot has that
    /// suit. It calls trumpselect, passes each matching slot object to investment, shows _suit_s_b
    /// and the investment display, then places investing at menuposi3 so cpu1 confirms it on the
    /// next call.
    /// </summary>
    private void investment_spade()
    {
        if (cc.p2cs[0] != 0 && cc.p2cs[1] != 0 && cc.p2cs[2] != 0 && cc.p2cs[3] != 0 && cc.p2cs[4] != 0)
        {
            cc.inventment_menu_no();
        }
        else
        {
            cc.trumpselect();
            // Every slot of the suit is passed to investment, not only the first one found.
            for (int a = 0; a < 5; a++)
            {
                if (cc.p2cs[a] == 0)
                {
                    cc.STOCK_MODE = cc.INVESTING;
                    cc.SUIT = 1;
                    if (a == 0)
                    {
                        cc.investment(cc.p2c1);
                    }
                    else if (a == 1)
                    {
                        cc.investment(cc.p2c2);
                    }
                    else if (a == 2)
                    {
                        cc.investment(cc.p2c3);
                    }
                    else if (a == 3)
                    {
                        cc.investment(cc.p2c4);
                    }
                    else if (a == 4)
                    {
                        cc.investment(cc.p2c5);
                    }
                }
            }
            // SetActiveRecursively is the legacy Unity call that activates an object together with
            // its children.
            cc._suit_s_b.SetActiveRecursively(true);
            cc.investment_display();
            cc.investing.transform.localPosition = menuposi3;
            cc.toshicheck.transform.localPosition = drowturnposi;
        }
    }

    /// <summary>
    /// Same steps as investment_spade for suit code 1, SUIT 2 and _suit_h_b.
    /// </summary>
    private void investment_heart()
    {
        if (cc.p2cs[0] != 1 && cc.p2cs[1] != 1 && cc.p2cs[2] != 1 && cc.p2cs[3] != 1 && cc.p2cs[4] != 1)
        {
            cc.inventment_menu_no();
        }
        else
        {
            cc.trumpselect();
            for (int a = 0; a < 5; a++)
            {
                if (cc.p2cs[a] == 1)
                {
                    cc.STOCK_MODE = cc.INVESTING;
                    cc.SUIT = 2;
                    if (a == 0)
                    {
                        cc.investment(cc.p2c1);
                    }
                    else if (a == 1)
                    {
                        cc.investment(cc.p2c2);
                    }
                    else if (a == 2)
                    {
                        cc.investment(cc.p2c3);
                    }
                    else if (a == 3)
                    {
                        cc.investment(cc.p2c4);
                    }
                    else if (a == 4)
                    {
                        cc.investment(cc.p2c5);
                    }
                }
            }
            cc._suit_h_b.SetActiveRecursively(true);
            cc.investment_display();
            cc.investing.transform.localPosition = menuposi3;
            cc.toshicheck.transform.localPosition = drowturnposi;
        }
    }

    /// <summary>
    /// Same steps as investment_spade for suit code 2, SUIT 3 and _suit_d_b.
    /// </summary>
    private void investment_diamond()
    {
        if (cc.p2cs[0] != 2 && cc.p2cs[1] != 2 && cc.p2cs[2] != 2 && cc.p2cs[3] != 2 && cc.p2cs[4] != 2)
        {
            cc.inventment_menu_no();
        }
        else
        {
            cc.trumpselect();
            for (int a = 0; a < 5; a++)
            {
                if (cc.p2cs[a] == 2)
                {
                    cc.STOCK_MODE = cc.INVESTING;
                    cc.SUIT = 3;
                    if (a == 0)
                    {
                        cc.investment(cc.p2c1);
                    }
                    else if (a == 1)
                    {
                        cc.investment(cc.p2c2);
                    }
                    else if (a == 2)
                    {
                        cc.investment(cc.p2c3);
                    }
                    else if (a == 3)
                    {
                        cc.investment(cc.p2c4);
                    }
                    else if (a == 4)
                    {
                        cc.investment(cc.p2c5);
                    }
                }
            }
            cc._suit_d_b.SetActiveRecursively(true);
            cc.investment_display();
            cc.investing.transform.localPosition = menuposi3;
            cc.toshicheck.transform.localPosition = drowturnposi;
        }
    }

    /// <summary>
    /// Same steps as investment_spade for suit code 3, SUIT 4 and _suit_c_b.
    /// </summary>
    private void investment_clover()
    {
        if (cc.p2cs[0] != 3 && cc.p2cs[1] != 3 && cc.p2cs[2] != 3 && cc.p2cs[3] != 3 && cc.p2cs[4] != 3)
        {
            cc.inventment_menu_no();
        }
        else
        {
            cc.trumpselect();
            for (int a = 0; a < 5; a++)
            {
                if (cc.p2cs[a] == 3)
                {
                    cc.STOCK_MODE = cc.INVESTING;
                    cc.SUIT = 4;
                    if (a == 0)
                    {
                        cc.investment(cc.p2c1);
                    }
                    else if (a == 1)
                    {
                        cc.investment(cc.p2c2);
                    }
                    else if (a == 2)
                    {
                        cc.investment(cc.p2c3);
                    }
                    else if (a == 3)
                    {
                        cc.investment(cc.p2c4);
                    }
                    else if (a == 4)
                    {
                        cc.investment(cc.p2c5);
                    }
                }
            }
            cc._suit_c_b.SetActiveRecursively(true);
            cc.investment_display();
            cc.investing.transform.localPosition = menuposi3;
            cc.toshicheck.transform.localPosition = drowturnposi;
        }
    }

    /// <summary>
    /// Chooses a suit to invest in, and only when the first hand slot is filled. The first pass
    /// makes up to four random picks of 1 to 4 (s, h, d, c). A pick is accepted when this player's
    /// holdings of that stock are positive and at least player one's, and a card of that suit is in
    /// hand. The second pass makes four more picks that need only positive holdings and a matching
    /// card. Picks are drawn with replacement, so a suit may be tried twice and another never.
    /// Without an acceptance the computer declines.
    /// </summary>
    private void investment_AI(int R)
    {
        if (cc.p2c[0] != -1)
        {
            // This R is the parameter, which hides the field of the same name, and it is
            // overwritten here before any use.
            R = Random.Range(1, 1 + 4);
            for (int a = 0; a < 4; a++)
            {
                if(R == 1)
                {
                    if (cc.P2_s_stock >= cc.P1_s_stock && cc.P2_s_stock > 0)
                    {
                        if (cc.p2cs[0] == 0 || cc.p2cs[1] == 0 || cc.p2cs[2] == 0 || cc.p2cs[3] == 0 || cc.p2cs[4] == 0)
                        {
                            investment_spade();
                            return;
                        }
                    }
                }
                else if(R == 2)
                {
                    if (cc.P2_h_stock >= cc.P1_h_stock && cc.P2_h_stock > 0)
                    {
                        if (cc.p2cs[0] == 1 || cc.p2cs[1] == 1 || cc.p2cs[2] == 1 || cc.p2cs[3] == 1 || cc.p2cs[4] == 1)
                        {
                            investment_heart();
                            return;
                        }
                    }
                }
                else if(R == 3)
                {
                    if (cc.P2_d_stock >= cc.P1_d_stock && cc.P2_d_stock > 0)
                    {
                        if (cc.p2cs[0] == 2 || cc.p2cs[1] == 2 || cc.p2cs[2] == 2 || cc.p2cs[3] == 2 || cc.p2cs[4] == 2)
                        {
                            investment_diamond();
                            return;
                        }
                    }
                }
                else if(R == 4)
                {
                    if (cc.P2_c_stock >= cc.P1_c_stock && cc.P2_c_stock > 0)
                    {
                        if (cc.p2cs[0] == 3 || cc.p2cs[1] == 3 || cc.p2cs[2] == 3 || cc.p2cs[3] == 3 || cc.p2cs[4] == 3)
                        {
                            investment_clover();
                            return;
                        }
                    }
                }
                R = Random.Range(1, 1 + 4);
            }
            // Fresh pick for the relaxed second pass, which drops the comparison with player one's
            // holdings.
            R = Random.Range(1, 1 + 4);
            for (int a = 0; a < 4; a++)
            {
                if (R == 1)
                {
                    if (cc.P2_s_stock > 0)
                    {
                        if (cc.p2cs[0] == 0 || cc.p2cs[1] == 0 || cc.p2cs[2] == 0 || cc.p2cs[3] == 0 || cc.p2cs[4] == 0)
                        {
                            investment_spade();
                            return;
                        }
                    }
                }
                else if (R == 2)
                {
                    if (cc.P2_h_stock > 0)
                    {
                        if (cc.p2cs[0] == 1 || cc.p2cs[1] == 1 || cc.p2cs[2] == 1 || cc.p2cs[3] == 1 || cc.p2cs[4] == 1)
                        {
                            investment_heart();
                            return;
                        }
                    }
                }
                else if (R == 3)
                {
                    if (cc.P2_d_stock > 0)
                    {
                        if (cc.p2cs[0] == 2 || cc.p2cs[1] == 2 || cc.p2cs[2] == 2 || cc.p2cs[3] == 2 || cc.p2cs[4] == 2)
                        {
                            investment_diamond();
                            return;
                        }
                    }
                }
                else if (R == 4)
                {
                    if (cc.P2_c_stock > 0)
                    {
                        if (cc.p2cs[0] == 3 || cc.p2cs[1] == 3 || cc.p2cs[2] == 3 || cc.p2cs[3] == 3 || cc.p2cs[4] == 3)
                        {
                            investment_clover();
                            return;
                        }
                    }
                }
                R = Random.Range(1, 1 + 4);
            }
            // Neither pass found a suit.
            cc.inventment_menu_no();
        }
        else
        {
            // First hand slot empty, so there is nothing to invest.
            cc.inventment_menu_no();
        }
    }

    void Update () {

	}
    /// <summary>
    /// Set in Start. Every method here reads and writes game state through these three.
    /// </summary>
    private CardControl cc;
    private TarotCardControl tc;
    private NaturalPhenomenon np;
    /// <summary>
    /// Assigned in the Inspector, and Start takes CardControl from it.
    /// </summary>
    public GameObject cardset;
    /// <summary>
    /// Scratch value for Random.Range results, shared by cpu1, Rdiscard and cpu_exchange. It is
    /// always assigned before it is read, so nothing carries over between calls.
    /// </summary>
    private int R = 0;

    /// <summary>
    /// 0 before and 1 after the first REALIZATION stage in cpu1. It keeps the two stages in order
    /// and stops either one from running twice.
    /// </summary>
    private int realizationtime = 0;

    /// <summary>
    /// Type id of the tarot card this player is playing, compared with tc.SALARY, tc.IMPORT and the
    /// other ids. -1 means none, and that value also gates the tarot draw after a hand card is
    /// placed.
    /// </summary>
    public int usetc = -1;

    private Vector3 p1c1posi = new Vector3(-6.95f, -7.65f, 0f);
    private Vector3 p1c2posi = new Vector3(-5.4f, -7.65f, 0f);
    private Vector3 p1c3posi = new Vector3(-3.85f, -7.65f, 0f);
    private Vector3 p1c4posi = new Vector3(-6.95f, -10.4f, 0f);
    private Vector3 p1c5posi = new Vector3(-5.4f, -10.4f, 0f);
    private Vector3 p2c1posi = new Vector3(-6.95f, -7.65f, 0f);
    private Vector3 p2c2posi = new Vector3(-5.4f, -7.65f, 0f);
    private Vector3 p2c3posi = new Vector3(-3.85f, -7.65f, 0f);
    private Vector3 p2c4posi = new Vector3(-6.95f, -10.4f, 0f);
    private Vector3 p2c5posi = new Vector3(-5.4f, -10.4f, 0f);

    private Vector3 _p1c1posi = new Vector3(-6.95f, -6.65f, 0f);
    private Vector3 _p1c2posi = new Vector3(-5.4f, -6.65f, 0f);
    private Vector3 _p1c3posi = new Vector3(-3.85f, -6.65f, 0f);
    private Vector3 _p1c4posi = new Vector3(-6.95f, -9.4f, 0f);
    private Vector3 _p1c5posi = new Vector3(-5.4f, -9.4f, 0f);
    private Vector3 _p2c1posi = new Vector3(-6.95f, -7.15f, 0f);
    private Vector3 _p2c2posi = new Vector3(-5.4f, -7.15f, 0f);
    private Vector3 _p2c3posi = new Vector3(-3.85f, -7.15f, 0f);
    private Vector3 _p2c4posi = new Vector3(-6.95f, -9.9f, 0f);
    private Vector3 _p2c5posi = new Vector3(-5.4f, -9.9f, 0f);

    private Vector3 dcposi = new Vector3(-3.81f, -10.4f, 0f);
    private Vector3 yamahudaposi = new Vector3(-2.8f, 3.5f, 0f);
    /// <summary>
    /// Marker positions: cpu1 compares panel localPosition with these to tell which step is
    /// current, so panels must be moved to exactly these values. Unity's Vector3 == counts vectors
    /// within a tiny distance as equal.
    /// </summary>
    private Vector3 menuposi = new Vector3(2.33f, 0.17f, 0f);
    private Vector3 menuposi2 = new Vector3(0f, 3.07f, 0f);
    private Vector3 menuposi3 = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Parking position for hidden panels. Moving a panel here takes it out of every marker test.
    /// </summary>
    private Vector3 drowturnposi = new Vector3(-0.18f, -15.364418f, 0f);
    /// <summary>
    /// Marks the last kessan step. kessan_display goes from menuposi3 to kessanposi and then to
    /// drowturnposi.
    /// </summary>
    private Vector3 kessanposi = new Vector3(-10.19f, -15.364418f, 0f);
    private Vector3 menuokibaposi = new Vector3(-20.18f, -15.364418f, 0f);

    /// <summary>
    /// Slot 0 to 3 of the tarot card in use, passed to destroytc when the card is settled. It means
    /// something only while usetc is not -1.
    /// </summary>
    private int usetcn = -1;


}
