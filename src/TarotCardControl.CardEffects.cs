/*
 * Runs the tarot card effects of a two-player Photon game and shows their results on shared
 * panels. For most cards, a "1" method moves a panel to menuposi and parks tarotcarduse at
 * cardcontrol.drowturnposi; a "2" method shows the result once a target is chosen. Methods marked
 * PunRPC are sent to PhotonTargets.All, so every client makes the same UI and state change. The
 * swapmode field tracks the card-cashing flow: 3 starts it, and 4 or 5 records whose card was
 * destroyed, which realization2 then reads. Game state sits on cardcontrol (turn, cash,
 * multipliers, mode flags) and in local fields such as cardtarget, heart_count, mhs and REACHECK.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class TarotCardControl : Photon.MonoBehaviour

{
//共通機能

    public void target_Player2_cpu(int i)
    {

        // The card tested is slot i of the hand of whoever has the turn: p1tc on PLAYER1's turn,
        // p2tc on PLAYER2's. Because && binds tighter than ||, each test reads as (P1 turn and
        // p1tc[i] matches) or (P2 turn and p2tc[i] matches). Selection, dedication, return,
        // retention and oversupply all aim at PLAYER2 and return early, so they skip the layout
        // restore further down.
        if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[i] == SELECTION || (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[i] == SELECTION))
        {
            // cardtarget must be set before selection2, because selection2 picks the player name
            // for its message from it.
            cardtarget = cardcontrol.PLAYER2;
            selection2();
            cardcontrol.selection_do();
            return;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[i] == DEDICATION || (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[i] == DEDICATION))
        {
            cardtarget = cardcontrol.PLAYER2;
            // heart_count is stored before dedication2 runs, because dedication2 prints
            // heart_count * 200; a result of 3 shows as 600D.
            heart_count = cardcontrol.dedication_do();
            dedication2();
            return;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[i] == RETURN1 || (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[i] == RETURN1))
        {
            cardtarget = cardcontrol.PLAYER2;
            // return2 prints heart_count * 80, so a return_do result of 2 shows as a 160D loss.
            heart_count = cardcontrol.return_do();
            return2();
            return;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[i] == RETENTION || (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[i] == RETENTION))
        {
            cardtarget = cardcontrol.PLAYER2;
            retention2();
            cardcontrol.retention_do();
            return;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[i] == OVERSUPPLY || (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[i] == OVERSUPPLY))
        {
            // Oversupply has no "2" step here. It shows its message and then sets
            // cardcontrol.oversupplymode2 to 1 and oscount2 to 0 directly.
            taroteffect.transform.localPosition = menuposi;
            target_select.transform.localPosition = cardcontrol.drowturnposi;
            TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
            TCtext.text = string.Format("{0}はオーバーサプライの効果を受けた", cardcontrol.playername2);
            cardcontrol.oversupplymode2 = 1;
            cardcontrol.oscount2 = 0;
            if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("syutyu", -1); }
            return;
        }

            // Reached only by cards not handled above. Each card object is moved back only when
            // its slot is not -1, because -1 marks a slot whose object syometsuRPC has destroyed.
            // Player 2's tarot cards return to their own p2tc*posi spots, while all four of player
            // 1's go to ptcposi.
            if (p2tc[0] != -1) p2tc1.transform.localPosition = p2tc1posi;
            if (p2tc[1] != -1) p2tc2.transform.localPosition = p2tc2posi;
            if (p2tc[2] != -1) p2tc3.transform.localPosition = p2tc3posi;
            if (p2tc[3] != -1) p2tc4.transform.localPosition = p2tc4posi;
            if (p1tc[0] != -1) p1tc1.transform.localPosition = ptcposi;
            if (p1tc[1] != -1) p1tc2.transform.localPosition = ptcposi;
            if (p1tc[2] != -1) p1tc3.transform.localPosition = ptcposi;
            if (p1tc[3] != -1) p1tc4.transform.localPosition = ptcposi;
            // cardcontrol's p2c objects are placed at the p1c1posi..p1c5posi positions, and p1c
            // objects all go to ptcposi, again skipping slots marked -1.
            if (cardcontrol.p2c[0] != -1) cardcontrol.p2c1.transform.localPosition = p1c1posi;
            if (cardcontrol.p2c[1] != -1) cardcontrol.p2c2.transform.localPosition = p1c2posi;
            if (cardcontrol.p2c[2] != -1) cardcontrol.p2c3.transform.localPosition = p1c3posi;
            if (cardcontrol.p2c[3] != -1) cardcontrol.p2c4.transform.localPosition = p1c4posi;
            if (cardcontrol.p2c[4] != -1) cardcontrol.p2c5.transform.localPosition = p1c5posi;
            
            if (cardcontrol.p1c[0] != -1) cardcontrol.p1c1.transform.localPosition = ptcposi;
            if (cardcontrol.p1c[1] != -1) cardcontrol.p1c2.transform.localPosition = ptcposi;
            if (cardcontrol.p1c[2] != -1) cardcontrol.p1c3.transform.localPosition = ptcposi;
            if (cardcontrol.p1c[3] != -1) cardcontrol.p1c4.transform.localPosition = ptcposi;
            if (cardcontrol.p1c[4] != -1) cardcontrol.p1c5.transform.localPosition = ptcposi;

            target_select.transform.localPosition = cardcontrol.drowturnposi;

        // Exchange only sets exchangemode to 1, and realization only sets swapmode to 3. The
        // checks are written separately per turn, but both branches of each pair do the same
        // thing.
        if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[i] == EXCHANGE)
        {
            exchangemode = 1;

        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[i] == EXCHANGE)
        {
            exchangemode = 1;

        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[i] == REALIZATION)
        {
            swapmode = 3;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[i] == REALIZATION)
        {
            swapmode = 3;
        }
    }


//交換機能
    public void swaphand1()
    {
        // The collider on taroteffect is turned off for the own-card choice. swaphand2 does not
        // turn it back on.
        taroteffect.GetComponent<Collider2D>().enabled = false;
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("交換する自分のトランプカードを選んでください");
        // swapmode 1 means the player picks their own playing card to trade. The RPC swaphand2
        // moves the flow to 2, the opponent's card.
        swapmode = 1;
    }

    [PunRPC]
    public void swaphand2()
    {
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("交換する相手のトランプカードを選んでください");
        swapmode = 2;
    }
//リアリゼーション
    public void realization1()
    {

        // The yes/no buttons of the target panel are relabelled with the two player names, and the
        // same layout is used by oversupply1, selection1, dedication1, return1 and retention1.
        TCtext = GameObject.Find("/Target_select/Image/yes/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername1);
        TCtext = GameObject.Find("/Target_select/Image/no/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername2);
        target_select.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        // REACHECK stays true from here until realization2 clears it.
        REACHECK = true;
    }

    [PunRPC]
    public void realization2()
    {
        // A credit of 200 depends on the swapmode that syometsuRPC left: 4 (a p1tc card destroyed)
        // pays P1_cash, 5 (a p2tc card) pays P2_cash, and any other value pays nothing. After
        // that, teposi and stocks_trade_menu are broadcast.
        if (swapmode == 4) { cardcontrol.P1_cash += 200; }
        else if(swapmode == 5) { cardcontrol.P2_cash += 200; }
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC ("stocks_trade_menu", PhotonTargets.All);
        REACHECK = false;
    }


    /// <summary>
    /// Does nothing while iTweenMoving is true, so a second call during the animation is ignored.
    /// iTweenMoving is set here and not cleared in this method.
    /// </summary>
    public IEnumerator tcsyometsu(GameObject obj)
    {
        if (!iTweenMoving)
        {
            if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("kane", -1); }
            iTweenMoving = true;
            // Maps p1tc1..p1tc4 to objtype 1..4 and p2tc1..p2tc4 to 5..8. An object matching none
            // keeps 0, which syometsuRPC ignores.
            int objtype = 0;
            if (obj == p1tc1)
            {
                // Shrinks the card to 0.001 scale over 1 second, which matches the WaitForSeconds
                // below, so the destroy follows the end of the animation.
                iTween.ScaleTo(p1tc1, iTween.Hash("x", 0.001f, "y", 0.001f, "time", 1.0f));
                objtype = 1;
            }
            else if (obj == p1tc2)
            {
                iTween.ScaleTo(p1tc2, iTween.Hash("x", 0.001f, "y", 0.001f, "time", 1.0f));
                objtype = 2;
            }
            else if (obj == p1tc3)
            {
                iTween.ScaleTo(p1tc3, iTween.Hash("x", 0.001f, "y", 0.001f, "time", 1.0f));
                objtype = 3;
            }
            else if (obj == p1tc4)
            {
                iTween.ScaleTo(p1tc4, iTween.Hash("x", 0.001f, "y", 0.001f, "time", 1.0f));
                objtype = 4;
            }
            else if (obj == p2tc1)
            {
                iTween.ScaleTo(p2tc1, iTween.Hash("x", 0.001f, "y", 0.001f, "time", 1.0f));
                objtype = 5;
            }
            else if (obj == p2tc2)
            {
                iTween.ScaleTo(p2tc2, iTween.Hash("x", 0.001f, "y", 0.001f, "time", 1.0f));
                objtype = 6;
            }
            else if (obj == p2tc3)
            {
                iTween.ScaleTo(p2tc3, iTween.Hash("x", 0.001f, "y", 0.001f, "time", 1.0f));
                objtype = 7;
            }
            else if (obj == p2tc4)
            {
                iTween.ScaleTo(p2tc4, iTween.Hash("x", 0.001f, "y", 0.001f, "time", 1.0f));
                objtype = 8;
            }
            // clickoff is raised before the wait, which blocks input on cardcontrol for the
            // duration of the shrink.
            cardcontrol.clickoff = true;
            yield return new WaitForSeconds(1.0f);
            // Every client runs this coroutine because rd_n is broadcast, but only the master
            // client sends the follow-up RPCs. This keeps each client from destroying the card
            // more than once.
            if (PhotonNetwork.isMasterClient)
            {
                photonView.RPC("OnCompleteHandler", PhotonTargets.All);
                photonView.RPC("syometsuRPC", PhotonTargets.All, objtype);
            }
        }
    }

    [PunRPC]
    private void syometsuRPC(int objtype)
    {
        // Destroys the chosen card object, marks its slot -1 so the layout code above skips it,
        // and sets swapmode to 4 for a player-1 slot or 5 for a player-2 slot. For example,
        // objtype 6 destroys p2tc2, sets p2tc[1] to -1 and sets swapmode to 5.
        if (objtype == 1)
        {
            DestroyImmediate(p1tc1);
            p1tc[0] = -1;
            swapmode = 4;
        }
        else if (objtype == 2)
        {
            DestroyImmediate(p1tc2);
            p1tc[1] = -1;
            swapmode = 4;
        }
        else if (objtype == 3)
        {
            DestroyImmediate(p1tc3);
            p1tc[2] = -1;
            swapmode = 4;
        }
        else if (objtype == 4)
        {
            DestroyImmediate(p1tc4);
            p1tc[3] = -1;
            swapmode = 4;
        }
        else if (objtype == 5)
        {
            DestroyImmediate(p2tc1);
            p2tc[0] = -1;
            swapmode = 5;
        }
        else if (objtype == 6)
        {
            DestroyImmediate(p2tc2);
            p2tc[1] = -1;
            swapmode = 5;
        }
        else if (objtype == 7)
        {
            DestroyImmediate(p2tc3);
            p2tc[2] = -1;
            swapmode = 5;
        }
        else if (objtype == 8)
        {
            DestroyImmediate(p2tc4);
            p2tc[3] = -1;
            swapmode = 5;
        }
    }

    [PunRPC]
    private void rd()
    {
        // Brings the effect panel into view on every client before the slot-specific rd_n call
        // fills in its text.
        taroteffect.transform.localPosition = menuposi;
    }

    [PunRPC]
    private void rd_1()
    {
        // Each rd_n starts the shrink-and-destroy coroutine for one fixed slot and writes a 200D
        // message. rd_1..rd_4 name playername1, and rd_5..rd_8 name playername2.
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        StartCoroutine(tcsyometsu(p1tc1));
        TCtext.text = string.Format("{0}は200Dを得た", cardcontrol.playername1);
    }

    [PunRPC]
    private void rd_2()
    {
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        StartCoroutine(tcsyometsu(p1tc2));
        TCtext.text = string.Format("{0}は200Dを得た", cardcontrol.playername1);
    }

    [PunRPC]
    private void rd_3()
    {
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        StartCoroutine(tcsyometsu(p1tc3));
        TCtext.text = string.Format("{0}は200Dを得た", cardcontrol.playername1);
    }

    [PunRPC]
    private void rd_4()
    {
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        StartCoroutine(tcsyometsu(p1tc4));
        TCtext.text = string.Format("{0}は200Dを得た", cardcontrol.playername1);
    }

    [PunRPC]
    private void rd_5()
    {
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        StartCoroutine(tcsyometsu(p2tc1));
        TCtext.text = string.Format("{0}は200Dを得た", cardcontrol.playername2);
    }

    [PunRPC]
    private void rd_6()
    {
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        StartCoroutine(tcsyometsu(p2tc2));
        TCtext.text = string.Format("{0}は200Dを得た", cardcontrol.playername2);
    }

    [PunRPC]
    private void rd_7()
    {
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        StartCoroutine(tcsyometsu(p2tc3));
        TCtext.text = string.Format("{0}は200Dを得た", cardcontrol.playername2);
    }

    [PunRPC]
    private void rd_8()
    {
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        StartCoroutine(tcsyometsu(p2tc4));
        TCtext.text = string.Format("{0}は200Dを得た", cardcontrol.playername2);
    }

    public void realization_do(GameObject obj)
    {
        // rd is sent first, then exactly one rd_n picked by which slot object obj is; an unmatched
        // obj sends only rd. The 200 credit itself is applied later in realization2, not here.
        photonView.RPC("rd", PhotonTargets.All);

        if (obj == p1tc1)
        {
            photonView.RPC("rd_1", PhotonTargets.All);
        }
        else if (obj == p1tc2)
        {
            photonView.RPC("rd_2", PhotonTargets.All);
        }
        else if (obj == p1tc3)
        {
            photonView.RPC("rd_3", PhotonTargets.All);
        }
        else if (obj == p1tc4)
        {
            photonView.RPC("rd_4", PhotonTargets.All);
        }
        else if (obj == p2tc1)
        {
            photonView.RPC("rd_5", PhotonTargets.All);
        }
        else if (obj == p2tc2)
        {
            photonView.RPC("rd_6", PhotonTargets.All);
        }
        else if (obj == p2tc3)
        {
            photonView.RPC("rd_7", PhotonTargets.All);
        }
        else if (obj == p2tc4)
        {
            photonView.RPC("rd_8", PhotonTargets.All);
        }
    }



//リニューアル
    public void renewal1()
    {
        // Only shows the message; the redraw of the cards is done elsewhere.
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("カードを引き直しました");
    }

//リユース
    public void reuse1()
    {
        // Plays the sound and shows the deck-reset message; no deck state is changed in this
        // method.
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("cure", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("山札を初期化しました");
    }

//オーバーサプライ
    public void oversupply1()
    {
        // Sets up target choice the same way as realization1 but leaves REACHECK unchanged. The
        // PLAYER2 result branch is in target_Player2_cpu.
        TCtext = GameObject.Find("/Target_select/Image/yes/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername1);
        TCtext = GameObject.Find("/Target_select/Image/no/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername2);
        target_select.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
    }

//セレクション
    public void selection1()
    {
        TCtext = GameObject.Find("/Target_select/Image/yes/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername1);
        TCtext = GameObject.Find("/Target_select/Image/no/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername2);
        target_select.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
    }

    public void selection2()
    {
        // Hides the target panel and shows the effect panel. The message depends on cardtarget,
        // and any other cardtarget value leaves the previous text in place.
        taroteffect.transform.localPosition = menuposi;
        target_select.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        if (cardtarget == cardcontrol.PLAYER2)
            TCtext.text = string.Format("{0}のスペード以外のカードを捨てました", cardcontrol.playername2);
        else if (cardtarget == cardcontrol.PLAYER1)
            TCtext.text = string.Format("{0}のスペード以外のカードを捨てました", cardcontrol.playername1);
    }

//デディケーション
    public void dedication1()
    {

        // Shows the same player-choice panel as the other targeted cards; the payout is computed
        // only after the choice, in dedication_do.
        TCtext = GameObject.Find("/Target_select/Image/yes/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}",cardcontrol.playername1);
        TCtext = GameObject.Find("/Target_select/Image/no/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername2);
        target_select.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
    }

    public void dedication2()
    {
        taroteffect.transform.localPosition = menuposi;
        target_select.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();

        if (cardtarget == cardcontrol.PLAYER1)
        {
            // The payout shown is 200 per heart_count; 2 gives "400D".
            TCtext.text = string.Format("{0}は{1}Dを得た", cardcontrol.playername1, heart_count * 200);
        }
        else if (cardtarget == cardcontrol.PLAYER2)
        {
            TCtext.text = string.Format("{0}は{1}Dを得た", cardcontrol.playername2, heart_count * 200);
        }
    }

//リターン
    public void return1()
    {
        TCtext = GameObject.Find("/Target_select/Image/yes/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername1);
        TCtext = GameObject.Find("/Target_select/Image/no/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername2);
        target_select.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
    }

    public void return2()
    {
        taroteffect.transform.localPosition = menuposi;
        target_select.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        // The loss shown is 80 per heart_count, using the value return_do stored before this call.
        if (cardtarget == cardcontrol.PLAYER2)
            TCtext.text = string.Format("{0}は{1}Dを失った", cardcontrol.playername2, heart_count * 80);
        else if (cardtarget == cardcontrol.PLAYER1)
            TCtext.text = string.Format("{0}は{1}Dを失った", cardcontrol.playername1, heart_count * 80);
        
    }

//リテンション
    public void retention1()
    {
        TCtext = GameObject.Find("/Target_select/Image/yes/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername1);
        TCtext = GameObject.Find("/Target_select/Image/no/Text").GetComponent<Text>();
        TCtext.text = string.Format("{0}", cardcontrol.playername2);
        target_select.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
    }

    public void retention2()
    {
        taroteffect.transform.localPosition = menuposi;
        target_select.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        // As in selection2, the name comes from cardtarget, which must be set before this runs.
        if (cardtarget == cardcontrol.PLAYER1)
            TCtext.text = string.Format("{0}はクラブ以外のカードを引き直しました", cardcontrol.playername1);
        else if (cardtarget == cardcontrol.PLAYER2)
            TCtext.text = string.Format("{0}はクラブ以外のカードを引き直しました", cardcontrol.playername2);
    }

//アドバンス
    public void advance1()
    {
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("syutyu", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("この季節の間｢A｣の献上量が上がった");
        // advance, sale and surge are mutually exclusive: each sets its own flag on cardcontrol to
        // 1 and clears the other two, so the last one played decides the season's pricing mode.
        cardcontrol.advancemode = 1;
        cardcontrol.salemode = 0;
        cardcontrol.surgemode = 0;
    }

//セール             印符の売却額と購入額を３／４にする
    public void sale1()
    {
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("cheer", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("この季節の間印符の購入額と売却額が3/4になった");
        // The comment above gives the effect as 3/4 of the buy and sell price; here only salemode
        // is set and the price math is elsewhere.
        cardcontrol.salemode = 1;
        cardcontrol.surgemode = 0;
        cardcontrol.advancemode = 0;
    }

//サージ    印符の売却額と購入額を1.3倍にする
    public void surge1()
    {
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("cheer", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("この季節の間印符の購入額と売却額が1.3倍になった");
        cardcontrol.surgemode = 1;
        cardcontrol.salemode = 0;
        cardcontrol.advancemode = 0;
    }

//サスペンション     印符の売買を封じる
    public void suspension1()
    {
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("close", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();

        // The message names the opponent of the player whose turn it is. No suspension flag is set
        // in this method.
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {
            TCtext.text = string.Format("{0}は次の行動時印符の売買ができなくなった", cardcontrol.playername2);
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {
            TCtext.text = string.Format("{0}は次の行動時印符の売買ができなくなった", cardcontrol.playername1);
        }
    }
    [PunRPC]
    public void suspension2()
    {
        taroteffect.transform.localPosition = menuposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("このターンサスペンションの効果で印符の売買はできません");
        // Moves the current player's suspensionmode from 1 to 2. Any other value is left alone, so
        // repeated calls cannot push it past 2.
        if (cardcontrol.TURN == cardcontrol.PLAYER1 && cardcontrol.suspensionmode1 == 1)
        {
            cardcontrol.suspensionmode1 = 2;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && cardcontrol.suspensionmode2 == 1)
        {
            cardcontrol.suspensionmode2 = 2;
        }
    }

//バン    献上を封じる
    public void ban1()
    {
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("close", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        // Like suspension1, this names the opponent and only shows text; banmode is not set here.
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {
            TCtext.text = string.Format("{0}は次の行動時献上ができなくなった", cardcontrol.playername2);
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {
            TCtext.text = string.Format("{0}は次の行動時献上ができなくなった", cardcontrol.playername1);
        }
    }

    [PunRPC]
    public void ban2()
    {
        taroteffect.transform.localPosition = menuposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("このターンバンの効果で献上ができません");
        // banmode moves from 1 to 2 only for the player whose turn it is, the same rule as
        // suspension2.
        if (cardcontrol.TURN == cardcontrol.PLAYER1 && cardcontrol.banmode1 == 1)
        {
            cardcontrol.banmode1 = 2;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && cardcontrol.banmode2 == 1)
        {
            cardcontrol.banmode2 = 2;
        }
    }

//バランス  持ち符の合計が一番多い印符の符価を10％下げます
    [PunRPC]
    private void balance3(int i)
    {
        // Suit index 1 to 4 picks the spade, heart, diamond or club message. Any other value still
        // moves the panels but keeps the old text.
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("balance", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();

        switch (i)
        {
            case 1:
                TCtext.text = string.Format("スペードの符価が10%下がった");
                break;
            case 2:
                TCtext.text = string.Format("ハートの符価が10%下がった");
                break;
            case 3:
                TCtext.text = string.Format("ダイヤの符価が10%下がった");
                break;
            case 4:
                TCtext.text = string.Format("クラブの符価が10%下がった");
                break;
            default:
                break;
        }
    }

    [PunRPC]
    public void balance1()
    {
        // Relies on mhs having been set by balance2 first. The message is broadcast, but the
        // multiplier is changed only on the client that runs balance1. Repeated use compounds:
        // s_multiply 1.0 becomes 0.9, then 0.81.
        switch (mhs)
        {
            case 1:
                photonView.RPC("balance3", PhotonTargets.All, 1);
                cardcontrol.s_multiply *= 0.9;
                break;
            case 2:
                photonView.RPC("balance3", PhotonTargets.All, 2);
                cardcontrol.h_multiply *= 0.9;
                break;
            case 3:
                photonView.RPC("balance3", PhotonTargets.All, 3);
                cardcontrol.d_multiply *= 0.9;
                break;
            case 4:
                photonView.RPC("balance3", PhotonTargets.All, 4);
                cardcontrol.c_multiply *= 0.9;
                break;
            default:
                break;
        }
        cardcontrol.stock_value_display();
    }

    [PunRPC]
    public void balance2()
    {
        // mhs is shared with mercy2, so whichever of the two ran last decides the suit that
        // balance1 or mercy1 acts on.
        mhs = most_hold_stock();
    }

//マーシー　　持ち符の合計が一番少ない印符の符価を10％上げます
    [PunRPC]
    private void mercy3(int i)
    {
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("cure", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();

        switch (i)
        {
            case 1:
                TCtext.text = string.Format("スペードの符価が10%上がった");
                break;
            case 2:
                TCtext.text = string.Format("ハートの符価が10%上がった");
                break;
            case 3:
                TCtext.text = string.Format("ダイヤの符価が10%上がった");
                break;
            case 4:
                TCtext.text = string.Format("クラブの符価が10%上がった");
                break;
            default:
                break;
        }
    }

    [PunRPC]
    public void mercy1()
    {
        // Same flow as balance1 with a factor of 1.1. The factors do not cancel: one balance then
        // one mercy leaves a multiplier of 0.9 * 1.1 = 0.99.
        switch (mhs)
        {
            case 1:
                photonView.RPC("mercy3", PhotonTargets.All, 1);
                cardcontrol.s_multiply *= 1.1;
                break;
            case 2:
                photonView.RPC("mercy3", PhotonTargets.All, 2);
                cardcontrol.h_multiply *= 1.1;
                break;
            case 3:
                photonView.RPC("mercy3", PhotonTargets.All, 3);
                cardcontrol.d_multiply *= 1.1;
                break;
            case 4:
                photonView.RPC("mercy3", PhotonTargets.All, 4);
                cardcontrol.c_multiply *= 1.1;
                break;
            default:
                break;
        }
        cardcontrol.stock_value_display();
    }
    [PunRPC]
    public void mercy2()
    {
        // Stores the suit from worst_hold_stock in mhs, which mercy1 reads.
        mhs = worst_hold_stock();
    }

//カーム 天災打ち消し
    public void calm1()
    {
        if (PlayerPrefs.GetInt("SE") == 0) { Sound.PlaySe("syutyu", -1); }
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        TCtext.text = string.Format("天災の気配が収まった");
        // The message is written first, and then cardcontrol.calm_do is called to carry out the
        // effect.
        cardcontrol.calm_do();
    }

//プランダー

    public void plunder1()
    {
        if (PlayerPrefs.GetInt("SE") == 0)
            Sound.PlaySe("kane", -1);
        taroteffect.transform.localPosition = menuposi;
        tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
        
        TCtext = GameObject.Find("/Taroteffect/Image/Text").GetComponent<Text>();
        // The amount shown and moved comes from plunder_do. It is added to the cash of the player
        // whose turn it is and taken from the other player.
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {
            TCtext.text = string.Format("{0}から{1}Dを奪った", cardcontrol.playername2, plunder_do());
            cardcontrol.P1_cash += plunder_do();
            cardcontrol.P2_cash -= plunder_do();

        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {
            TCtext.text = string.Format("{0}から{1}Dを奪った", cardcontrol.playername1, plunder_do());
            cardcontrol.P2_cash += plunder_do();
            cardcontrol.P1_cash -= plunder_do();
        }
    }
}
