/*
 * Plays player 2 automatically. Each call of cpu2 acts only on player 2's turn: it finds which
 * game panel sits at a known menu position and runs the one step that panel calls for, usually
 * moving the panel to drowturnposi so the branch does not repeat. It reads and writes the fields
 * of CardControl, TarotCardControl and NaturalPhenomenon directly. Tarot effects that span several
 * calls keep their progress in usetc, usetcn, realizationtime and the tarot controller's
 * sevenmode, swapmode and exchangemode. Start must run first. Difficulty profiles come from
 * BattleSelect.BATTLEMODE 3 to 6, or mode 7 with saved story 1 to 4.
 */
using System.
Collections;
using UnityEngine.UI;
using UnityEngine;

public class CPU2 : MonoBehaviour
{
    /// <summary>
    /// cc comes from the cardset object, while tc and np come from this same GameObject; all three
    /// are cached in Start and used without null checks afterwards.
    /// </summary>
    CardControl cc;
    TarotCardControl tc;
    NaturalPhenomenon np;
    public GameObject cardset;
    Vector3 p1c1posi = new Vector3(-6.95f, -7.65f, 0);
    Vector3 p1c2posi = new Vector3(-5.4f, -7.65f, 0);
    Vector3 p1c3posi = new Vector3(-3.85f, -7.65f, 0);
    Vector3 p1c4posi = new Vector3(-6.95f, -10.4f, 0);
    Vector3 p1c5posi = new Vector3(-5.4f, -10.4f, 0);
    Vector3 p2c1posi = new Vector3(-6.95f, -7.65f, 0);
    Vector3 p2c2posi = new Vector3(-5.4f, -7.65f, 0);
    Vector3 p2c3posi = new Vector3(-3.85f, -7.65f, 0);
    Vector3 p2c4posi = new Vector3(-6.95f, -10.4f, 0);
    Vector3 p2c5posi = new Vector3(-5.4f, -10.4f, 0);
    Vector3 _p1c1posi = new Vector3(-6.95f, -6.65f, 0);
    Vector3 _p1c2posi = new Vector3(-5.4f, -6.65f, 0);
    Vector3 _p1c3posi = new Vector3(-3.85f, -6.65f, 0);
    Vector3 _p1c4posi = new Vector3(-6.95f, -9.4f, 0);
    Vector3 _p1c5posi = new Vector3(-5.4f, -9.4f, 0);
    Vector3 _p2c1posi = new Vector3(-6.95f, -7.15f, 0);
    Vector3 _p2c2posi = new Vector3(-5.4f, -7.15f, 0);
    Vector3 _p2c3posi = new Vector3(-3.85f, -7.15f, 0);
    Vector3 _p2c4posi = new Vector3(-6.95f, -9.9f, 0);
    Vector3 _p2c5posi = new Vector3(-5.4f, -9.9f, 0);
    Vector3 dcposi = new Vector3(-3.81f, -10.4f, 0);
    Vector3 yamahudaposi = new Vector3(-2.8f, 3.5f, 0);
    /// <summary>
    /// These positions act as state flags. cpu2 compares a panel's localPosition with menuposi,
    /// menuposi2 or menuposi3 to see which step is pending. Unity's Vector3 == is an approximate
    /// test with a very small tolerance, so a panel must be set to these exact values for its
    /// branch to fire.
    /// </summary>
    Vector3 menuposi = new Vector3(2.33f, 0.17f, 0);
    Vector3 menuposi2 = new Vector3(0, 3.07f, 0);
    Vector3 menuposi3 = new Vector3(0, 0, 0);
    /// <summary>
    /// Handled panels are moved to drowturnposi, which clears their pending step. kessanposi is an
    /// extra spot that kessan_display uses as an intermediate state between two calls.
    /// </summary>
    Vector3 drowturnposi = new Vector3(-0.18f, -15.364418f, 0);
    Vector3 kessanposi = new Vector3(-10.19f, -15.364418f, 0);
    Vector3 menuokibaposi = new Vector3(-20.18f, -15.364418f, 0);
    //自動のパターン変数
    int R;
    /// <summary>
    /// Holds the id of the tarot card whose effect is running, compared against tc constants such
    /// as tc.IMPORT, and is -1 when none is. The draw helpers open the tarot draw or use menus only
    /// while it is -1, so it must be cleared when an effect ends.
    /// </summary>
    public int usetc = -1;//使用するタロットカード
    /// <summary>
    /// Holds the tc.p2tc slot index (0 to 3) of that card. The final step of each effect passes it
    /// to destroytc.
    /// </summary>
    int usetcn = -1;//使用するタロットカードの番号
    /// <summary>
    /// Two-phase guard for REALIZATION. It is 0 before an opponent tarot card is picked, 1 after
    /// the pick, and back to 0 once the cost is charged, so each phase runs once.
    /// </summary>
    int realizationtime;

    private void Start()
    {
        // The components are looked up once. cpu2 relies on these references, so it must not be
        // called before Start has run.
        cc = cardset.GetComponent<CardControl>();
        tc = GetComponent<TarotCardControl>();
        np = GetComponent<NaturalPhenomenon>();
    }

