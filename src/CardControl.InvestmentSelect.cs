/*
 * Runs the card-investment step of a two-player stock game kept in step through Photon RPCs, along
 * with the shared screen refresh and the buy/sell cancel. investment checks the turn and the
 * card's position. The master client alone then adds the card's effect to the four inventment_
 * totals and the invest count, while every client raises the card; investment_cancel and the ic_
 * methods undo those steps. A card counts as raised only while its localPosition equals its
 * _pXcYposi field, which stops it being counted twice. Declining to invest ends the turn through
 * imn_2, which picks a win, a pending settlement, a natural-phenomenon step or a plain turn
 * display.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
public partial class CardControl : Photon.MonoBehaviour
{
    /// <summary>
    /// Sent as an RPC so every client closes the open buy or sell panel, brings up the cancel
    /// button's replacement layout and returns the four suit selectors and price labels to their
    /// idle look. Later in the method, any active mode at 2 copies prices back from the kioku_
    /// snapshot.
    /// </summary>
    [PunRPC]
    private void tcancel()
    {
        // Only the panel matching STOCK_MODE is moved. In this file drowturnposi is where
        // dismissed panels are sent and menuposi is where shown panels are placed.
        if(STOCK_MODE==BUYING)
        {
            buying.transform.localPosition=drowturnposi;
        }
        else if(STOCK_MODE==SALING)
        {
            saling.transform.localPosition=drowturnposi;
        }
        buyandsell_cancel.transform.localPosition=menuposi;
        // Each label is found by its full hierarchy path; if an object is renamed or moved,
        // GameObject.Find returns null and the GetComponent call throws.
        stock_cashmaisu=GameObject.Find("/Central_menu/Level_s/Image/Stock_Value").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",s_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/Level_h/Image/Stock_Value").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",h_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/Level_d/Image/Stock_Value").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",d_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/Level_c/Image/Stock_Value").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",c_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/Turn_display/Image/Season").GetComponent<Text>();
        // trade_maisu goes back to 0 so the next trade starts from zero.
        trade_maisu=0;
        // Every suit background goes back to trump_select2 and every suitselect_ object and its
        // children are switched on, whichever suit was picked.
        GameObject.Find("/Central_menu/Level_s/Image").GetComponent<Image>().color=trump_select2;
        GameObject.Find("/Central_menu/Level_h/Image").GetComponent<Image>().color=trump_select2;
        GameObject.Find("/Central_menu/Level_d/Image").GetComponent<Image>().color=trump_select2;
        GameObject.Find("/Central_menu/Level_c/Image").GetComponent<Image>().color=trump_select2;
        suitselect_s.SetActiveRecursively(true);
        suitselect_h.SetActiveRecursively(true);
        suitselect_d.SetActiveRecursively(true);
        suitselect_c.SetActiveRecursively(true);
        // In salemode, surgemode and minus_check1/2, the value 2 is the state in which cancelling
        // copies all four prices back from the kioku_ snapshot. Each block then lowers its own
        // mode; salemode and surgemode drop to 1.
        if(salemode==2)
        {
            s_stock_value=kioku_s_value;
            h_stock_value=kioku_h_value;
            d_stock_value=kioku_d_value;
            c_stock_value=kioku_c_value;
            salemode=1;
        }
        if(surgemode==2)
        {
            s_stock_value=kioku_s_value;
            h_stock_value=kioku_h_value;
            d_stock_value=kioku_d_value;
            c_stock_value=kioku_c_value;
            surgemode=1;
        }
        // Beyond the rollback, minus_check1 drops to 1 only when it is player 1's turn and P1_cash
        // is still below zero, and to 0 otherwise. Example: P1_cash -20 on player 1's turn gives
        // 1. P1_cash 0 gives 0 because the test is strict.
        if(minus_check1==2)
        {
            s_stock_value=kioku_s_value;
            h_stock_value=kioku_h_value;
            d_stock_value=kioku_d_value;
            c_stock_value=kioku_c_value;
            if(TURN==PLAYER1&&P1_cash<0)
            {
                minus_check1=1;
            }
            else
            {
                minus_check1=0;
            }
        }
        // Mirror of the block above for player 2, keyed on TURN==PLAYER2 and P2_cash. If several
        // modes are at 2, each block copies the same snapshot, so the prices end the same as after
        // one copy.
        if(minus_check2==2)
        {
            s_stock_value=kioku_s_value;
            h_stock_value=kioku_h_value;
            d_stock_value=kioku_d_value;
            c_stock_value=kioku_c_value;
            if(TURN==PLAYER2&&P2_cash<0)
            {
                minus_check2=1;
            }
            else
            {
                minus_check2=0;
            }
        }
    }
    
    /// <summary>
    /// Sent as an RPC so every client recomputes both players' assets from its own fields and
    /// rewrites every central-menu label. Nothing is returned. The P1_assets and P2_assets fields
    /// hold the result, and imn_2 later reads them for the goal test.
    /// </summary>
    [PunRPC]
    private void cashandstock_update()//アセットと株価表示
    {
        // && binds tighter than ||, so this is true when the player whose turn it is has their own
        // oversupplymode at 1. That player's label asks 150D for discarding cards, otherwise 50D.
        // Only the message text is set here; no cash is taken.
        if(TURN==PLAYER1&&oversupplymode1==1||TURN==PLAYER2&&oversupplymode2==1)
        {
            stock_cash=GameObject.Find("/Drowturn_MAX/Image/Text2").GetComponent<Text>();
            stock_cash.text=string.Format("150D支払ってカードを捨てます");
        }
        else
        {
            stock_cash=GameObject.Find("/Drowturn_MAX/Image/Text2").GetComponent<Text>();
            stock_cash.text=string.Format("50D支払ってカードを捨てます");
        }
        // Total assets are cash plus each suit's share count times its current price. Example:
        // cash 100, 2 s shares at 30 and 1 c share at 50 give 100 + 60 + 50 = 210. A negative cash
        // balance lowers the total.
        P1_assets=P1_cash+P1_s_stock*s_stock_value+P1_h_stock*h_stock_value+P1_d_stock*d_stock_value+P1_c_stock*c_stock_value;
        P2_assets=P2_cash+P2_s_stock*s_stock_value+P2_h_stock*h_stock_value+P2_d_stock*d_stock_value+P2_c_stock*c_stock_value;
        stock_cash=GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
        stock_cash.text=string.Format("{0}",P1_cash);
        stock_cash=GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
        stock_cash.text=string.Format("{0}",P2_cash);
        stock_cash=GameObject.Find("/Central_menu/P1/P1_assets/Image/Total_assets").GetComponent<Text>();
        stock_cash.text=string.Format("{0}",P1_assets);
        stock_cash=GameObject.Find("/Central_menu/P2/P2_assets/Image/Total_assets").GetComponent<Text>();
        stock_cash.text=string.Format("{0}",P2_assets);
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_stock_s/Image/Stock").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P1_s_stock);
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_stock_h/Image/Stock").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P1_h_stock);
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_stock_d/Image/Stock").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P1_d_stock);
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_stock_c/Image/Stock").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P1_c_stock);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_stock_s/Image/Stock").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P2_s_stock);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_stock_h/Image/Stock").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P2_h_stock);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_stock_d/Image/Stock").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P2_d_stock);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_stock_c/Image/Stock").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P2_c_stock);
        // The per-suit asset labels use the same products as the totals above, so together with
        // the Cash label they add up to Total_assets.
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_stock_s/Image/asset").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P1_s_stock*s_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_stock_h/Image/asset").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P1_h_stock*h_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_stock_d/Image/asset").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P1_d_stock*d_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_stock_c/Image/asset").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P1_c_stock*c_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_stock_s/Image/asset").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P2_s_stock*s_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_stock_h/Image/asset").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P2_h_stock*h_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_stock_d/Image/asset").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P2_d_stock*d_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_stock_c/Image/asset").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",P2_c_stock*c_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/Level_s/Image/Stock_Value").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",s_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/Level_h/Image/Stock_Value").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",h_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/Level_d/Image/Stock_Value").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",d_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/Level_c/Image/Stock_Value").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",c_stock_value);
        stock_cashmaisu=GameObject.Find("/Central_menu/P1/P1_assets/Image/Playername").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",playername1);
        stock_cashmaisu=GameObject.Find("/Central_menu/P2/P2_assets/Image/Playername").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",playername2);
        // GameObject.Find does not return inactive objects, so the goal label under taiki_menu is
        // only looked up while taiki is active.
        if(taiki.activeSelf==true)
        {
            stock_cashmaisu=GameObject.Find("/taiki_menu/Image/goal").GetComponent<Text>();
            stock_cashmaisu.text=string.Format("{0}",goal);
        }
        stock_cashmaisu=GameObject.Find("/Central_menu/Turn_display/Image/Season").GetComponent<Text>();
        // SEASON is shown as the kanji for spring, summer, autumn or winter. Any other value
        // leaves the label's previous text in place.
        if(SEASON==SPRING)
        {
            stock_cashmaisu.text=string.Format("春");
        }
        else if(SEASON==SUMMER)
        {
            stock_cashmaisu.text=string.Format("夏");
        }
        else if(SEASON==AUTUMN)
        {
            stock_cashmaisu.text=string.Format("秋");
        }
        else if(SEASON==WINTER)
        {
            stock_cashmaisu.text=string.Format("冬");
        }
        // The remaining turn-display labels show season_turn, now_turn and goal as plain numbers.
        stock_cashmaisu=GameObject.Find("/Central_menu/Turn_display/Image/Season_Turn").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",season_turn);
        stock_cashmaisu=GameObject.Find("/Central_menu/Turn_display/Image/Turn").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",now_turn);
        stock_cashmaisu=GameObject.Find("/Central_menu/Turn_display/Image/Goal").GetComponent<Text>();
        stock_cashmaisu.text=string.Format("{0}",goal);
    }
    
    //投資プレイヤー交代
    public void inventment_menu_yes()
    {
        // Button handler that broadcasts imy. PhotonTargets.All includes the sender, so the
        // clicking client switches panels the same way as the others.
        photonView.RPC("imy",PhotonTargets.All);
    }
    
    [PunRPC]
    private void imy()
    {
        // Dismisses the confirm panel toshicheck and shows the selection panel toshiselect_S.
        toshicheck.transform.localPosition=drowturnposi;
        toshiselect_S.transform.localPosition=menuposi;
    }
    
    public void inventment_menu_no()
    {
        // Button handler for declining to invest. imn_1 closes the confirm panel and imn_2 runs
        // the end-of-turn flow, both on every client.
        photonView.RPC("imn_1",PhotonTargets.All);
        photonView.RPC("imn_2",PhotonTargets.All);
    }
    
    [PunRPC]
    private void imn_1()
    {
        // Only closes the confirm panel; the turn itself is advanced in imn_2.
        toshicheck.transform.localPosition=drowturnposi;
    }
    
    [PunRPC]
    private void imn_2()
    {
        // Runs on every client. turn_change comes first, so the TURN tests below see whatever TURN
        // it leaves, and compare that player's stored assets with goal. Only the master broadcasts
        // the win and natural-phenomenon RPCs, so each fires once even though this method runs
        // everywhere.
        turn_change();
        // Example: with goal 1000, P1_assets 1200 and TURN at PLAYER1 after turn_change, the
        // master broadcasts tc1_1. Every client then returns before any phenomenon or turn
        // display.
        if(P1_assets>=goal&&TURN==PLAYER1)
        {
            if(PhotonNetwork.isMasterClient)
            {
                photonView.RPC("tc1_1",PhotonTargets.All);
            }
            return;
        }
        else if(P2_assets>=goal&&TURN==PLAYER2)
        {
            if(PhotonNetwork.isMasterClient)
            {
                photonView.RPC("tc1_2",PhotonTargets.All);
            }
            return;
        }
        else if(kessan_S.transform.localPosition==menuposi||kessan_display.transform.localPosition==menuposi3)
        {
            return;
        }
        else if(naturalphenomenon.npcheck==0)
        {
            if(PhotonNetwork.isMasterClient)
            {
                naturalphenomenon.photonView.RPC("NP_forecast",PhotonTargets.MasterClient,SEASON);
            }
        }
        else if(naturalphenomenon.npcheck>0&&naturalphenomenon.npturncount==4)
        {
            if(PhotonNetwork.isMasterClient)
            {
                naturalphenomenon.photonView.RPC("NP_event",PhotonTargets.All);
            }
        }
        else
        {
            turndisplay();
        }
    }
    /// <summary>
    /// Adds player 1's card in hand slot i (0 to 4) to the four inventment_ totals. p1cs[i] picks
    /// the suit (0 s, 1 h, 2 d, 3 c) and p1cn[i] the number. The card's suit gains the number, two
    /// suits gain 1 and the paired suit loses 3; s pairs with c and h with d. Under advancemode 1 a
    /// number 1 counts as 14. Example: suit 1 number 7 gives s+1, h+7, d-3, c+1.
    /// </summary>
    [PunRPC]
    private void i_1(int i)//投資プレイヤー１
    {
        // A suit outside 0 to 3 matches no branch and leaves every total unchanged. The calls in
        // this file target only the master client, so the totals accumulate there.
        if(p1cs[i]==0)
        {
            if(advancemode==1&&p1cn[i]==1)
            {
                inventment_s+=14;
            }
            else
            {
                inventment_s+=p1cn[i];
            }
            inventment_h+=1;
            inventment_d+=1;
            inventment_c-=3;
        }
        else if(p1cs[i]==1)
        {
            inventment_s+=1;
            if(advancemode==1&&p1cn[i]==1)
            {
                inventment_h+=14;
            }
            else
            {
                inventment_h+=p1cn[i];
            }
            inventment_d-=3;
            inventment_c+=1;
        }
        else if(p1cs[i]==2)
        {
            inventment_s+=1;
            inventment_h-=3;
            if(advancemode==1&&p1cn[i]==1)
            {
                inventment_d+=14;
            }
            else
            {
                inventment_d+=p1cn[i];
            }
            inventment_c+=1;
        }
        else if(p1cs[i]==3)
        {
            inventment_s-=3;
            inventment_h+=1;
            inventment_d+=1;
            if(advancemode==1&&p1cn[i]==1)
            {
                inventment_c+=14;
            }
            else
            {
                inventment_c+=p1cn[i];
            }
        }
    }
    /// <summary>
    /// Same effect table as i_1, but it reads player 2's p2cs and p2cn and adds into the same
    /// inventment_ totals.
    /// </summary>
    [PunRPC]
    private void i_2(int i)//投資プレイヤー２
    {
        if(p2cs[i]==0)
        {
            if(advancemode==1&&p2cn[i]==1)
            {
                inventment_s+=14;
            }
            else
            {
                inventment_s+=p2cn[i];
            }
            inventment_h+=1;
            inventment_d+=1;
            inventment_c-=3;
        }
        else if(p2cs[i]==1)
        {
            inventment_s+=1;
            if(advancemode==1&&p2cn[i]==1)
            {
                inventment_h+=14;
            }
            else
            {
                inventment_h+=p2cn[i];
            }
            inventment_d-=3;
            inventment_c+=1;
        }
        else if(p2cs[i]==2)
        {
            inventment_s+=1;
            inventment_h-=3;
            if(advancemode==1&&p2cn[i]==1)
            {
                inventment_d+=14;
            }
            else
            {
                inventment_d+=p2cn[i];
            }
            inventment_c+=1;
        }
        else if(p2cs[i]==3)
        {
            inventment_s-=3;
            inventment_h+=1;
            inventment_d+=1;
            if(advancemode==1&&p2cn[i]==1)
            {
                inventment_c+=14;
            }
            else
            {
                inventment_c+=p2cn[i];
            }
        }
    }
    /// <summary>
    /// Counts one more invested card for the player whose turn it is. Nothing changes if TURN is
    /// neither PLAYER1 nor PLAYER2.
    /// </summary>
    [PunRPC]
    private void i_3()
    {
        if(TURN==PLAYER1)
        {
            investmaisu_P1+=1;
        }
        else if(TURN==PLAYER2)
        {
            investmaisu_P2+=1;
        }
    }
    //カードの上げ下げ
    public void investment(GameObject obj)
    {
        // Click handler for a hand card. It acts only in INVESTING mode with randomflag at 1, and
        // only for a not-yet-raised card of the player whose turn it is. It sends the effect
        // (i_1/i_2 with the 0-based slot) and the count (i_3) to the master, and the raise
        // (_pcposi) to all clients. Card k of player 1 uses slot k-1 and code k; card k of player
        // 2 uses slot k-1 and code k+5.
        if(STOCK_MODE==INVESTING)
        {
            if(randomflag==1)
            {
                // The position test stops a second click on a raised card from adding its effect
                // again. Unity's Vector3 == compares with a small tolerance, so a card placed by
                // _pcposi counts as raised.
                if(TURN==PLAYER1&&obj==p1c1&&p1c1.transform.localPosition!=_p1c1posi)
                {
                    photonView.RPC("i_1",PhotonTargets.MasterClient,0);
                    photonView.RPC("_pcposi",PhotonTargets.All,1);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER1&&obj==p1c2&&p1c2.transform.localPosition!=_p1c2posi)
                {
                    photonView.RPC("i_1",PhotonTargets.MasterClient,1);
                    photonView.RPC("_pcposi",PhotonTargets.All,2);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER1&&obj==p1c3&&p1c3.transform.localPosition!=_p1c3posi)
                {
                    photonView.RPC("i_1",PhotonTargets.MasterClient,2);
                    photonView.RPC("_pcposi",PhotonTargets.All,3);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER1&&obj==p1c4&&p1c4.transform.localPosition!=_p1c4posi)
                {
                    photonView.RPC("i_1",PhotonTargets.MasterClient,3);
                    photonView.RPC("_pcposi",PhotonTargets.All,4);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER1&&obj==p1c5&&p1c5.transform.localPosition!=_p1c5posi)
                {
                    photonView.RPC("i_1",PhotonTargets.MasterClient,4);
                    photonView.RPC("_pcposi",PhotonTargets.All,5);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c1&&p2c1.transform.localPosition!=_p2c1posi)
                {
                    photonView.RPC("i_2",PhotonTargets.MasterClient,0);
                    photonView.RPC("_pcposi",PhotonTargets.All,6);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c2&&p2c2.transform.localPosition!=_p2c2posi)
                {
                    photonView.RPC("i_2",PhotonTargets.MasterClient,1);
                    photonView.RPC("_pcposi",PhotonTargets.All,7);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c3&&p2c3.transform.localPosition!=_p2c3posi)
                {
                    photonView.RPC("i_2",PhotonTargets.MasterClient,2);
                    photonView.RPC("_pcposi",PhotonTargets.All,8);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c4&&p2c4.transform.localPosition!=_p2c4posi)
                {
                    photonView.RPC("i_2",PhotonTargets.MasterClient,3);
                    photonView.RPC("_pcposi",PhotonTargets.All,9);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c5&&p2c5.transform.localPosition!=_p2c5posi)
                {
                    photonView.RPC("i_2",PhotonTargets.MasterClient,4);
                    photonView.RPC("_pcposi",PhotonTargets.All,10);
                    photonView.RPC("i_3",PhotonTargets.MasterClient);
                }
            }
        }
    }
    /// <summary>
    /// Raises one card on the receiving client. Codes 1 to 5 are p1c1 to p1c5 and 6 to 10 are p2c1
    /// to p2c5; any other code only plays the sound.
    /// </summary>
    [PunRPC]
    private void _pcposi(int i)
    {
        // The SE preference is read on each client, so each player's own setting decides. GetInt
        // returns 0 for a key never saved, which also plays the sound.
        if(PlayerPrefs.GetInt("SE")==0)
        {
            Sound.PlaySe("card",-1);
        }
        if(i==1)
        {
            p1c1.transform.localPosition=_p1c1posi;
        }
        else if(i==2)
        {
            p1c2.transform.localPosition=_p1c2posi;
        }
        else if(i==3)
        {
            p1c3.transform.localPosition=_p1c3posi;
        }
        else if(i==4)
        {
            p1c4.transform.localPosition=_p1c4posi;
        }
        else if(i==5)
        {
            p1c5.transform.localPosition=_p1c5posi;
        }
        else if(i==6)
        {
            p2c1.transform.localPosition=_p2c1posi;
        }
        else if(i==7)
        {
            p2c2.transform.localPosition=_p2c2posi;
        }
        else if(i==8)
        {
            p2c3.transform.localPosition=_p2c3posi;
        }
        else if(i==9)
        {
            p2c4.transform.localPosition=_p2c4posi;
        }
        else if(i==10)
        {
            p2c5.transform.localPosition=_p2c5posi;
        }
    }
    /// <summary>
    /// Lowers a card to its resting p..posi position using the same 1 to 10 codes as _pcposi, with
    /// no sound. Once lowered, the card no longer equals its raised position, so investment accepts
    /// it again.
    /// </summary>
    [PunRPC]
    private void pcposi_(int i)
    {
        if(i==1)
        {
            p1c1.transform.localPosition=p1c1posi;
        }
        else if(i==2)
        {
            p1c2.transform.localPosition=p1c2posi;
        }
        else if(i==3)
        {
            p1c3.transform.localPosition=p1c3posi;
        }
        else if(i==4)
        {
            p1c4.transform.localPosition=p1c4posi;
        }
        else if(i==5)
        {
            p1c5.transform.localPosition=p1c5posi;
        }
        else if(i==6)
        {
            p2c1.transform.localPosition=p2c1posi;
        }
        else if(i==7)
        {
            p2c2.transform.localPosition=p2c2posi;
        }
        else if(i==8)
        {
            p2c3.transform.localPosition=p2c3posi;
        }
        else if(i==9)
        {
            p2c4.transform.localPosition=p2c4posi;
        }
        else if(i==10)
        {
            p2c5.transform.localPosition=p2c5posi;
        }
    }
    /// <summary>
    /// Exact inverse of i_1 for player 1's slot i: each addition there is a subtraction here and
    /// the reverse. Raising and then cancelling a card restores the totals as long as p1cs[i],
    /// p1cn[i] and advancemode are unchanged in between. Example: suit 2 number 5 adds s+1, h-3,
    /// d+5, c+1, and this takes s-1, h+3, d-5, c-1.
    /// </summary>
    [PunRPC]
    private void ic_1(int i)//投資キャンセルプレイヤー１
    {
        if(p1cs[i]==0)
        {
            if(advancemode==1&&p1cn[i]==1)
            {
                inventment_s-=14;
            }
            else
            {
                inventment_s-=p1cn[i];
            }
            inventment_h-=1;
            inventment_d-=1;
            inventment_c+=3;
        }
        else if(p1cs[i]==1)
        {
            inventment_s-=1;
            if(advancemode==1&&p1cn[i]==1)
            {
                inventment_h-=14;
            }
            else
            {
                inventment_h-=p1cn[i];
            }
            inventment_d+=3;
            inventment_c-=1;
        }
        else if(p1cs[i]==2)
        {
            inventment_s-=1;
            inventment_h+=3;
            if(advancemode==1&&p1cn[i]==1)
            {
                inventment_d-=14;
            }
            else
            {
                inventment_d-=p1cn[i];
            }
            inventment_c-=1;
        }
        else if(p1cs[i]==3)
        {
            inventment_s+=3;
            inventment_h-=1;
            inventment_d-=1;
            if(advancemode==1&&p1cn[i]==1)
            {
                inventment_c-=14;
            }
            else
            {
                inventment_c-=p1cn[i];
            }
        }
    }
    /// <summary>
    /// Inverse of i_2 for player 2's slot i. It has the same condition: the card's suit, its number
    /// and advancemode must be unchanged since the card was raised.
    /// </summary>
    [PunRPC]
    private void ic_2(int i)//投資キャンセルプレイヤー２
    {
        if(p2cs[i]==0)
        {
            if(advancemode==1&&p2cn[i]==1)
            {
                inventment_s-=14;
            }
            else
            {
                inventment_s-=p2cn[i];
            }
            inventment_h-=1;
            inventment_d-=1;
            inventment_c+=3;
        }
        else if(p2cs[i]==1)
        {
            inventment_s-=1;
            if(advancemode==1&&p2cn[i]==1)
            {
                inventment_h-=14;
            }
            else
            {
                inventment_h-=p2cn[i];
            }
            inventment_d+=3;
            inventment_c-=1;
        }
        else if(p2cs[i]==2)
        {
            inventment_s-=1;
            inventment_h+=3;
            if(advancemode==1&&p2cn[i]==1)
            {
                inventment_d-=14;
            }
            else
            {
                inventment_d-=p2cn[i];
            }
            inventment_c-=1;
        }
        else if(p2cs[i]==3)
        {
            inventment_s+=3;
            inventment_h-=1;
            inventment_d-=1;
            if(advancemode==1&&p2cn[i]==1)
            {
                inventment_c-=14;
            }
            else
            {
                inventment_c-=p2cn[i];
            }
        }
    }
    /// <summary>
    /// Undoes i_3 for the player whose turn it is. A raise followed by a cancel in the same turn
    /// leaves investmaisu_P1 or investmaisu_P2 where it started.
    /// </summary>
    [PunRPC]
    private void ic_3()
    {
        if(TURN==PLAYER1)
        {
            investmaisu_P1-=1;
        }
        else if(TURN==PLAYER2)
        {
            investmaisu_P2-=1;
        }
    }
    //カードの上げ下げキャンセル
    private void investment_cancel(GameObject obj)
    {
        // Reverse of investment for a card that is currently raised. The master subtracts the
        // card's effect and decrements the count, and every client lowers the card with pcposi_.
        // The INVESTING and randomflag gates are the same. The player 2 branches also require
        // TURN==PLAYER2; the player 1 branches check only the card and its position.
        if(STOCK_MODE==INVESTING)
        {
            if(randomflag==1)
            {
                // A card qualifies only while it sits at its raised position, so clicking a card
                // that is already down sends nothing.
                if(obj==p1c1&&p1c1.transform.localPosition==_p1c1posi)
                {
                    photonView.RPC("ic_1",PhotonTargets.MasterClient,0);
                    photonView.RPC("pcposi_",PhotonTargets.All,1);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                if(obj==p1c2&&p1c2.transform.localPosition==_p1c2posi)
                {
                    photonView.RPC("ic_1",PhotonTargets.MasterClient,1);
                    photonView.RPC("pcposi_",PhotonTargets.All,2);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                if(obj==p1c3&&p1c3.transform.localPosition==_p1c3posi)
                {
                    photonView.RPC("ic_1",PhotonTargets.MasterClient,2);
                    photonView.RPC("pcposi_",PhotonTargets.All,3);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                if(obj==p1c4&&p1c4.transform.localPosition==_p1c4posi)
                {
                    photonView.RPC("ic_1",PhotonTargets.MasterClient,3);
                    photonView.RPC("pcposi_",PhotonTargets.All,4);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                if(obj==p1c5&&p1c5.transform.localPosition==_p1c5posi)
                {
                    photonView.RPC("ic_1",PhotonTargets.MasterClient,4);
                    photonView.RPC("pcposi_",PhotonTargets.All,5);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                // Numbering matches investment: p2c k uses slot k-1 for ic_2 and code k+5 for
                // pcposi_.
                if(TURN==PLAYER2&&obj==p2c1&&p2c1.transform.localPosition==_p2c1posi)
                {
                    photonView.RPC("ic_2",PhotonTargets.MasterClient,0);
                    photonView.RPC("pcposi_",PhotonTargets.All,6);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c2&&p2c2.transform.localPosition==_p2c2posi)
                {
                    photonView.RPC("ic_2",PhotonTargets.MasterClient,1);
                    photonView.RPC("pcposi_",PhotonTargets.All,7);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c3&&p2c3.transform.localPosition==_p2c3posi)
                {
                    photonView.RPC("ic_2",PhotonTargets.MasterClient,2);
                    photonView.RPC("pcposi_",PhotonTargets.All,8);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c4&&p2c4.transform.localPosition==_p2c4posi)
                {
                    photonView.RPC("ic_2",PhotonTargets.MasterClient,3);
                    photonView.RPC("pcposi_",PhotonTargets.All,9);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
                if(TURN==PLAYER2&&obj==p2c5&&p2c5.transform.localPosition==_p2c5posi)
                {
                    photonView.RPC("ic_2",PhotonTargets.MasterClient,4);
                    photonView.RPC("pcposi_",PhotonTargets.All,10);
                    photonView.RPC("ic_3",PhotonTargets.MasterClient);
                }
            }
        }
    }
}