    //自動処理
    public void cpu2()
    {
        // Nothing happens outside player 2's turn. The else-if chain below is ordered, so if
        // several panels sit at menu positions at once, only the first matching branch runs in
        // this call and the rest wait for later calls.
        if (cc.TURN == cc.PLAYER2)
        {
            //補充中
            if (tc.exchangemode == 2)
            {
                // exchangemode 2 is never set to 2 in this class. This branch closes that state by
                // opening the stock trade menu and resetting the mode to 0, so it fires once.
                cc.stocks_trade_menu();
                tc.exchangemode = 0;
                // TURN is read again after stocks_trade_menu. For either player the card in slot
                // usetcn is destroyed; for any other TURN value it stays.
                if (cc.TURN == cc.PLAYER1)
                {
                    tc.destroytc(usetcn);
                }
                else if (cc.TURN == cc.PLAYER2)
                {
                    tc.destroytc(usetcn);
                }
            }
            //主導権
            else if (cc.turnselect.transform.localPosition == menuposi)
            {
                // R is a shared field that several methods reuse, and each assigns it before
                // reading. Random.Range with ints excludes the maximum, so R is 1 to 4: three
                // chances in four call senkouselect and one in four calls kokoselect.
                R = Random.Range(1, 5);
                if (R <= 3)
                {
                    cc.senkouselect();
                }
                else
                {
                    cc.kokoselect();
                }
            }
            //カードの引き
            else if (cc.turn_display.transform.localPosition == menuposi)
            {
                // turn_display is moved away before drawing, so this branch does not run again on
                // the next call; draw and displaydrawcard then run for player 2.
                cc.turn_display.transform.localPosition = drowturnposi;
                cc.draw();
                cc.displaydrawcard();
            }
            else if (cc.drowturn.transform.localPosition == menuposi)
            {
                // This branch handles a hand with a free slot. While a tarot effect runs, the card
                // comes from drawcard2, otherwise from drawcard1. IMPORT takes two calls: with
                // sevenmode 2 it places one card and calls seven_do for another, then moves to 3.
                // With sevenmode 3 it places the second card, charges import_cost and ends the
                // card. Any other sevenmode changes nothing, and drowturn stays, so the branch is
                // tried again next call.
                if (usetc == tc.IMPORT)
                {
                    if (tc.sevenmode == 2)
                    {
                        // usetc is still set during this placement, so drowdonotMAX opens no tarot
                        // menu.
                        drowdonotMAX(cc.drawcard2);
                        cc.seven_do();
                        // sevenmode 3 marks the closing pass. Cash and stock costs are taken only
                        // on that pass, never when the card is started.
                        tc.sevenmode = 3;
                    }else if (tc.sevenmode == 3)
                    {
                        drowdonotMAX(cc.drawcard2);
                        tc.sevenmode = 0;
                        // Closing pass: charge the cost, destroy the card in slot usetcn, clear
                        // usetc so later draws reopen the tarot menus, and open the stock trade
                        // menu.
                        cc.P2_cash -= tc.import_cost;
                        tc.destroytc(usetcn);
                        usetc = -1;
                        cc.stocks_trade_menu();
                    }
                }else if(usetc == tc.SEVEN)
                {
                    drowdonotMAX(cc.drawcard2);
                    tc.sevenmode = 0;
                    cc.P2_cash -= tc.seven_cost;
                    tc.destroytc(usetcn);
                    usetc = -1;
                    cc.stocks_trade_menu();
                }else if(usetc == tc.SWORD)
                {
                    // SWORD, CUP, COIN and WAND share one pattern. tcuse_AI sets sevenmode 1 and
                    // calls the card's _do method. Here pass 1 places a card and calls the _do
                    // method again, and pass 3 places the next card and charges cash plus a stock
                    // cost.
                    if (tc.sevenmode == 1)
                    {
                        drowdonotMAX(cc.drawcard2);
                        cc.sword_do();
                        tc.sevenmode = 3;
                    }else if (tc.sevenmode == 3)
                    {
                        drowdonotMAX(cc.drawcard2);
                        tc.sevenmode = 0;
                        cc.P2_cash -= tc.sword_cost;
                        // SWORD also takes sword_stockcost from P2_s_stock. CUP, COIN and WAND
                        // below each take their own stock cost from their own stock field.
                        cc.P2_s_stock -= tc.sword_stockcost;
                        tc.destroytc(usetcn);
                        usetc = -1;
                        cc.stocks_trade_menu();
                    }
                }
                else if (usetc == tc.CUP)
                {
                    if (tc.sevenmode == 1)
                    {
                        drowdonotMAX(cc.drawcard2);
                        cc.heart_do();
                        tc.sevenmode = 3;
                    }
                    else if (tc.sevenmode == 3)
                    {
                        drowdonotMAX(cc.drawcard2);
                        tc.sevenmode = 0;
                        cc.P2_cash -= tc.cup_cost;
                        cc.P2_h_stock -= tc.cup_stockcost;
                        tc.destroytc(usetcn);
                        usetc = -1;
                        cc.stocks_trade_menu();
                    }
                }
                else if (usetc == tc.COIN)
                {
                    if (tc.sevenmode == 1)
                    {
                        drowdonotMAX(cc.drawcard2);
                        cc.diamond_do();
                        tc.sevenmode = 3;
                    }
                    else if (tc.sevenmode == 3)
                    {
                        drowdonotMAX(cc.drawcard2);
                        tc.sevenmode = 0;
                        cc.P2_cash -= tc.coin_cost;
                        cc.P2_d_stock -= tc.coin_stockcost;
                        tc.destroytc(usetcn);
                        usetc = -1;
                        cc.stocks_trade_menu();
                    }
                }
                else if (usetc == tc.WAND)
                {
                    if (tc.sevenmode == 1)
                    {
                        drowdonotMAX(cc.drawcard2);
                        cc.clover_do();
                        tc.sevenmode = 3;
                    }
                    else if (tc.sevenmode == 3)
                    {
                        drowdonotMAX(cc.drawcard2);
                        tc.sevenmode = 0;
                        cc.P2_cash -= tc.wand_cost;
                        cc.P2_c_stock -= tc.wand_stockcost;
                        tc.destroytc(usetcn);
                        usetc = -1;
                        cc.stocks_trade_menu();
                    }
                }
                else
                {
                    // With no tarot effect running, this is a normal draw of drawcard1 into the
                    // first empty slot.
                    drowdonotMAX(cc.drawcard1);
                }
            }
            else if (cc.drowturn_MAX.transform.localPosition == menuposi && cc.p2c[4]!=-1 && (cc.drawcard1 != -1 || cc.drawcard2 != -1))
            {
                if (usetc == tc.IMPORT)
                {
                    if (tc.sevenmode == 2)
                    {
                        // drowMAX decides which card leaves the hand. Apart from that, the IMPORT
                        // passes mirror the free-slot branch above.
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
                else if (usetc == tc.SWORD)
                {
                    // SWORD charges sword_cost and sword_stockcost at once here, as CUP, COIN and
                    // WAND do below, since a full hand ends the effect on the first placement.
                    drowMAX(cc.drawcard2);
                    tc.sevenmode = 0;
                    cc.P2_cash -= tc.sword_cost;
                    cc.P2_s_stock -= tc.sword_stockcost;
                    tc.destroytc(usetcn);
                    usetc = -1;
                    cc.stocks_trade_menu();
                }
                else if (usetc == tc.CUP)
                {
                    drowMAX(cc.drawcard2);
                    tc.sevenmode = 0;
                    cc.P2_cash -= tc.cup_cost;
                    cc.P2_h_stock -= tc.cup_stockcost;
                    tc.destroytc(usetcn);
                    usetc = -1;
                    cc.stocks_trade_menu();
                }
                else if (usetc == tc.COIN)
                {
                    drowMAX(cc.drawcard2);
                    tc.sevenmode = 0;
                    cc.P2_cash -= tc.coin_cost;
                    cc.P2_d_stock -= tc.coin_stockcost;
                    tc.destroytc(usetcn);
                    usetc = -1;
                    cc.stocks_trade_menu();
                }
                else if (usetc == tc.WAND)
                {
                    drowMAX(cc.drawcard2);
                    tc.sevenmode = 0;
                    cc.P2_cash -= tc.wand_cost;
                    cc.P2_c_stock -= tc.wand_stockcost;
                    tc.destroytc(usetcn);
                    usetc = -1;
                    cc.stocks_trade_menu();
                }
                else
                {
                    // A normal full-hand draw uses drawcard1.
                    drowMAX(cc.drawcard1);
                }
            }
            else if(tc.tarotdrowturn.transform.localPosition == menuposi2)
            {
                // The drawn tarot card goes into the first empty slot of tc.p2tc, the draw panel
                // is moved away and the tarot use menu opens. With no empty slot nothing changes
                // and the panel stays where it is.
                if(tc.drowtcard != -1)
                {
                    for (int i = 0; i < tc.p2tc.Length; i++)
                    {
                        if (tc.p2tc[i] == -1)
                        {
                            tc.p2tc[i] = tc.drowtcard;
                            tc.drowtcard = -1;
                            // StartCoroutine runs the animation up to its first yield and
                            // continues it on later frames. The panel moves below take effect at
                            // once.
                            StartCoroutine(tc.movetodrowtc());
                            tc.tarotdrowturn.transform.localPosition = cc.drowturnposi;
                            tc.tarotcarduse.transform.localPosition = menuposi;
                            break;
                        }
                    }
                }
            }
            else if(tc.tarotdrowturn_MAX.transform.localPosition == menuposi2 && tc.p2tc[3] != -1 && tc.drowtcard != -1)
            {
                // Full tarot hand: R is 1 to 5 with equal chance. Values 1 to 4 overwrite that
                // slot's card id with the drawn card and animate the matching slot object. Value 5
                // animates the drawn card to tc.dtc and stores it nowhere. Either way the use menu
                // opens next.
                R = Random.Range(1, 6);
                if(R == 1)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                    tc.p2tc[0] = tc.drowtcard;
                    tc.drowtcard = -1;
                    StartCoroutine(tc.movetodrowtcMAX(tc.p2tc1));
                    tc.tarotdrowturn_MAX.transform.localPosition = drowturnposi;
                }else if(R == 2)
                {
                    tc.tarotcarduse.transform.localPosition = menuposi;
                    tc.p2tc[1] = tc.drowtcard;
                    tc.drowtcard = -1;
                    StartCoroutine(tc.movetodrowtcMAX(tc.p2tc2));
                    tc.tarotdrowturn_MAX.transform.localPosition = drowturnposi;
                }else if (R == 3)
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
                    // In this case the four slot contents stay as they were.
                    tc.drowtcard = -1;
                    StartCoroutine(tc.movetodrowtcMAX(tc.dtc));
                    tc.tarotdrowturn_MAX.transform.localPosition = drowturnposi;
                    tc.tarotcarduse.transform.localPosition = menuposi;
                }
            }
            //ターンセレクトのとき
            else if (tc.tarotcarduse.transform.localPosition == menuposi)
            {
                // With the tarot use menu up, tcuse_AI either starts one card effect or declines.
                tcuse_AI();
            }else if (tc.target_select.transform.localPosition == menuposi)
            {
                 // Target choice per card. EXCHANGE targets player 2 when player 1's first hand
                 // slot is empty, otherwise player 1. OVERSUPPLY targets player 2 only when its
                 // own slot 1 is empty. DEDICATION and RETENTION target player 2, and every other
                 // card targets player 1.
                 if(usetc == tc.EXCHANGE)
                {
                    if(cc.p1c[0] == -1)
                    {
                        tc.target_Player2_cpu(usetcn);
                    }else if(cc.p2c[0] == -1)
                    {
                        tc.target_Player1_cpu(usetcn);
                    }
                    else
                    {
                        tc.target_Player1_cpu(usetcn);
                    }
                }
                else if(usetc == tc.OVERSUPPLY)
                {
                    if(cc.p2c[1] == -1)
                    {
                        tc.target_Player2_cpu(usetcn);
                    }else
                    {
                        tc.target_Player1_cpu(usetcn);
                    }
                }
                else if(usetc == tc.DEDICATION)
                {
                    tc.target_Player2_cpu(usetcn);
                }
                else if (usetc == tc.RETURN1)
                {
                    tc.target_Player1_cpu(usetcn);
                }
                else if (usetc == tc.RETENTION)
                {
                    tc.target_Player2_cpu(usetcn);
                }
                else
                {
                    tc.target_Player1_cpu(usetcn);
                }
            }
            else if(usetc == tc.REALIZATION && tc.swapmode == 3 && realizationtime == 0)
            {
                // First REALIZATION phase, once swapmode reaches 3: R (0 to 3) is drawn again
                // until it lands on a filled player 1 tarot slot, and that slot's object is passed
                // to realization_do.
                R = Random.Range(0, 4);
                // The loop ends only on a filled slot. tcuse_AI starts REALIZATION only when
                // tc.p1tc[0] is filled.
                while (tc.p1tc[R] == -1)
                {
                    R = Random.Range(0, 4);
                }
                // realizationtime is set before the call, so this phase cannot run a second time
                // while swapmode stays 3.
                realizationtime = 1;
                if (R == 0)
                {
                    tc.realization_do(tc.p1tc1);
                }else if (R == 1)
                {
                    tc.realization_do(tc.p1tc2);
                }else if (R == 2)
                {
                    tc.realization_do(tc.p1tc3);
                }else if (R == 3)
                {
                    tc.realization_do(tc.p1tc4);
                }
            }
            else if(usetc == tc.REALIZATION && (tc.swapmode == 4|| tc.swapmode == 5) && realizationtime == 1)
            {
                // Second phase, when swapmode is 4 or 5: charge realization_cost, finish with
                // realization2, reset swapmode and realizationtime, move the effect panel away and
                // open the trade menu.
                cc.P2_cash -= tc.realization_cost;
                tc.realization2();
                tc.swapmode = 0;
                tc.destroytc(usetcn);
                usetc = -1;
                tc.taroteffect.transform.localPosition = cc.drowturnposi;
                cc.stocks_trade_menu();
                realizationtime = 0;
            }
            //交換カードの処理
            else if (usetc == tc.EXCHANGE)
            {
                // cpu_exchange clears usetc itself, so this branch runs once for each EXCHANGE
                // use.
                cpu_exchange();
            }else if(usetc == tc.SWAPHAND)
            {
                // SWAPHAND spans three calls. swapmode 1 picks player 2's card and targets player
                // 1. swapmode 2 picks player 1's card and performs the swap. Mode 20 delays the
                // cleanup by one call, after which mode 10 is set and the card is destroyed.
                if (tc.swapmode == 1)
                {
                    // swap_select and swap_do receive slot objects, not indexes.
                    cc.swap_select(swaphand_AI2());
                    tc.target_Player1_cpu(usetcn);
                    tc.swaphand2();
                }
                else if (tc.swapmode == 2)
                {
                    cc.swap_do(swaphand_AI3());
                    tc.taroteffect.transform.localPosition = cc.drowturnposi;
                    tc.eeSw();
                    tc.swapmode = 20;
                }
                else if (tc.swapmode == 20)
                {
                    tc.swapmode = 10;
                    tc.destroytc(usetcn);
                    usetc = -1;
                    cc.stocks_trade_menu();
                }
            }
            else
            {
                //タロットカード使用時
                if (tc.taroteffect.transform.localPosition == menuposi)
                {
                    // The effect panel is up, so tcused_AI charges and closes a card whose effect
                    // has already run.
                    tcused_AI();
                }
                //売り―ステート取引の手数料
                else if (cc.minus_cash.transform.localPosition == menuposi)
                {
                    // trading_AI_minus either moves saling to menuposi3 or declines the trade.
                    // minus_cash is then moved away so this branch does not repeat.
                    trading_AI_minus();
                    cc.minus_cash.transform.localPosition = drowturnposi;
                }
                //取引にいくか判定の処理
                else if (cc.tradingcheck.transform.localPosition == menuposi)
                {

                    // trading_AI chooses to buy, sell or decline, and tradingcheck is then moved
                    // away.
                    trading_AI();
                    cc.tradingcheck.transform.localPosition = drowturnposi;
                }
                //ストック取引
                else if (cc.buying.transform.localPosition == menuposi3)
                {
                    // buying and saling are compared with menuposi3, the origin, where the trading
                    // methods put them once they have set the quantity. This call confirms the
                    // trade with trade_decide, so a trade spans two calls.
                    cc.trade_decide();
                    cc.buying.transform.localPosition = drowturnposi;
                }
                else if (cc.saling.transform.localPosition == menuposi3)
                {
                    cc.trade_decide();
                    cc.saling.transform.localPosition = drowturnposi;
                }
                else if (cc.toshicheck.transform.localPosition == menuposi)
                {
                    // R is 1 to 14, so investment is declined on one chance in fourteen. Otherwise
                    // investment_AI makes the choice.
                    R = Random.Range(1, 15);
                    if (R == 1)
                    {
                        cc.inventment_menu_no();
                    }
                    else
                    {
                        investment_AI(R);
                    }
                }
                //投資するかしないか判定中
                else if (cc.investing.transform.localPosition == menuposi3)
                {
                    // An investment method moved investing to the origin on an earlier call; this
                    // call confirms it.
                    cc.investment_decide();
                }
                //決算判定中
                else if (cc.kessan_display.transform.localPosition == kessanposi)
                {
                    // kessan_display gets to kessanposi through the branch further below. Here it
                    // and both NaturalPhenomenon panels are moved away, kessantruesyori runs, and
                    // turn_display is placed at menuposi for the draw branch to handle next.
                    cc.kessan_display.transform.localPosition = drowturnposi;
                    np.NP_forecast_S.transform.localPosition = drowturnposi;
                    np.NP_event_S.transform.localPosition = drowturnposi;
                    cc.kessantruesyori();
                    cc.turn_display.transform.localPosition = menuposi;
                }
                else if (np.NP_forecast_S.transform.localPosition == menuposi2 || np.NP_event_S.transform.localPosition == menuposi2)
                {
                    // If either NaturalPhenomenon panel is at menuposi2, both are moved away and
                    // turndisplay is called.
                    np.NP_forecast_S.transform.localPosition = drowturnposi;
                    np.NP_event_S.transform.localPosition = drowturnposi;
                    cc.turndisplay();
                }
                else if (cc.kessan_S.transform.localPosition == menuposi)
                {
                    // kessan_display moves to the origin as an intermediate state. Over the
                    // following calls it goes from the origin to kessanposi and then to
                    // drowturnposi, one step per call.
                    cc.kessandisplay();
                    cc.kessan_display.transform.localPosition = menuposi3;
                    cc.kessan_S.transform.localPosition = drowturnposi;
                }
                else if (cc.kessan_display.transform.localPosition == menuposi3)
                {
                    // The panel moves to kessanposi first, so the kessanposi branch ends the
                    // sequence later unless a path below moves it away now. With npcheck 0, a
                    // forecast runs for cc.SEASON. With npcheck above 0 and npturncount 4, the
                    // event runs. Otherwise kessantruesyori runs and the turn display opens at
                    // once.
                    cc.kessan_display.transform.localPosition = kessanposi;
                    if (np.npcheck == 0)
                    {
                        // NP_forecast can change npcheck, so npcheck is read again right after the
                        // call.
                        np.NP_forecast(cc.SEASON);
                        if (np.npcheck == 2)
                        {
                            cc.kessantruesyori();
                            cc.turn_display.transform.localPosition = menuposi;
                            cc.kessan_display.transform.localPosition = drowturnposi;
                            // If the forecast set npcheck to 2, the turn ends at once and npcheck
                            // returns to 0, so the next kessan again takes the forecast path.
                            np.npcheck = 0;
                        }
                    }
                    else if (np.npcheck > 0 && np.npturncount == 4)
                    {
                        // After the event, kessan_display stays at kessanposi, so the kessanposi
                        // branch ends the turn on a later call.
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
    //カードの引き順処理
    
    void drowdonotMAX(int drawcard)
    {
        // A drawcard of -1 means no card is pending, and the call does nothing. Otherwise the card
        // goes into the first empty hand slot and the loop stops there. With no empty slot the
        // hand is left unchanged.
        if (drawcard != -1)
        {
            for (int i = 0; i < cc.p2c.Length; i++)
            {
                if (cc.p2c[i] == -1)
                {
                    cc.p2c[i] = drawcard;
                    // Rank and suit come from the card's Icard value: rank is 1 plus the remainder
                    // by 13, so 1 to 13, and suit is the quotient. For Icard 27, rank is 1 + 1 = 2
                    // and suit is 2.
                    cc.p2cn[i] = 1 + cc.Icard[cc.p2c[i]] % 13;
                    cc.p2cs[i] = cc.Icard[cc.p2c[i]] / 13;
                    // Both pending draw fields are cleared, whichever one was passed in.
                    cc.drawcard1 = -1;
                    cc.drawcard2 = -1;
                    StartCoroutine(cc.movetodrow());
                    cc.drowturn.transform.localPosition = drowturnposi;
                    // Follow-up after a placement. A pending player 2 oversupply increments
                    // oscount2, draws again and sets oversupply_end, so it happens once per
                    // oversupply. Otherwise, with no tarot card in use, an odd now_turn draws a
                    // tarot card and an even one opens the tarot use menu. With a tarot card in
                    // use, neither happens, because cpu2's card branch carries on.
                    if (cc.oversupplymode2 == 1 && cc.oversupply_end == 0)
                    {
                        cc.oscount2 += 1;
                        cc.draw();
                        cc.oversupply_end = 1;
                        cc.displaydrawcard();
                    }
                    else if (cc.now_turn % 2 != 0 && usetc == -1)
                    {
                        tc.tarotcarddrow();
                    }else if(usetc == -1)
                    {
                        tc.tarotcarduse.transform.localPosition = menuposi;
                    }
                    break;
                }
            }
        }
    }


    /// <summary>
    /// Chooses how a full hand discards, by profile. Each profile mixes three methods:
    /// suit_retention keeps one suit, max_discard drops the lowest rank, and Rdiscard drops a
    /// random card.
    /// </summary>
    void drowMAX(int drawcard)
    {
        // rand is 0 to 9, giving ten equal chances. Profile 3: 0–6 keep suit 2, 7–8 drop the
        // lowest, 9 random. Profile 4: 0–7 keep suit 3, 8 lowest, 9 random. Profile 5: 0–2 keep
        // suit 0, 3–8 lowest, 9 random. Profile 6: 0–7 keep suit 1, 8 lowest, 9 random. Any other
        // mode, including mode 7 with another story value, discards at random.
        int rand = Random.Range(0, 10);
        if (BattleSelect.BATTLEMODE == 3 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 1))
        {
            if (rand <= 6)
            {
                suit_retention(drawcard, 2);
            }
            else if (rand > 6 && rand < 9)
            {
                max_discard(drawcard);
            }
            else if (rand == 9)
            {
                Rdiscard(drawcard);
            }
        }
        else if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
        {
            if (rand <= 7)
            {
                suit_retention(drawcard, 3);
            }
            else if (rand > 7 && rand < 9)
            {
                max_discard(drawcard);
            }
            else if (rand == 9)
            {
                Rdiscard(drawcard);
            }
        }
        else if (BattleSelect.BATTLEMODE == 5 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 3))
        {
            if (rand <= 2)
            {
                suit_retention(drawcard, 0);
            }
            else if (rand > 2 && rand < 9)
            {
                max_discard(drawcard);
            }
            else if (rand == 9)
            {
                Rdiscard(drawcard);
            }
        }
        else if (BattleSelect.BATTLEMODE == 6 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4))
        {
            if (rand <= 7)
            {
                suit_retention(drawcard, 1);
            }
            else if (rand > 7 && rand < 9)
            {
                max_discard(drawcard);
            }
            else if (rand == 9)
            {
                Rdiscard(drawcard);
            }
        }
        else
        {
            Rdiscard(drawcard);
        }
    }


    void max_discard(int drawcard)
    {
        // Starts with the drawn card marked for dropping (index 5) and its rank as the lowest,
        // then looks for a hand card with a strictly lower rank; ties keep the earlier choice. For
        // example, drawn rank 4 with hand ranks 9, 3, 7, 3, 12 drops slot 1, the first 3.
        int lowest = 0;
        int discardnumber = 5;
        lowest = 1 + cc.Icard[drawcard] % 13;
        for (int i = 0; i < cc.p2c.Length; i++)
        {
            if (cc.p2cn[i] < lowest)
            {
                lowest = cc.p2cn[i];
                discardnumber = i;
            }
        }
        // allsuit applies the choice, where index 5 drops the drawn card and leaves the hand as it
        // was.
        allsuit(discardnumber,drawcard);
    }


    void suit_retention(int drawcard, int suit)
    {
        // discarddonot covers hand slots 0 to 4, with index 5 for the drawn card. A 1 marks a card
        // whose suit differs from the wanted one.
        int[] discarddonot = new int[6];
        int suitcount = 0;
        int trueitemcount2 = 0;
        int discardnumber = 0;
        int rand = 0;
        for(int i = 0; i < discarddonot.Length; i++)
        {
            discarddonot[i] = 0;
        }
        for(int i = 0; i < cc.p2c.Length; i++)
        {
            if(cc.p2cs[i] == suit)
            {
                suitcount++;
            }
        }
        // suitcount covers the five hand cards plus the drawn card, so a count of 6 means every
        // card is in the wanted suit.
        if(cc.Icard[drawcard] / 13 == suit)
        {
            suitcount ++;
        }
        // When all six cards are in the suit, the method falls back to dropping the lowest rank,
        // as max_discard does.
        if(suitcount == 6)
        {
            // For example, drawn rank 6 with hand ranks 8, 2, 9, 10, 4 drops slot 1.
            trueitemcount2 = 1 + cc.Icard[drawcard] % 13;
            discardnumber = 5;
            for (int i = 0; i < cc.p2c.Length; i++)
            {
                if(cc.p2cn[i] < trueitemcount2)
                {
                    trueitemcount2 = cc.p2cn[i];
                    discardnumber = i;
                }
            }
        }
        else
        {
            // Otherwise at least one of the six cards is off-suit, because the marking test is the
            // exact opposite of the counting test. So discardnumber always ends on a marked index.
            for (int i = 0; i < cc.p2c.Length; i++)
            {
                if (cc.p2cs[i] != suit)
                {
                    discarddonot[i] = 1;
                }
            }
            // The drawn card has no p2cs entry yet, so its suit is taken from its own Icard value.
            if(cc.Icard[drawcard] / 13 != suit)
            {
                discarddonot[5] = 1;
            }
            // The choice starts at the first marked card. Each marked card then gets a
            // one-in-three chance (rand 0 out of 0 to 2) to replace it, and the last one that
            // rolls 0 wins. For example, with marks at 1 and 5 and both rolling 0, the drawn card
            // (5) is dropped.
            for (int i = 0; i < discarddonot.Length; i++)
            {
                if(discarddonot[i] == 1)
                {
                    discardnumber = i;
                    break;
                }
            }
            for(int i = 0; i < discarddonot.Length; i++)
            {
                if(discarddonot[i] == 1)
                {
                    rand = Random.Range(0, 3);
                    if(rand == 0)
                    {
                        discardnumber = i;
                    }
                }
            }
        }
        // allsuit places the drawn card in the chosen slot, or drops it when the index is 5.
        allsuit(discardnumber, drawcard);
    }

    
    /// <summary>
    /// An R of 0 to 4 puts the drawn card in that hand slot, recomputes its rank and suit, and
    /// animates that slot's object. An R of 5 animates the drawn card to cc.dc and leaves the hand
    /// unchanged; any other value does nothing. This parameter hides the R field. Every branch then
    /// moves drowturn_MAX away, calls shiharaidrowMAX and runs the same follow-up as drowdonotMAX.
    /// </summary>
    void allsuit(int R, int drawcard)
    {
        if (R == 0)
        {
            cc.p2c[0] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[0] = 1 + cc.Icard[cc.p2c[0]] % 13;
            cc.p2cs[0] = cc.Icard[cc.p2c[0]] / 13;
            // Each hand index has its own object, p2c1 to p2c5, so the animated object must match
            // the array index that was written.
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }else if(usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 1)
        {
            cc.p2c[1] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[1] = 1 + cc.Icard[cc.p2c[1]] % 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 2)
        {
            cc.p2c[2] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[2] = 1 + cc.Icard[cc.p2c[2]] % 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 3)
        {
            cc.p2c[3] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[3] = 1 + cc.Icard[cc.p2c[3]] % 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 4)
        {
            cc.p2c[4] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[4] = 1 + cc.Icard[cc.p2c[4]] % 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 5)
        {
            // Dropping the drawn card still clears both draw fields and calls shiharaidrowMAX, as
            // the replacement branches do.
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
    }


    void Rdiscard(int drawcard)
    {
        // Picks an index from 0 to 5, one chance in six each, using the shared R field. Each
        // branch does the same as allsuit does for the same index.
        R = Random.Range(0, 6);
        if (R == 0)
        {
            cc.p2c[0] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[0] = 1 + cc.Icard[cc.p2c[0]] % 13;
            cc.p2cs[0] = cc.Icard[cc.p2c[0]] / 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 1)
        {
            cc.p2c[1] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[1] = 1 + cc.Icard[cc.p2c[1]] % 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 2)
        {
            cc.p2c[2] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[2] = 1 + cc.Icard[cc.p2c[2]] % 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 3)
        {
            cc.p2c[3] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[3] = 1 + cc.Icard[cc.p2c[3]] % 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 4)
        {
            cc.p2c[4] = drawcard;
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
            cc.p2cn[4] = 1 + cc.Icard[cc.p2c[4]] % 13;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
        else if (R == 5)
        {
            cc.drawcard1 = -1;
            cc.drawcard2 = -1;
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
            else if (cc.now_turn % 2 != 0 && usetc == -1)
            {
                tc.tarotcarddrow();
            }
            else if (usetc == -1)
            {
                tc.tarotcarduse.transform.localPosition = menuposi;
            }
        }
    }

    void buying(int maisu)
    {
        // Calls trade_plus maisu times to set the quantity, for both buying and selling. A count
        // of 0 calls it not at all.
        for (int i = 0; i < maisu; i++)
        {
            cc.trade_plus();
        }
    }

    void trading_AI_minus()
    {
        // With no stock of any suit there is nothing to sell, so the trade is declined.
        if (cc.P2_s_stock == 0 && cc.P2_h_stock == 0 && cc.P2_d_stock == 0 && cc.P2_c_stock == 0)
        {
            cc.stocks_trade_menu_no();
            return;
        }
        //AIが所持しているストックをある程度売り切る。
        if (np.npcheck == np.mosyo1 || np.npcheck == np.mosyo2)
        {
            // During the mosyo events suit 2 is sold, except under profile 6 (or story 4), whose
            // empty block falls through to the value-based choice below.
            if (BattleSelect.BATTLEMODE == 6 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4))
            {

            }
            else
            {
                // Sells 10, or everything held if there are fewer. With none held, the code falls
                // through to the value-based choice.
                if (cc.P2_h_stock >= 10)
                {
                    // A sale is prepared by setting STOCK_MODE to SALING, SUIT to the stock number
                    // and saling to the origin, then entering the quantity. cpu2 confirms it with
                    // trade_decide on the next call.
                    cc.STOCK_MODE = cc.SALING;
                    cc.SUIT = 2;
                    cc.saling.transform.localPosition = menuposi3;
                    buying(10);
                    return;
                }
                else if (cc.P2_h_stock > 0)
                {
                    cc.STOCK_MODE = cc.SALING;
                    cc.SUIT = 2;
                    cc.saling.transform.localPosition = menuposi3;
                    buying(cc.P2_h_stock);
                    return;
                }
            }
        }
        else if (np.npcheck == np.taihu1 || np.npcheck == np.taihu2)
        {
            // The taihu events sell stock 3, nadare stock 4 and kozui stock 1, each capped at 10
            // in the same way.
            if (cc.P2_d_stock >= 10)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 3;
                cc.saling.transform.localPosition = menuposi3;
                buying(10);
                return;
            }
            else if (cc.P2_d_stock > 0)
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
            else if (cc.P2_c_stock > 0)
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
            else if (cc.P2_s_stock > 0)
            {
                cc.STOCK_MODE = cc.SALING;
                cc.SUIT = 1;
                cc.saling.transform.localPosition = menuposi3;
                buying(cc.P2_s_stock);
                return;
            }
        }
        // Chooses the stock to sell by held value, count times price. Each test compares a suit
        // only with the one before it, and a later true test overrides. For example, held values
        // of 100, 200, 150 and 50 give 2, because the second beats the first, the third does not
        // beat the second, and the fourth does not beat the third.
        int h_stock_rate = 1;
        if (cc.P2_h_stock * cc.h_stock_value > cc.P2_s_stock * cc.s_stock_value)
        {
            h_stock_rate = 2;
        }
        if (cc.P2_d_stock * cc.d_stock_value > cc.P2_h_stock * cc.h_stock_value)
        {
            h_stock_rate = 3;
        }
        if (cc.P2_c_stock * cc.c_stock_value > cc.P2_d_stock * cc.d_stock_value)
        {
            h_stock_rate = 4;
        }
        switch (h_stock_rate)
        {
            case 1:
                // Sale proceeds are estimated at half the price per stock, using integer division.
                // The smallest lot of 1, 3, 5 or 9 whose estimate reaches 50 minus cash is sold.
                // With cash at 50 or more, the target is 0 or below, so one stock is sold.
                // Example: cash 20 and price 40 give 20 for one stock, short of 30, while three
                // give 60, so three are sold if held.
                if(cc.s_stock_value / 2 >= 50 - cc.P2_cash && cc.P2_s_stock >= 1)
                {
                    cc.STOCK_MODE = cc.SALING;
                    cc.SUIT = 1;
                    cc.saling.transform.localPosition = menuposi3;
                    buying(1);
                }else if(cc.s_stock_value / 2 * 3 >= 50 - cc.P2_cash && cc.P2_s_stock >= 3)
                {
                    cc.STOCK_MODE = cc.SALING;
                    cc.SUIT = 1;
                    cc.saling.transform.localPosition = menuposi3;
                    buying(3);
                }else if(cc.s_stock_value / 2 * 5 >= 50 - cc.P2_cash && cc.P2_s_stock >= 5)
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
                }else if (cc.P2_s_stock >= 10)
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
            // Cases 2 to 4 repeat case 1 for stocks 2, 3 and 4.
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

    
    void trading_AI()
    {
        // Event-driven selling works as in trading_AI_minus, but in lots of 10, 5 or 3. Holding
        // fewer than 3 falls through to the buying logic.
        if (np.npcheck == np.mosyo1 || np.npcheck == np.mosyo2)
        {
            if (BattleSelect.BATTLEMODE == 6 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4))
            {

            }
            else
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
        
        // R is 1 to 10, so on eight chances in ten the profile's own stock is topped up first:
        // stock 3 for profile 3, 4 for profile 4, 1 for profile 5 and 2 for profile 6.
        R = Random.Range(1, 11);
        //取引はストックのほうを優先
        if (R < 9)
        {
            if(BattleSelect.BATTLEMODE == 3 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 1))
            {
                // Applies only when fewer than 3 are held. It buys the largest of 10, 5, 3 or 1
                // that leaves at least 100 cash, or declines, and the return ends the choice
                // either way. With 3 or more held, the code goes on to the hand-based purchase.
                if(cc.P2_d_stock < 3)
                {
                    // For example, price 30 and cash 450: 10 × 30 + 100 = 400 fits, so 10 are
                    // bought.
                    if(cc.P2_cash >= cc.d_stock_value * 10 + 100)
                    {
                        cc.STOCK_MODE = cc.BUYING;
                        cc.SUIT = 3;
                        cc.buying.transform.localPosition = menuposi3;
                        buying(10);
                    }else if(cc.P2_cash >= cc.d_stock_value * 5 + 100)
                    {
                        cc.STOCK_MODE = cc.BUYING;
                        cc.SUIT = 3;
                        cc.buying.transform.localPosition = menuposi3;
                        buying(5);
                    }else if(cc.P2_cash >= cc.d_stock_value * 3 + 100)
                    {
                        cc.STOCK_MODE = cc.BUYING;
                        cc.SUIT = 3;
                        cc.buying.transform.localPosition = menuposi3;
                        buying(3);
                    }else if(cc.P2_cash >= cc.d_stock_value * 1 + 100)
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
                    return;
                }
            }
            else if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
            {
                // Profiles 4, 5 and 6 repeat the same ladder for their own stock.
                if (cc.P2_c_stock < 3)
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
                    return;
                }
            }
            else if (BattleSelect.BATTLEMODE == 5 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 3))
            {
                if (cc.P2_s_stock < 3)
                {
                    if (cc.P2_cash >= cc.s_stock_value * 10 + 100)
                    {
                        cc.STOCK_MODE = cc.BUYING;
                        cc.SUIT = 1;
                        cc.buying.transform.localPosition = menuposi3;
                        buying(10);
                    }
                    else if (cc.P2_cash >= cc.s_stock_value * 5 + 100)
                    {
                        cc.STOCK_MODE = cc.BUYING;
                        cc.SUIT = 1;
                        cc.buying.transform.localPosition = menuposi3;
                        buying(5);
                    }
                    else if (cc.P2_cash >= cc.s_stock_value * 3 + 100)
                    {
                        cc.STOCK_MODE = cc.BUYING;
                        cc.SUIT = 1;
                        cc.buying.transform.localPosition = menuposi3;
                        buying(3);
                    }
                    else if (cc.P2_cash >= cc.s_stock_value * 1 + 100)
                    {
                        cc.STOCK_MODE = cc.BUYING;
                        cc.SUIT = 1;
                        cc.buying.transform.localPosition = menuposi3;
                        buying(1);
                    }
                    else
                    {
                        cc.stocks_trade_menu_no();
                    }
                    return;
                }
            }
            else if (BattleSelect.BATTLEMODE == 6 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4))
            {
                if (cc.P2_h_stock < 3)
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
                    return;
                }
            }
        }
        // A random cash reserve of 60 to 149 that must remain after buying.
        R = Random.Range(60, 150);
        // Sums the hand ranks for each suit index 0 to 3. A slot whose suit is outside that range
        // adds nothing.
        int[] sum = new int[4];
        sum[0] = 0;
        sum[1] = 0;
        sum[2] = 0;
        sum[3] = 0;
        for (int i = 0; i < cc.p2cs.Length; i++)
        {
            if(cc.p2cs[i] == 0)
            {
                sum[0] += cc.p2cn[i];
            }
            if(cc.p2cs[i] == 1)
            {
                sum[1] += cc.p2cn[i];
            }
            if(cc.p2cs[i] == 2)
            {
                sum[2] += cc.p2cn[i];
            }
            if(cc.p2cs[i] == 3)
            {
                sum[3] += cc.p2cn[i];
            }
        }
        // Buys the stock whose hand suit has the highest rank sum; suit index n maps to cc.SUIT n
        // + 1. Ties go to the lower index because each test uses >=, and one of the four tests
        // always holds. The lot is the largest of 10, 8, 5, 3, 2 or 1 whose cost plus the reserve
        // fits in cash. Example: cash 500, price 40, reserve 100 gives 10 × 40 + 100 = 500, so 10
        // are bought.
        if(sum[0] >= sum[1] && sum[0] >= sum[2] && sum[0] >= sum[3])
        {
            if (cc.P2_cash >= cc.s_stock_value * 10 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(10);
            }
            else if (cc.P2_cash >= cc.s_stock_value * 8 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(8);
            }
            else if (cc.P2_cash >= cc.s_stock_value * 5 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(5);
            }
            else if (cc.P2_cash >= cc.s_stock_value * 3 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(3);
            }
            else if (cc.P2_cash >= cc.s_stock_value * 2 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(2);
            }
            else if (cc.P2_cash >= cc.s_stock_value * 1 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 1;
                cc.buying.transform.localPosition = menuposi3;
                buying(1);
            }
            else
            {
                cc.stocks_trade_menu_no();
            }
        }
        else if (sum[1] >= sum[0] && sum[1] >= sum[2] && sum[1] >= sum[3])
        {
            if (cc.P2_cash >= cc.h_stock_value * 10 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(10);
            }
            else if (cc.P2_cash >= cc.h_stock_value * 8 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(8);
            }
            else if (cc.P2_cash >= cc.h_stock_value * 5 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(5);
            }
            else if (cc.P2_cash >= cc.h_stock_value * 3 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(3);
            }
            else if (cc.P2_cash >= cc.h_stock_value * 2 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 2;
                cc.buying.transform.localPosition = menuposi3;
                buying(2);
            }
            else if (cc.P2_cash >= cc.h_stock_value * 1 + R)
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
        else if (sum[2] >= sum[0] && sum[2] >= sum[1] && sum[2] >= sum[3])
        {
            if (cc.P2_cash >= cc.d_stock_value * 10 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(10);
            }
            else if (cc.P2_cash >= cc.d_stock_value * 8 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(8);
            }
            else if (cc.P2_cash >= cc.d_stock_value * 5 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(5);
            }
            else if (cc.P2_cash >= cc.d_stock_value * 3 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(3);
            }
            else if (cc.P2_cash >= cc.d_stock_value * 2 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 3;
                cc.buying.transform.localPosition = menuposi3;
                buying(2);
            }
            else if (cc.P2_cash >= cc.d_stock_value * 1 + R)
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
        else if (sum[3] >= sum[0] && sum[3] >= sum[1] && sum[3] >= sum[2])
        {
            if (cc.P2_cash >= cc.c_stock_value * 10 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(10);
            }
            else if (cc.P2_cash >= cc.c_stock_value * 8 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(8);
            }
            else if (cc.P2_cash >= cc.c_stock_value * 5 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(5);
            }
            else if (cc.P2_cash >= cc.c_stock_value * 3 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(3);
            }
            else if (cc.P2_cash >= cc.c_stock_value * 2 + R)
            {
                cc.STOCK_MODE = cc.BUYING;
                cc.SUIT = 4;
                cc.buying.transform.localPosition = menuposi3;
                buying(2);
            }
            else if (cc.P2_cash >= cc.c_stock_value * 1 + R)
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


    void tcuse_AI()
    {
        // With tarot slot 0 empty, use is declined without looking at the other slots.
        if(tc.p2tc[0] != -1)
        {
            // Each profile tries cards in a fixed priority order, and the first card whose
            // conditions hold and that is found in a slot is started. Starting a card means
            // highlighting its slot, moving the use menu away, calling the card's start method,
            // recording the slot in usetcn and returning. Where +50 is added to a cost, 50 cash is
            // kept spare.
            if (BattleSelect.BATTLEMODE == 3 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 1))
            {
                // Cards that add a hand card require hand slot 4 to be empty, along with enough
                // cash and stock and a true result from the card's own test.
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.return1_cost && cc.P2_d_stock >= tc.return1_stockcost && return_AI())
                {
                    for(int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.RETURN1)
                        {
                            usetc = tc.RETURN1;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.return1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                // The stock checked here is P2_d_stock, the same field tcused_AI later charges
                // seizure_stockcost to.
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.seizure_cost && cc.P2_d_stock >= tc.seizure_stockcost && seizure_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SEIZURE)
                        {
                            usetc = tc.SEIZURE;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.seizure1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                // SALARY needs investmaisu_P2 above 2, and its cost is taken in tcused_AI.
                if(cc.P2_cash >= tc.salary_cost && cc.investmaisu_P2 > 2)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SALARY)
                        {
                            usetc = tc.SALARY;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.salary1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                // BAN is tried only when player 1's hand slot 3 is filled.
                if(cc.P2_cash >= tc.ban_cost + 50 && cc.p1c[3] != -1)
                {
                    for(int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.BAN)
                        {
                            usetc = tc.BAN;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.ban1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                // BALANCE calls balance2 before balance1. MERCY later calls mercy2 before mercy1
                // in the same way.
                if(cc.P2_cash >= tc.balance_cost + 50 && balance_AI())
                {
                    for(int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.BALANCE)
                        {
                            usetc = tc.BALANCE;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.balance2();
                            tc.balance1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.coin_cost && cc.P2_d_stock >= tc.coin_stockcost)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.COIN)
                        {
                            usetc = tc.COIN;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            // sevenmode 1 is set before diamond_do, so the drowturn branches treat
                            // the next placement as this card's first pass.
                            tc.sevenmode = 1;
                            cc.diamond_do();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.p2c[3] == -1 && cc.P2_cash >= tc.import_cost)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.IMPORT)
                        {
                            usetc = tc.IMPORT;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            // IMPORT starts with seven_do and sevenmode 2, which the drowturn
                            // branches expect for its first pass. It checks hand slot 3 rather
                            // than 4.
                            cc.seven_do();
                            tc.sevenmode = 2;
                            usetcn = i;
                            return;
                        }
                    }
                }
                // SALE is tried only while cc.salemode is 0.
                if(cc.P2_cash >= tc.sale_cost + 50 && cc.salemode == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SALE)
                        {
                            usetc = tc.SALE;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.sale1();
                            usetcn = i;
                            return;
                        }
                    }
                }
            }
            else if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
            {
                // Profile 4 (or story 2) priority order: HARVEST, RETENTION, EXCHANGE, WAND,
                // REUSE, SALE, MERCY, then REALIZATION.
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.harvest_cost && cc.P2_c_stock >= tc.harvest_stockcost && harvest_AI())
                {
                    for(int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.HARVEST)
                        {
                            usetc = tc.HARVEST;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.harvest1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.retention_cost && cc.P2_c_stock >= tc.retention_stockcost && retention_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.RETENTION)
                        {
                            usetc = tc.RETENTION;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.retention1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.exchange_cost)
                {
                    if (cc.p1c[0] != 0 || cc.p2c[0] != -1)
                    {
                        for(int i = 0; i < 4; i++)
                        {
                            if(tc.p2tc[i] == tc.EXCHANGE)
                            {
                                usetc = tc.EXCHANGE;
                                tcselect2(i);
                                tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                                tc.exchange1();
                                // exchangemode 1 marks the exchange as started. cpu2 later handles
                                // mode 2, and its EXCHANGE branch calls cpu_exchange.
                                tc.exchangemode = 1;
                                usetcn = i;
                                return;
                            }
                        }
                    }
                }
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.wand_cost && cc.P2_c_stock >= tc.wand_stockcost)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.WAND)
                        {
                            usetc = tc.WAND;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.sevenmode = 1;
                            cc.clover_do();
                            usetcn = i;
                            return;
                        }
                    }
                }
                // REUSE waits until now_turn is at least 5 and reuse_AI agrees. reuse_do runs
                // right after reuse1.
                if(cc.P2_cash >= tc.reuse_cost + 50 && cc.now_turn >= 5 && reuse_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.REUSE)
                        {
                            usetc = tc.REUSE;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.reuse1();
                            cc.reuse_do();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.sale_cost + 50 && cc.salemode == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SALE)
                        {
                            usetc = tc.SALE;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.sale1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.mercy_cost && mercy_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.MERCY)
                        {
                            usetc = tc.MERCY;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.mercy2();
                            tc.mercy1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                // REALIZATION needs player 1's tarot slot 0 to be filled. cpu2's realization
                // branch later picks among player 1's filled slots.
                if(cc.P2_cash >= tc.realization_cost && tc.p1tc[0] != -1)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.REALIZATION)
                        {
                            usetc = tc.REALIZATION;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.realization1();
                            usetcn = i;
                            return;
                        }
                    }
                }
            }
            else if(BattleSelect.BATTLEMODE == 5 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 3))
            {
                // Profile 5 (or story 3) priority order: SELECTION, PLUNDER, SWAPHAND, SEVEN,
                // OVERSUPPLY, SUSPENSION, BAN, REALIZATION, then SWORD.
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.selection_cost && cc.P2_s_stock >= tc.selection_stockcost && selection_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SELECTION)
                        {
                            usetc = tc.SELECTION;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.selection1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.plunder_cost && cc.P2_s_stock >= tc.plunder_stockcost && plunder_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.PLUNDER)
                        {
                            usetc = tc.PLUNDER;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.plunder1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.swaphand_cost && cc.p1c[0] != 0 && cc.p2c[0] != -1 && swaphand_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SWAPHAND)
                        {
                            usetc = tc.SWAPHAND;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.swaphand1();
                            // SWAPHAND also sets exchangemode 1, as EXCHANGE does.
                            tc.exchangemode = 1;
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.seven_cost)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SEVEN)
                        {
                            usetc = tc.SEVEN;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            // SEVEN gets sevenmode 1 and seven_do here. Its card is placed and
                            // charged on the next draw in a single pass.
                            tc.sevenmode = 1;
                            cc.seven_do();
                            usetcn = i;
                            return;
                        }
                    }
                }
                // OVERSUPPLY needs cc.oversupplymode1 at 0 and player 1's hand slot 3 filled.
                if(cc.P2_cash >= tc.oversupply_cost && cc.oversupplymode1 == 0 && cc.p1c[3] != -1)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.OVERSUPPLY)
                        {
                            usetc = tc.OVERSUPPLY;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.oversupply1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.suspension_cost + 50 )
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SUSPENSION)
                        {
                            usetc = tc.SUSPENSION;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.suspension1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.ban_cost + 50 && cc.p1c[3] != -1)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.BAN)
                        {
                            usetc = tc.BAN;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.ban1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.realization_cost && tc.p1tc[0] != -1)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.REALIZATION)
                        {
                            usetc = tc.REALIZATION;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.realization1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.sword_cost && cc.P2_s_stock >= tc.sword_stockcost)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SWORD)
                        {
                            usetc = tc.SWORD;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.sevenmode = 1;
                            cc.sword_do();
                            usetcn = i;
                            return;
                        }
                    }
                }
            }
            else if(BattleSelect.BATTLEMODE == 6 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4))
            {
                // Profile 6 (or story 4) priority order: DOUBLE, SALARY, DEDICATION, IMPORT, CUP,
                // ADVANCE, RENEWAL, SUSPENSION, then SURGE.
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.double_cost && cc.P2_h_stock >= tc.double_stockcost && double_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.DOUBLE)
                        {
                            usetc = tc.DOUBLE;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.double1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if (cc.P2_cash >= tc.salary_cost && cc.investmaisu_P2 > 2)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SALARY)
                        {
                            usetc = tc.SALARY;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.salary1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.dedication_cost && cc.P2_h_stock >= tc.dedication_stockcost && dedication_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.DEDICATION)
                        {
                            usetc = tc.DEDICATION;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.dedication1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.p2c[3] == -1 && cc.P2_cash >= tc.import_cost)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.IMPORT)
                        {
                            usetc = tc.IMPORT;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            cc.seven_do();
                            tc.sevenmode = 2;
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.p2c[4] == -1 && cc.P2_cash >= tc.cup_cost && cc.P2_h_stock >= tc.cup_stockcost)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.CUP)
                        {
                            usetc = tc.CUP;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.sevenmode = 1;
                            cc.heart_do();
                            usetcn = i;
                            return;
                        }
                    }
                }
                // ADVANCE and SURGE are tried only while their cc mode flags, advancemode and
                // surgemode, are 0.
                if(cc.P2_cash >= tc.advance_cost && cc.advancemode == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.ADVANCE)
                        {
                            usetc = tc.ADVANCE;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.advance1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.renewal_cost && renewal_AI())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.RENEWAL)
                        {
                            usetc = tc.RENEWAL;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.renewal1();
                            // RENEWAL calls renewal1 and then renewal_do.
                            cc.renewal_do();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.suspension_cost + 50)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SUSPENSION)
                        {
                            usetc = tc.SUSPENSION;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.suspension1();
                            usetcn = i;
                            return;
                        }
                    }
                }
                if(cc.P2_cash >= tc.surge_cost && cc.surgemode == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (tc.p2tc[i] == tc.SURGE)
                        {
                            usetc = tc.SURGE;
                            tcselect2(i);
                            tc.tarotcarduse.transform.localPosition = cc.drowturnposi;
                            tc.surge1();
                            usetcn = i;
                            return;
                        }
                    }
                }
            }
            // Reached when no card in the profile qualified, or when the mode matched no profile.
            // In both cases tarot use is declined.
            tc.tarotcard_donotuse();
        }
        else
        {
            tc.tarotcard_donotuse();
        }
    }


    //交換カードの処理
    void Rexchange2(int r)
    {
        // Maps a player 2 hand index to its slot object and exchanges that card. Indexes outside 0
        // to 4 do nothing.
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
        // This last test is a separate if, but r can match only one branch, so the result is the
        // same as a single chain.
        if (r == 4)
        {
            cc.drow_exchange(cc.p2c5);
        }
    }
    /// <summary>
    /// Maps a player 1 hand index to its slot object and exchanges that card. Indexes outside 0 to
    /// 4 do nothing.
    /// </summary>
    void Rexchange1(int r)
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


    void cpu_exchange()
    {
        // min and turmp track the lowest rank found and its slot. turmp stays 0 when slot 0 is
        // already the lowest.
        int min = 0;
        int turmp = 0;
        if (usetc == tc.EXCHANGE)
        {
            // If player 1's first slot is empty, one of player 2's own cards is exchanged. Profile
            // 4 (or story 2) takes the lowest rank on nine chances in ten (R 0 to 8 out of 0 to 9)
            // and a random filled slot otherwise. Other profiles always pick at random.
            if (cc.p1c[0] == -1)
            {
                if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
                {
                    R = Random.Range(0, 10);
                    if (R < 9)
                    {
                        // The scan keeps the first of equal lowest ranks because the test is
                        // strict. For example, ranks 5, 2, 9, 2, 7 give slot 1.
                        min = cc.p2cn[0];
                        for (int i = 0; i < cc.p2c.Length; i++)
                        {
                            if (min > cc.p2cn[i] && cc.p2cn[i] != -1)
                            {
                                min = cc.p2cn[i];
                                turmp = i;
                            }
                        }
                        Rexchange2(turmp);
                    }
                    else
                    {
                        R = Random.Range(0, 5);
                        // The index is drawn again until it lands on a filled slot.
                        while (cc.p2c[R] == -1)
                        {
                            R = Random.Range(0, 5);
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
                    R = Random.Range(0, 5);
                    while (cc.p2c[R] == -1)
                    {
                        R = Random.Range(0, 5);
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
                // If player 2's first slot is empty, the same choice is made among player 1's
                // cards instead.
                if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
                {
                    R = Random.Range(0, 10);
                    if (R < 9)
                    {
                        min = cc.p1cn[0];
                        for (int i = 0; i < cc.p1c.Length; i++)
                        {
                            if (min > cc.p1cn[i] && cc.p1cn[i] != -1)
                            {
                                min = cc.p1cn[i];
                                turmp = i;
                            }
                        }
                        Rexchange1(turmp);
                    }
                    else
                    {
                        R = Random.Range(0, 5);
                        while (cc.p1c[R] == -1)
                        {
                            R = Random.Range(0, 5);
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
                    R = Random.Range(0, 5);
                    while (cc.p1c[R] == -1)
                    {
                        R = Random.Range(0, 5);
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
                // When both hands have a first card, profile 4 splits R (0 to 9) four ways: 0–4
                // take player 1's lowest rank, 5 a random player 1 card, 6–8 player 2's lowest,
                // and 9 a random player 2 card. Other profiles take a random player 1 card.
                if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
                {
                    R = Random.Range(0, 10);
                    if (R < 5)
                    {
                        min = cc.p1cn[0];
                        for (int i = 0; i < cc.p1c.Length; i++)
                        {
                            if (min > cc.p1cn[i] && cc.p1cn[i] != -1)
                            {
                                min = cc.p1cn[i];
                                turmp = i;
                            }
                        }
                        Rexchange1(turmp);
                    }
                    else if (R == 5)
                    {
                        R = Random.Range(0, 5);
                        while (cc.p1c[R] == -1)
                        {
                            R = Random.Range(0, 5);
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
                    else if(R == 6 || R == 7 || R == 8)
                    {
                        min = cc.p2cn[0];
                        for (int i = 0; i < cc.p2c.Length; i++)
                        {
                            if (min > cc.p2cn[i] && cc.p2cn[i] != -1)
                            {
                                min = cc.p2cn[i];
                                turmp = i;
                            }
                        }
                        Rexchange2(turmp);
                    }
                    else
                    {
                        R = Random.Range(0, 5);
                        while (cc.p2c[R] == -1)
                        {
                            R = Random.Range(0, 5);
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
                    R = Random.Range(0, 5);
                    while (cc.p1c[R] == -1)
                    {
                        R = Random.Range(0, 5);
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
            // The cost is charged once and usetc cleared, so cpu2 does not call this again for the
            // same card.
            cc.P2_cash -= tc.exchange_cost;
            usetc = -1;
        }
    }


    /// <summary>
    /// Tints the chosen tarot slot's image with cc.trump_select. A null slot object is skipped, and
    /// indexes outside 0 to 3 do nothing.
    /// </summary>
    void tcselect2(int i)
    {
        //使用可能なタロットカードを灰色にして使えるようにする
        if (i == 0 && tc.p2tc1 != null)
        {

            tc.p2tc1.GetComponent<Image>().color = cc.trump_select;
        }
        else if (i == 1 && tc.p2tc2 != null)
        {
            tc.p2tc2.GetComponent<Image>().color = cc.trump_select;
        }
        else if (i == 2 && tc.p2tc3 != null)
        {
            tc.p2tc3.GetComponent<Image>().color = cc.trump_select;
        }
        else if (i == 3 && tc.p2tc4 != null)
        {
            tc.p2tc4.GetComponent<Image>().color = cc.trump_select;
        }
    }


    void tcused_AI()
    {
        // Closes cards whose effect already ran. Most take cash, some also a stock, then destroy
        // the card in usetcn, clear usetc, move the effect panel away and open the trade menu.
        // SALARY skips the last two steps, and DEDICATION and RETURN1 take no cash here. An id not
        // listed changes nothing, so the panel stays and this branch is entered again on the next
        // call.
        if(usetc == tc.SALARY)
        {
            tc.salary2();
            cc.P2_cash -= tc.salary_cost;
            tc.destroytc(usetcn);
            usetc = -1;
        }else if(usetc == tc.REUSE)
        {
            cc.P2_cash -= tc.reuse_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.OVERSUPPLY)
        {
            cc.P2_cash -= tc.oversupply_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.ADVANCE)
        {
            cc.P2_cash -= tc.advance_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.SALE)
        {
            cc.P2_cash -= tc.sale_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.SELECTION)
        {
            tc.sevenmode = 0;
            cc.P2_cash -= tc.selection_cost;
            cc.P2_s_stock -= tc.selection_stockcost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.DEDICATION)
        {
            tc.eeDe_2();
            tc.eeDe();
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }
        else if (usetc == tc.RETURN1)
        {
            tc.eeRetu();
            tc.eeRetu_2();
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.RETENTION)
        {
            tc.sevenmode = 0;
            cc.P2_cash -= tc.retention_cost;
            cc.P2_c_stock -= tc.retention_stockcost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.PLUNDER)
        {
            cc.P2_cash -= tc.plunder_cost;
            cc.P2_s_stock -= tc.plunder_stockcost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.DOUBLE)
        {
            cc.P2_cash -= tc.double_cost;
            cc.P2_h_stock -= tc.double_stockcost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.SEIZURE)
        {
            cc.P2_cash -= tc.seizure_cost;
            cc.P2_d_stock -= tc.seizure_stockcost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.HARVEST)
        {
            cc.P2_cash -= tc.harvest_cost;
            cc.P2_c_stock -= tc.harvest_stockcost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.BALANCE)
        {
            cc.P2_cash -= tc.balance_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.MERCY)
        {
            cc.P2_cash -= tc.mercy_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.BAN)
        {
            cc.P2_cash -= tc.ban_cost;
            // banmode1 and suspensionmode1 are set here, when the card closes, not when it starts.
            cc.banmode1 = 1;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.SUSPENSION)
        {
            cc.P2_cash -= tc.suspension_cost;
            cc.suspensionmode1 = 1;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.SURGE)
        {
            cc.P2_cash -= tc.surge_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }else if(usetc == tc.RENEWAL)
        {
            cc.P2_cash -= tc.renewal_cost;
            tc.destroytc(usetcn);
            usetc = -1;
            tc.taroteffect.transform.localPosition = cc.drowturnposi;
            cc.stocks_trade_menu();
        }
    }

    bool renewal_AI()
    {
        // Under profile 6 (or story 4), RENEWAL is refused when player 1 holds two or more suit-1
        // cards. Every other profile accepts it.
        if (BattleSelect.BATTLEMODE == 6 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4))
        {
            int newgro = 0;
            // The loop bound comes from p1c while the values come from p1cs, so both arrays must
            // have the same length.
            for (int i = 0; i < cc.p1c.Length ; i++)
            {
                if (cc.p1cs[i] == 1)
                {
                    newgro++;
                }
            }
            if (newgro >= 2)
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

    bool reuse_AI()
    {
        // Under profile 4 (or story 2), REUSE needs at least three of the first nowIcard entries
        // of cc.carduse to be 47 or more. Other profiles accept it.
        if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
        {
            int eirnos = 0;
            for(int i = 0; i < cc.nowIcard; i++)
            {
                if(cc.carduse[i] >= 47)
                {
                    eirnos++;
                }
            }
            if (eirnos >= 3)
            {
            
                    return true;
                
            }
            else
            {
                return false;
            }
        }
        else
        {
            return true;
        }
    }

    bool swaphand_AI()
    {
        // SWAPHAND qualifies when any of player 1's five cards has suit 0.
        if(cc.p1cs[0] == 0 || cc.p1cs[1] == 0 || cc.p1cs[2] == 0 || cc.p1cs[3] == 0 || cc.p1cs[4] == 0)
        {
            return true;
        }
        return false;
    }
    GameObject swaphand_AI2()
    {
        // Picks the player 2 card to give away. If slot 0 has suit 0 and each of slots 1 to 4 is
        // filled or has suit 0, the lowest-ranked filled slot is returned, trying slots 1 to 4 in
        // order with slot 0 as the fallback. Otherwise the scans below decide, and slot 0's object
        // is the default.
        GameObject h = cc.p2c1;
        if (cc.p2cs[0] == 0)
        {
            if (cc.p2c[1] != -1 || cc.p2cs[1] == 0)
            {
                if (cc.p2c[2] != -1 || cc.p2cs[2] == 0)
                {
                    if (cc.p2c[3] != -1 || cc.p2cs[3] == 0)
                    {
                        if(cc.p2c[4] != -1 || cc.p2cs[4] == 0)
                        {
                            // Ties are taken with >=, so among equal lowest ranks the earliest of
                            // slots 1 to 4 wins.
                            if(cc.p2c[1] != -1 && cc.p2cn[0] >= cc.p2cn[1] && cc.p2cn[2] >= cc.p2cn[1] && cc.p2cn[3] >= cc.p2cn[1] && cc.p2cn[4] >= cc.p2cn[1])
                            {
                                return cc.p2c2;
                            }else if (cc.p2c[2] != -1 && cc.p2cn[0] >= cc.p2cn[2] && cc.p2cn[1] >= cc.p2cn[2] && cc.p2cn[3] >= cc.p2cn[2] && cc.p2cn[4] >= cc.p2cn[2])
                            {
                                return cc.p2c3;
                            }else if (cc.p2c[3] != -1 && cc.p2cn[0] >= cc.p2cn[3] && cc.p2cn[1] >= cc.p2cn[3] && cc.p2cn[2] >= cc.p2cn[3] && cc.p2cn[4] >= cc.p2cn[3])
                            {
                                return cc.p2c4;
                            }else if (cc.p2c[4] != -1 && cc.p2cn[0] >= cc.p2cn[4] && cc.p2cn[1] >= cc.p2cn[4] && cc.p2cn[2] >= cc.p2cn[4] && cc.p2cn[3] >= cc.p2cn[4])
                            {
                                return cc.p2c5;
                            }
                            else
                            {
                                return cc.p2c1;
                            }
                        }
                    }
                }
            }
        }
        // First pass takes the last filled slot whose suit is not 0. The second pass then lets the
        // last such slot with rank 7 or less override it. For example, suits 0, 2, 1, 0, 3 with
        // ranks 4, 9, 5, 8, 11 give slot 4 first, then slot 2.
        if (cc.p2c[0] != -1 && cc.p2cs[0] != 0)
        {
            h = cc.p2c1;
        }
        if(cc.p2c[1] != -1 && cc.p2cs[1] != 0)
        {
            h = cc.p2c2;
        }
        if (cc.p2c[2] != -1 && cc.p2cs[2] != 0)
        {
            h = cc.p2c3;
        }
        if (cc.p2c[3] != -1 && cc.p2cs[3] != 0)
        {
            h = cc.p2c4;
        }
        if (cc.p2c[4] != -1 && cc.p2cs[4] != 0)
        {
            h = cc.p2c5;
        }
        // Rank 7 or less is preferred over the first pass's pick.
        if (cc.p2c[0] != -1 && cc.p2cs[0] != 0 && cc.p2cn[0] <= 7)
        {
            h = cc.p2c1;
        }
        if(cc.p2c[1] != -1 && cc.p2cs[1] != 0 && cc.p2cn[1] <= 7)
        {
            h = cc.p2c2;
        }
        if(cc.p2c[2] != -1 && cc.p2cs[2] != 0 && cc.p2cn[2] <= 7)
        {
            h = cc.p2c3;
        }
        if(cc.p2c[3] != -1 && cc.p2cs[3] != 0 && cc.p2cn[3] <= 7)
        {
            h = cc.p2c4;
        }
        if(cc.p2c[4] != -1 && cc.p2cs[4] != 0 && cc.p2cn[4] <= 7)
        {
            h = cc.p2c5;
        }
        return h;
    }

    GameObject swaphand_AI3()
    {
        // Picks the player 1 card to take. It mirrors swaphand_AI2, except that the nested branch
        // returns the highest-ranked filled slot, and otherwise the last filled slot with suit 0
        // is chosen, with slot 0 as the default.
        GameObject h = cc.p1c1;
        if(cc.p1cs[0] == 0)
        {
            if(cc.p1c[1] != -1 || cc.p1cs[1] == 0)
            {
                if(cc.p1c[2] != -1 || cc.p1cs[2] == 0)
                {
                    if(cc.p1c[3] != -1 || cc.p1cs[3] == 0)
                    {
                        if(cc.p1c[4] != -1 || cc.p1cs[4] == 0)
                        {
                            // Ties are taken with <=, so among equal top ranks the earliest of
                            // slots 1 to 4 wins.
                            if(cc.p1c[1] != -1 && cc.p1cn[0] <= cc.p1cn[1] && cc.p1cn[2] <= cc.p1cn[1] && cc.p1cn[3] <= cc.p1cn[1] && cc.p1cn[4] <= cc.p1cn[1])
                            {
                                return cc.p1c2;
                            }else if(cc.p1c[2] != -1 && cc.p1cn[0] <= cc.p1cn[2] && cc.p1cn[1] <= cc.p1cn[2] && cc.p1cn[3] <= cc.p1cn[2] && cc.p1cn[4] <= cc.p1cn[2])
                            {
                                return cc.p1c3;
                            }else if(cc.p1c[3] != -1 && cc.p1cn[0] <= cc.p1cn[3] && cc.p1cn[1] <= cc.p1cn[3] && cc.p1cn[2] <= cc.p1cn[3] && cc.p1cn[4] <= cc.p1cn[3])
                            {
                                return cc.p1c4;
                            }else if(cc.p1c[4] != -1 && cc.p1cn[0] <= cc.p1cn[4] && cc.p1cn[1] <= cc.p1cn[4] && cc.p1cn[2] <= cc.p1cn[4] && cc.p1cn[3] <= cc.p1cn[4])
                            {
                                return cc.p1c5;
                            }
                            else
                            {
                                return cc.p1c1;
                            }
                        }
                    }
                }
            }
        }
        // Later matches overwrite earlier ones, so the last filled suit-0 slot is returned.
        if(cc.p1c[0] != -1 && cc.p1cs[0] == 0)
        {
            h = cc.p1c1;
        }
        if(cc.p1c[1] != -1 && cc.p1cs[1] == 0)
        {
            h = cc.p1c2;
        }
        if(cc.p1c[2] != -1 && cc.p1cs[2] == 0)
        {
            h = cc.p1c3;
        }
        if(cc.p1c[3] != -1 && cc.p1cs[3] == 0)
        {
            h = cc.p1c4;
        }
        if(cc.p1c[4] != -1 && cc.p1cs[4] == 0)
        {
            h = cc.p1c5;
        }
        return h;
    }

    bool selection_AI()
    {
        // Counts player 1's filled slots whose suit is not 0. Two or more allow SELECTION, and the
        // count is also written to the log.
        int lose = 0;
        if(cc.p1cs[0] != 0 && cc.p1c[0] != -1)
        {
            lose++;
        }
        if(cc.p1cs[1] != 0 && cc.p1c[1] != -1)
        {
            lose++;
        }
        if(cc.p1cs[2] != 0 && cc.p1c[2] !=-1)
        {
            lose++;
        }
        if(cc.p1cs[3] != 0 && cc.p1c[3] !=-1)
        {
            lose++;
        }
        if(cc.p1cs[4] != 0 && cc.p1c[4] != -1)
        {
            lose++;
        }
        Debug.Log(lose);
        if(lose >= 2)
        {
            //AIに選択の呪いを使用しても良い！
            return true;
        }
        //AIは選択の呪いを使用しない。
        return false;
    }



    bool dedication_AI()
    {
        // Counts player 2's cards with suit 1. Two or more allow DEDICATION.
        int lucky = 0;
        if(cc.p2cs[0] == 1)
        {
            lucky++;
        }
        if(cc.p2cs[1] == 1)
        {
            lucky++;
        }
        if(cc.p2cs[2] == 1)
        {
            lucky++;
        }
        if(cc.p2cs[3] == 1)
        {
            lucky++;
        }
        if(cc.p2cs[4] == 1)
        {
            lucky++;
        }
        if(lucky >= 2)
        {
            //AIは献身のクロスクエリーを使用しても良い
            return true;
        }
        return false;
    }

    bool return_AI()
    {
        // Counts player 1's cards with suit 2. Two or more allow RETURN1.
        int tower = 0;
        if(cc.p1cs[0] == 2)
        {
            tower++;
        }
        if(cc.p1cs[1] == 2)
        {
            tower++;
        }
        if(cc.p1cs[2] == 2)
        {
            tower++;
        }
        if(cc.p1cs[3] == 2)
        {
            tower++;
        }
        if(cc.p1cs[4] == 2)
        {
            tower++;
        }
        if(tower >= 2)
        {
            //AIは帰還の寺院を使用しても良い
            return true;
        }
        return false;
    }

    bool retention_AI()
    {
        // Any player 2 slot whose suit is not 3 allows RETENTION.
        int Buy = 0;
        if(cc.p2cs[0] != 3)
        {
            Buy++;
        }
        if(cc.p2cs[1] != 3)
        {
            Buy++;
        }
        if(cc.p2cs[2] != 3)
        {
            Buy++;
        }
        if(cc.p2cs[3] != 3)
        {
            Buy++;
        }
        if(cc.p2cs[4] != 3)
        {
            Buy++;
        }
        if(Buy >= 1)
        {
            //AIは保護・保留のヘブンを使用しても良し。
            return true;
        }
        return false;
    }

    bool balance_AI()
    {
        // True when one of player 1's holdings is strictly larger than player 1's other three and
        // also larger than player 2's holding of that stock. For example, player 1 holding 8, 3,
        // 2, 1 with player 2 holding 5 of the first returns true.
        if(cc.P1_s_stock > cc.P2_s_stock && cc.P1_s_stock > cc.P1_h_stock && cc.P1_s_stock > cc.P1_d_stock && cc.P1_s_stock > cc.P1_c_stock)
        {
            return true;
        }
        if(cc.P1_h_stock > cc.P2_h_stock && cc.P1_h_stock > cc.P1_s_stock && cc.P1_h_stock > cc.P1_d_stock && cc.P1_h_stock > cc.P1_c_stock)
        {
            return true;
        }
        if(cc.P1_d_stock > cc.P2_d_stock && cc.P1_d_stock > cc.P1_s_stock && cc.P1_d_stock > cc.P1_h_stock && cc.P1_d_stock > cc.P1_c_stock)
        {
            return true;
        }
        if(cc.P1_c_stock > cc.P2_c_stock && cc.P1_c_stock > cc.P1_s_stock && cc.P1_c_stock > cc.P1_h_stock && cc.P1_c_stock > cc.P1_d_stock)
        {
            return true;
        }
        return false;
    }
    
    bool mercy_AI()
    {
        // True when a stock is player 1's smallest holding, ties allowed, and player 2 holds more
        // of it.
        if(cc.P2_s_stock > cc.P1_s_stock && cc.P1_s_stock <= cc.P1_h_stock && cc.P1_s_stock <= cc.P1_d_stock && cc.P1_s_stock <= cc.P1_c_stock)
        {
            return true;
        }
        if(cc.P2_h_stock > cc.P1_h_stock && cc.P1_h_stock <= cc.P1_s_stock && cc.P1_h_stock <= cc.P1_d_stock && cc.P1_h_stock <= cc.P1_c_stock)
        {
            return true;
        }
        if(cc.P2_d_stock > cc.P1_d_stock && cc.P1_d_stock <= cc.P1_s_stock && cc.P1_d_stock <= cc.P1_h_stock && cc.P1_d_stock <= cc.P1_c_stock)
        {
            return true;
        }
        if(cc.P2_c_stock > cc.P1_c_stock && cc.P1_c_stock <= cc.P1_s_stock && cc.P1_c_stock <= cc.P1_h_stock && cc.P1_c_stock <= cc.P1_d_stock)
        {
            return true;
        }
        return false;
    }

    bool plunder_AI()
    {
        // PLUNDER needs player 1 to have at least 300 cash.
        if(cc.P1_cash >= 300)
        {
            return true;
        }
        return false;
    }

    bool double_AI()
    {
        // Refused while doublemode2 is 1. Otherwise it needs a stock where player 2 holds at least
        // player 1's amount and more than zero, together with a matching hand card.
        if(cc.doublemode2 == 1)
        {
            return false;
        }
        // Stock 1 (s) pairs with hand suit 0, and so on through stock 4 with suit 3, the same
        // mapping cc.SUIT uses.
        if(cc.P2_s_stock >= cc.P1_s_stock && cc.P2_s_stock > 0)
        {
            if(cc.p2cs[0] == 0 || cc.p2cs[1] == 0 || cc.p2cs[2] == 0 || cc.p2cs[3] == 0 || cc.p2cs[4] == 0)
            {
                return true;
            }
        }
        if (cc.P2_h_stock >= cc.P1_h_stock && cc.P2_h_stock > 0)
        {
            if (cc.p2cs[0] == 1 || cc.p2cs[1] == 1 || cc.p2cs[2] == 1 || cc.p2cs[3] == 1 || cc.p2cs[4] == 1)
            {
                return true;
            }
        }
        if (cc.P2_d_stock >= cc.P1_d_stock && cc.P2_d_stock > 0)
        {
            if (cc.p2cs[0] == 2 || cc.p2cs[1] == 2 || cc.p2cs[2] == 2 || cc.p2cs[3] == 2 || cc.p2cs[4] == 2)
            {
                return true;
            }
        }
        if (cc.P2_c_stock >= cc.P1_c_stock && cc.P2_c_stock > 0)
        {
            if (cc.p2cs[0] == 3 || cc.p2cs[1] == 3 || cc.p2cs[2] == 3 || cc.p2cs[3] == 3 || cc.p2cs[4] == 3)
            {
                return true;
            }
        }
        return false;
    }

    bool seizure_AI()
    {
        // SEIZURE needs player 1 to hold 10 or more of any one stock.
        if(cc.P1_s_stock >= 10 )
        {
            return true;
        }
        if(cc.P1_h_stock >= 10 )
        {
            return true;
        }
        if(cc.P1_d_stock >= 10 )
        {
            return true;
        }
        if(cc.P1_c_stock >= 10)
        {
            return true;
        }
        return false;
    }

    bool harvest_AI()
    {
        // HARVEST needs 3 or more of a stock together with a Level of 3 or more for that same
        // stock.
        if(cc.P2_s_stock >= 3 && cc.Level_s >= 3)
        {
            return true;
        }
        if(cc.P2_h_stock >= 3 && cc.Level_h >= 3)
        {
            return true;
        }
        if(cc.P2_d_stock >= 3 && cc.Level_d >= 3)
        {
            return true;
        }
        if(cc.P2_c_stock >= 3 && cc.Level_c >= 3)
        {
            return true;
        }
        return false;
    }
    void investment_spade()
    {
        // Invests every suit-0 hand card into cc.SUIT 1, and declines when there is none. For each
        // matching slot, STOCK_MODE and SUIT are set before investment receives that slot's
        // object. Afterwards the suit button is activated, the amount is shown, and investing
        // moves to the origin so cpu2 confirms it next call. toshicheck is moved away.
        if (cc.p2cs[0] != 0 && cc.p2cs[1] != 0 && cc.p2cs[2] != 0 && cc.p2cs[3] != 0 && cc.p2cs[4] != 0)
        {
            cc.inventment_menu_no();
            return;
        }
        // trumpselect runs once before the loop, however many cards are invested.
        cc.trumpselect();
        for(int i = 0; i < 5; i++)
        {
            if(cc.p2cs[i] == 0)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 1;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
                {
                    cc.investment(cc.p2c5);
                }
            }
        }

        // These closing steps run once, after all matching cards have been passed to investment.
        cc._suit_s_b.SetActiveRecursively(true);
        cc.investment_display();
        cc.investing.transform.localPosition = menuposi3;
        cc.toshicheck.transform.localPosition = drowturnposi;
    }

    void investment_spade_nokori()
    {
        // Invests every hand card of suit 0, 1 or 2 into cc.SUIT 1. It declines when each slot is
        // suit 3 or -1.
        if ((cc.p2cs[0] == 3 || cc.p2cs[0] == -1) &&
            (cc.p2cs[1] == 3 || cc.p2cs[1] == -1) &&
            (cc.p2cs[2] == 3 || cc.p2cs[2] == -1) &&
            (cc.p2cs[3] == 3 || cc.p2cs[3] == -1) &&
            (cc.p2cs[4] == 3 || cc.p2cs[4] == -1))
        {
            cc.inventment_menu_no();
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 0 || cc.p2cs[i] == 1 || cc.p2cs[i] == 2)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 1;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
                {
                    cc.investment(cc.p2c5);
                }
            }
        }

        cc._suit_s_b.SetActiveRecursively(true);
        cc.investment_display();
        cc.investing.transform.localPosition = menuposi3;
        cc.toshicheck.transform.localPosition = drowturnposi;
    }


    void investment_spade_minus()
    {
        // Invests suit-3 hand cards into cc.SUIT 1. Unlike the plain variants, it returns without
        // declining and without moving toshicheck away when no such card exists. investment_AI
        // continues after it either way.
        if (cc.p2cs[0] != 3 && cc.p2cs[1] != 3 && cc.p2cs[2] != 3 && cc.p2cs[3] != 3 && cc.p2cs[4] != 3)
        {
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 3)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 1;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
                {
                    cc.investment(cc.p2c5);
                }
            }
        }

        cc._suit_s_b.SetActiveRecursively(true);
        cc.investment_display();
        cc.investing.transform.localPosition = menuposi3;
        cc.toshicheck.transform.localPosition = drowturnposi;
    }

    void investment_heart()
    {
        // Works like investment_spade, for suit-1 cards into cc.SUIT 2, and declines when there
        // are none.
        if (cc.p2cs[0] != 1 && cc.p2cs[1] != 1 && cc.p2cs[2] != 1 && cc.p2cs[3] != 1 && cc.p2cs[4] != 1)
        {
            cc.inventment_menu_no();
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 1)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 2;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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

    void investment_heart_nokori()
    {
        // Invests cards of suit 0, 1 or 3 into cc.SUIT 2. It declines when each slot is suit 2 or
        // -1.
        if ((cc.p2cs[0] == 2 || cc.p2cs[0] == -1) &&
            (cc.p2cs[1] == 2 || cc.p2cs[1] == -1) &&
            (cc.p2cs[2] == 2 || cc.p2cs[2] == -1) &&
            (cc.p2cs[3] == 2 || cc.p2cs[3] == -1) &&
            (cc.p2cs[4] == 2 || cc.p2cs[4] == -1))
        {
            cc.inventment_menu_no();
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 0 || cc.p2cs[i] == 1 || cc.p2cs[i] == 3)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 2;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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


    void investment_heart_minus()
    {
        // Invests suit-2 cards into cc.SUIT 2, and returns without declining when there are none.
        if (cc.p2cs[0] != 2 && cc.p2cs[1] != 2 && cc.p2cs[2] != 2 && cc.p2cs[3] != 2 && cc.p2cs[4] != 2)
        {
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 2)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 2;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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


    void investment_diamond_nokori()
    {
        // Invests cards of suit 0, 2 or 3 into cc.SUIT 3. It declines when each slot is suit 1 or
        // -1.
        if ((cc.p2cs[0] == 1 || cc.p2cs[0] == -1) &&
            (cc.p2cs[1] == 1 || cc.p2cs[1] == -1) &&
            (cc.p2cs[2] == 1 || cc.p2cs[2] == -1) &&
            (cc.p2cs[3] == 1 || cc.p2cs[3] == -1) &&
            (cc.p2cs[4] == 1 || cc.p2cs[4] == -1))
        {
            cc.inventment_menu_no();
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 0 || cc.p2cs[i] == 3 || cc.p2cs[i] == 2)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 3;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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


    void investment_diamond()
    {
        // Invests suit-2 cards into cc.SUIT 3, and declines when there are none.
        if (cc.p2cs[0] != 2 && cc.p2cs[1] != 2 && cc.p2cs[2] != 2 && cc.p2cs[3] != 2 && cc.p2cs[4] != 2)
        {
            cc.inventment_menu_no();
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 2)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 3;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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


    void investment_diamond_minus()
    {
        // Invests suit-1 cards into cc.SUIT 3, and returns without declining when there are none.
        if (cc.p2cs[0] != 1 && cc.p2cs[1] != 1 && cc.p2cs[2] != 1 && cc.p2cs[3] != 1 && cc.p2cs[4] != 1)
        {
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 1)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 3;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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

    void investment_clover()
    {
        // Invests suit-3 cards into cc.SUIT 4, and declines when there are none.
        if (cc.p2cs[0] != 3 && cc.p2cs[1] != 3 && cc.p2cs[2] != 3 && cc.p2cs[3] != 3 && cc.p2cs[4] != 3)
        {
            cc.inventment_menu_no();
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 3)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 4;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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

    void investment_clover_nokori()
    {
        // Invests cards of suit 1, 2 or 3 into cc.SUIT 4. It declines when each slot is suit 0 or
        // -1.
        if ((cc.p2cs[0] == 0 || cc.p2cs[0] == -1) &&
            (cc.p2cs[1] == 0 || cc.p2cs[1] == -1) &&
            (cc.p2cs[2] == 0 || cc.p2cs[2] == -1) &&
            (cc.p2cs[3] == 0 || cc.p2cs[3] == -1) &&
            (cc.p2cs[4] == 0 || cc.p2cs[4] == -1))
        {
            cc.inventment_menu_no();
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 3 || cc.p2cs[i] == 1 || cc.p2cs[i] == 2)
            {

                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 4;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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


    void investment_clover_minus()
    {
        // Invests suit-0 cards into cc.SUIT 4, and returns without declining when there are none.
        if (cc.p2cs[0] != 0 && cc.p2cs[1] != 0 && cc.p2cs[2] != 0 && cc.p2cs[3] != 0 && cc.p2cs[4] != 0)
        {
            return;
        }
        cc.trumpselect();
        for (int i = 0; i < 5; i++)
        {
            if (cc.p2cs[i] == 0)
            {
                cc.STOCK_MODE = cc.INVESTING;
                cc.SUIT = 4;
                if (i == 0)
                {
                    cc.investment(cc.p2c1);
                }
                else if (i == 1)
                {
                    cc.investment(cc.p2c2);
                }
                else if (i == 2)
                {
                    cc.investment(cc.p2c3);
                }
                else if (i == 3)
                {
                    cc.investment(cc.p2c4);
                }
                else if (i == 4)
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


    void investment_AI(int R)
    {
        // If player 2's first hand slot is empty, investment is declined.
        if (cc.p2c[0] != -1)
        {
            // Player 1's total is cash plus each stock's holding times its price. At 2200 or more,
            // the stock with player 1's largest held value gets a _minus investment. For example,
            // cash 1000 plus 10 at 60 plus 5 at 120 makes 2200. No return follows the switch, so
            // the normal choice below still runs in the same call.
            if (2200 <= cc.P1_cash + cc.P1_s_stock * cc.s_stock_value + cc.P1_h_stock * cc.h_stock_value + cc.P1_d_stock * cc.d_stock_value + cc.P1_c_stock * cc.c_stock_value)
            {
                //プレイヤーを勝たせてはならん。

                int most = cc.P1_s_stock * cc.s_stock_value;
                // A later suit wins only if strictly larger, so ties keep the earlier suit.
                int mostsuit = 1;
                // For example, player 1 held values of 300, 500, 500 and 100 give stock 2.
                if (cc.P1_h_stock * cc.h_stock_value > most)
                {
                    mostsuit = 2;
                    most = cc.P1_h_stock * cc.h_stock_value;
                }
                if (cc.P1_d_stock * cc.d_stock_value > most)
                {
                    mostsuit = 3;
                    most = cc.P1_d_stock * cc.d_stock_value;
                }
                if (cc.P1_c_stock * cc.c_stock_value > most)
                {
                    mostsuit = 4;
                    most = cc.P1_c_stock * cc.c_stock_value;
                }
                switch (mostsuit)
                {
                    case 1:
                        investment_spade_minus();
                        break;
                    case 2:
                        investment_heart_minus();
                        break;
                    case 3:
                        investment_diamond_minus();
                        break;
                    case 4:
                        investment_clover_minus();
                        break;
                    default:
                        break;
                }
            }
            // Up to four random stock picks, repeats possible, look for a stock where player 2
            // holds at least player 1's amount and more than zero, with a matching hand card. The
            // first hit invests and returns.
            R = Random.Range(1, 5);
            for (int i = 0; i < 4; i++)
            {
                if (R == 1)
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
                else if (R == 2)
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
                else if (R == 3)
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
                else if (R == 4)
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
                // R is drawn again at the end of each pass, so a miss tries another random stock.
                R = Random.Range(1, 5);
            }
            // A second round of four picks drops the comparison with player 1 and needs only a
            // nonzero holding and a matching card.
            R = Random.Range(1, 5);
            for (int i = 0; i < 4; i++)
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
                R = Random.Range(1, 5);
            }
            // R is 1 or 2. On 2, profiles 3, 4 and 5 run their _nokori investment; otherwise the
            // code falls through.
            R = Random.Range(1, 3);
            if (BattleSelect.BATTLEMODE == 3 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 1))
            {
                if (R != 1)
                {
                    investment_diamond_nokori();
                    return;
                }
            }
            else if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
            {
                if (R != 1)
                {
                    investment_clover_nokori();
                    return;
                }
            }
            else if (BattleSelect.BATTLEMODE == 5 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 3))
            {
                if (R != 1)
                {
                    investment_spade_nokori();
                    return;
                }
            }
            // Reached when no round invested, so investment is declined.
            cc.inventment_menu_no();
            return;
        }
        cc.inventment_menu_no();
    }


    /// <summary>
    /// Does nothing. cpu2 runs only when another script calls it.
    /// </summary>
    void Update()
    {
        
    }
}
