/*
 * Closes an investment step over Photon RPCs and tidies player 1's five card slots. idecide
 * recolours the ten card objects and sends any card still at its saved slot position to
 * yamahudaposi, marking its entries -1. It then clamps and shows one suit's Invent_ total and
 * level, zeroes the pending inventment_ amounts and hides the suit buttons. Last, it broadcasts
 * the compaction and display RPCs. tsumeru closes the -1 gaps in p1c, p1cn and p1cs so the
 * remaining cards fill the lowest slots in their old order. idecide_2 runs turn_change(), then
 * sends a tc1_ RPC on a reached goal, stops while a kessan panel is shown, or moves on to
 * NP_forecast, NP_event or turndisplay().
 */
using UnityEngine;
using ExitGames.Client.Photon;


public partial class CardControl : Photon.MonoBehaviour
{

    //============================================================
    //プレイヤーのカードを決定する処理
    //============================================================
    [PunRPC]
    void idecide()
    {
        // Each of the ten blocks handles one card object and is skipped when that reference is
        // null. Every non-null card gets trump_white, whether it is removed or kept.
        if (p1c1 != null)
        {
            p1c1.GetComponent<Renderer>().material.color = trump_white;
            // Unity's Vector3 == compares with a small tolerance, so this holds only for a card
            // that has not been moved off its saved position. That card's three entries become -1,
            // the empty marker tsumeru looks for, and the card goes to yamahudaposi. A card moved
            // elsewhere keeps its entries.
            if (p1c1.transform.localPosition == _p1c1posi) { p1c[0] = -1; p1cn[0] = -1; p1cs[0] = -1; p1c1.transform.localPosition = yamahudaposi; }
        }
        if (p1c2 != null)
        {
            p1c2.GetComponent<Renderer>().material.color = trump_white;
            if (p1c2.transform.localPosition == _p1c2posi) { p1c[1] = -1; p1cn[1] = -1; p1cs[1] = -1; p1c2.transform.localPosition = yamahudaposi; }
        }
        if (p1c3 != null)
        {
            p1c3.GetComponent<Renderer>().material.color = trump_white;
            if (p1c3.transform.localPosition == _p1c3posi) { p1c[2] = -1; p1cn[2] = -1; p1cs[2] = -1; p1c3.transform.localPosition = yamahudaposi; }
        }
        if (p1c4 != null)
        {
            p1c4.GetComponent<Renderer>().material.color = trump_white;
            if (p1c4.transform.localPosition == _p1c4posi) { p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; p1c4.transform.localPosition = yamahudaposi; }
        }
        if (p1c5 != null)
        {
            p1c5.GetComponent<Renderer>().material.color = trump_white;
            if (p1c5.transform.localPosition == _p1c5posi) { p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; p1c5.transform.localPosition = yamahudaposi; }
        }
        // Player 2's cards follow the same rule, using p2c, p2cn and p2cs and the _p2c positions.
        if (p2c1 != null)
        {
            p2c1.GetComponent<Renderer>().material.color = trump_white;
            if (p2c1.transform.localPosition == _p2c1posi) { p2c[0] = -1; p2cn[0] = -1; p2cs[0] = -1; p2c1.transform.localPosition = yamahudaposi; }
        }
        if (p2c2 != null)
        {
            p2c2.GetComponent<Renderer>().material.color = trump_white;
            if (p2c2.transform.localPosition == _p2c2posi) { p2c[1] = -1; p2cn[1] = -1; p2cs[1] = -1; p2c2.transform.localPosition = yamahudaposi; }
        }
        if (p2c3 != null)
        {
            p2c3.GetComponent<Renderer>().material.color = trump_white;
            if (p2c3.transform.localPosition == _p2c3posi) { p2c[2] = -1; p2cn[2] = -1; p2cs[2] = -1; p2c3.transform.localPosition = yamahudaposi; }
        }
        if (p2c4 != null)
        {
            p2c4.GetComponent<Renderer>().material.color = trump_white;
            if (p2c4.transform.localPosition == _p2c4posi) { p2c[3] = -1; p2cn[3] = -1; p2cs[3] = -1; p2c4.transform.localPosition = yamahudaposi; }
        }
        if (p2c5 != null)
        {
            p2c5.GetComponent<Renderer>().material.color = trump_white;
            if (p2c5.transform.localPosition == _p2c5posi) { p2c[4] = -1; p2cn[4] = -1; p2cs[4] = -1; p2c5.transform.localPosition = yamahudaposi; }
        }

        // Negative totals are raised to 0 in the stored field itself, not only in the label, so
        // later reads also see at least 0; for example, Invent_h = -3 becomes 0.
        if (Invent_s < 0) { Invent_s = 0; }
        if (Invent_h < 0) { Invent_h = 0; }
        if (Invent_d < 0) { Invent_d = 0; }
        if (Invent_c < 0) { Invent_c = 0; }

        // Only the suit selected by SUIT (case labels 1 to 4) has its Investment and Level labels
        // rewritten; any other value leaves every label as it was. GameObject.Find with a leading
        // slash matches a path from the scene root and returns null for a missing or inactive
        // object, and the GetComponent call then throws.
        switch (SUIT)
        {
            case 1:
                // stock_cashmaisu serves as a scratch reference: it points to the Investment label
                // here and to the Level label two lines on, so after the switch it holds the Level
                // label.
                stock_cashmaisu = GameObject.Find("/Central_menu/Level_s/Image/Investment").GetComponent<UnityEngine.UI.Text>();
                stock_cashmaisu.text = string.Format("{0}", Invent_s);

                stock_cashmaisu = GameObject.Find("/Central_menu/Level_s/Image/Level").GetComponent<UnityEngine.UI.Text>();
                stock_cashmaisu.text = string.Format("{0}", Level_s);
                break;
            case 2:
                stock_cashmaisu = GameObject.Find("/Central_menu/Level_h/Image/Investment").GetComponent<UnityEngine.UI.Text>();
                stock_cashmaisu.text = string.Format("{0}", Invent_h);

                stock_cashmaisu = GameObject.Find("/Central_menu/Level_h/Image/Level").GetComponent<UnityEngine.UI.Text>();
                stock_cashmaisu.text = string.Format("{0}", Level_h);
                break;
            case 3:
                stock_cashmaisu = GameObject.Find("/Central_menu/Level_d/Image/Investment").GetComponent<UnityEngine.UI.Text>();
                stock_cashmaisu.text = string.Format("{0}", Invent_d);

                stock_cashmaisu = GameObject.Find("/Central_menu/Level_d/Image/Level").GetComponent<UnityEngine.UI.Text>();
                stock_cashmaisu.text = string.Format("{0}", Level_d);
                break;
            case 4:
                stock_cashmaisu = GameObject.Find("/Central_menu/Level_c/Image/Investment").GetComponent<UnityEngine.UI.Text>();
                stock_cashmaisu.text = string.Format("{0}", Invent_c);

                stock_cashmaisu = GameObject.Find("/Central_menu/Level_c/Image/Level").GetComponent<UnityEngine.UI.Text>();
                stock_cashmaisu.text = string.Format("{0}", Level_c);
                break;
        }

        //投資額のリセット
        inventment_s = 0;
        // Only the pending inventment_ amounts are zeroed; the Invent_ totals written to the
        // labels above are kept.
        inventment_h = 0;
        inventment_d = 0;
        inventment_c = 0;

        // All four suit buttons are hidden together with their children, whichever SUIT was
        // handled.
        _suit_s_b.SetActiveRecursively(false);
        _suit_h_b.SetActiveRecursively(false);
        _suit_d_b.SetActiveRecursively(false);
        _suit_c_b.SetActiveRecursively(false);

        // investing is only repositioned to drowturnposi, not deactivated.
        investing.transform.localPosition = drowturnposi;

        // The compaction RPCs are sent only after removed cards have been marked -1 above, since
        // tsumeru treats -1 as an empty slot. PhotonTargets.All includes this client, so the local
        // hand is also compacted through the RPC.
        photonView.RPC("tsumeru", PhotonTargets.All);
        photonView.RPC("tsumeru2", PhotonTargets.All);

        // display and display2 are called after both compaction RPCs, so in call order they follow
        // the compaction.
        photonView.RPC("display", PhotonTargets.All);
        photonView.RPC("display2", PhotonTargets.All);
        STOCK_MODE = 0;
    }
    //============================================================

    //============================================================
    //ターン交代の後、勝敗判定と景気予報・自然現象へ移行
    [PunRPC]
    void idecide_2()
    {
        // The turn is switched first, so the goal checks below test TURN as it stands after
        // turn_change() has run.
        turn_change();

        // A win needs assets of at least goal and a matching TURN. For example, with goal 1000,
        // P1_assets 1000 and TURN == PLAYER1, tc1_1 goes to all clients and the rest of the method
        // is skipped.
        if (P1_assets >= goal && TURN == PLAYER1) { photonView.RPC("tc1_1", PhotonTargets.All); return; }
        if (P2_assets >= goal && TURN == PLAYER2) { photonView.RPC("tc1_2", PhotonTargets.All); return; }

        // While kessan_S is at menuposi or kessan_display is at menuposi3, the method stops here,
        // so none of NP_forecast, NP_event or turndisplay() runs.
        if (kessan_S.transform.localPosition == menuposi || kessan_display.transform.localPosition == menuposi3) { return; }

        // An npcheck of 0 asks only the master client to run NP_forecast with the current SEASON.
        // A positive npcheck triggers NP_event on all clients only when npturncount is exactly 4.
        // Every other case, a negative npcheck included, calls turndisplay() on this client only;
        // for example, npcheck 2 with npturncount 3.
        switch (naturalphenomenon.npcheck)
        {
            case 0:
                naturalphenomenon.photonView.RPC("NP_forecast", PhotonTargets.MasterClient, SEASON);
                break;
            default:
                if (naturalphenomenon.npcheck > 0 && naturalphenomenon.npturncount == 4) { naturalphenomenon.photonView.RPC("NP_event", PhotonTargets.All); }
                else { turndisplay(); }
                break;
        }
    }
    //============================================================

    //============================================================
    [PunRPC]
    void tsumeru()
    {
        // Emptiness is judged by p1c alone, and p1cn and p1cs are copied alongside. The chain
        // covers all sixteen empty/filled patterns of slots 0 to 3 and, within each, whether slot
        // 4 is filled. Filled entries move to the lowest indices in order and vacated sources
        // become -1. The references p1c1 to p1c5 follow the same moves, and slots left without a
        // card point at dummy; no transform changes here. With all five empty, every reference
        // becomes dummy.
        if (p1c[0] == -1 && p1c[1] == -1 && p1c[2] == -1 && p1c[3] == -1 && p1c[4] == -1) { p1c1 = dummy; p1c2 = dummy; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; }
        else if ((p1c[0] == -1) && p1c[1] == -1 && (p1c[2] == -1) && (p1c[3] == -1) && (p1c[4] != -1)) { p1c[0] = p1c[4]; p1cn[0] = p1cn[4]; p1cs[0] = p1cs[4]; p1c1 = p1c5; p1c2 = dummy; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        else if ((p1c[0] == -1) && (p1c[1] == -1) && (p1c[2] != -1) && (p1c[3] == -1))
        {
            // Only slot 2 is filled among slots 0 to 3. It moves to slot 0, and a filled slot 4
            // moves to slot 1. p1c1 = p1c3 runs before p1c3 = dummy, so the source is read before
            // it is replaced.
            if (p1c[4] == -1) { p1c[0] = p1c[2]; p1cn[0] = p1cn[2]; p1cs[0] = p1cs[2]; p1c1 = p1c3; p1c2 = dummy; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[2] = -1; p1cn[2] = -1; p1cs[2] = -1; }
            else { p1c[0] = p1c[2]; p1cn[0] = p1cn[2]; p1cs[0] = p1cs[2]; p1c[1] = p1c[4]; p1cn[1] = p1cn[4]; p1cs[1] = p1cs[4]; p1c1 = p1c3; p1c2 = p1c5; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[2] = -1; p1cn[2] = -1; p1cs[2] = -1; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] == -1) && (p1c[1] != -1) && (p1c[2] == -1) && (p1c[3] == -1))
        {
            // For example, [-1, 6, -1, -1, 8] takes the else branch and becomes [6, 8, -1, -1,
            // -1]. Slot 1 needs no -1 because slot 4's values overwrite it. p1c1 takes the old
            // p1c2 and p1c2 the old p1c5.
            if (p1c[4] == -1) { p1c[0] = p1c[1]; p1cn[0] = p1cn[1]; p1cs[0] = p1cs[1]; p1c1 = p1c2; p1c2 = dummy; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[1] = -1; p1cn[1] = -1; p1cs[1] = -1; }
            else { p1c[0] = p1c[1]; p1cn[0] = p1cn[1]; p1cs[0] = p1cs[1]; p1c[1] = p1c[4]; p1cn[1] = p1cn[4]; p1cs[1] = p1cs[4]; p1c1 = p1c2; p1c2 = p1c5; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }

        }
        else if ((p1c[0] == -1) && (p1c[1] == -1) && (p1c[2] == -1) && (p1c[3] != -1))
        {
            // Only slot 3 is filled among slots 0 to 3. It moves to slot 0, a filled slot 4 moves
            // to slot 1, and both sources are set to -1.
            if (p1c[4] == -1) { p1c[0] = p1c[3]; p1cn[0] = p1cn[3]; p1cs[0] = p1cs[3]; p1c1 = p1c4; p1c2 = dummy; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; }
            else { p1c[0] = p1c[3]; p1cn[0] = p1cn[3]; p1cs[0] = p1cs[3]; p1c[1] = p1c[4]; p1cn[1] = p1cn[4]; p1cs[1] = p1cs[4]; p1c1 = p1c4; p1c2 = p1c5; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] != -1) && (p1c[1] == -1) && (p1c[2] == -1) && (p1c[3] == -1))
        {
            // Slot 0 already holds the only card among slots 0 to 3 and stays. With slot 4 empty,
            // only references 2 to 5 are pointed at dummy.
            if (p1c[4] == -1) { p1c2 = dummy; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; }
            else { p1c[1] = p1c[4]; p1cn[1] = p1cn[4]; p1cs[1] = p1cs[4]; p1c2 = p1c5; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] == -1) && (p1c[1] != -1) && (p1c[2] == -1) && (p1c[3] != -1))
        {
            // For example, [-1, 7, -1, 9, 4] becomes [7, 9, 4, -1, -1], and p1c1, p1c2 and p1c3
            // take the old p1c2, p1c4 and p1c5. References are reassigned left to right, so each
            // source is read before it is overwritten.
            if (p1c[4] == -1) { p1c[0] = p1c[1]; p1cn[0] = p1cn[1]; p1cs[0] = p1cs[1]; p1c[1] = p1c[3]; p1cn[1] = p1cn[3]; p1cs[1] = p1cs[3]; p1c1 = p1c2; p1c2 = p1c4; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; }
            else { p1c[0] = p1c[1]; p1cn[0] = p1cn[1]; p1cs[0] = p1cs[1]; p1c[1] = p1c[3]; p1cn[1] = p1cn[3]; p1cs[1] = p1cs[3]; p1c[2] = p1c[4]; p1cn[2] = p1cn[4]; p1cs[2] = p1cs[4]; p1c1 = p1c2; p1c2 = p1c4; p1c3 = p1c5; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] != -1) && (p1c[1] == -1) && (p1c[3] == -1) && (p1c[2] != -1))
        {
            // The test checks slot 3 before slot 2 but matches filled, empty, filled, empty. Slot
            // 2 moves to slot 1, and a filled slot 4 moves to slot 2.
            if (p1c[4] == -1) { p1c[1] = p1c[2]; p1cn[1] = p1cn[2]; p1cs[1] = p1cs[2]; p1c2 = p1c3; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[2] = -1; p1cn[2] = -1; p1cs[2] = -1; }
            else { p1c[1] = p1c[2]; p1cn[1] = p1cn[2]; p1cs[1] = p1cs[2]; p1c[2] = p1c[4]; p1cn[2] = p1cn[4]; p1cs[2] = p1cs[4]; p1c2 = p1c3; p1c3 = p1c5; p1c4 = dummy; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] == -1) && (p1c[1] == -1) && (p1c[2] != -1) && (p1c[3] != -1))
        {
            // Slots 2 and 3 move down to 0 and 1. In the else branch, slot 4 overwrites slot 2, so
            // only slots 3 and 4 are cleared.
            if (p1c[4] == -1) { p1c[0] = p1c[2]; p1cn[0] = p1cn[2]; p1cs[0] = p1cs[2]; p1c[1] = p1c[3]; p1cn[1] = p1cn[3]; p1cs[1] = p1cs[3]; p1c1 = p1c3; p1c2 = p1c4; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[2] = -1; p1cn[2] = -1; p1cs[2] = -1; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; }
            else { p1c[0] = p1c[2]; p1cn[0] = p1cn[2]; p1cs[0] = p1cs[2]; p1c[1] = p1c[3]; p1cn[1] = p1cn[3]; p1cs[1] = p1cs[3]; p1c[2] = p1c[4]; p1cn[2] = p1cn[4]; p1cs[2] = p1cs[4]; p1c1 = p1c3; p1c2 = p1c4; p1c3 = p1c5; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] != -1) && (p1c[1] == -1) && (p1c[2] == -1) && (p1c[3] != -1))
        {
            // Slot 0 stays, slot 3 moves to slot 1, and a filled slot 4 moves to slot 2.
            if (p1c[4] == -1) { p1c[1] = p1c[3]; p1cn[1] = p1cn[3]; p1cs[1] = p1cs[3]; p1c2 = p1c4; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; }
            else { p1c[1] = p1c[3]; p1cn[1] = p1cn[3]; p1cs[1] = p1cs[3]; p1c[2] = p1c[4]; p1cn[2] = p1cn[4]; p1cs[2] = p1cs[4]; p1c2 = p1c4; p1c3 = p1c5; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }

        }
        else if ((p1c[0] != -1) && (p1c[1] != -1) && (p1c[2] == -1) && (p1c[3] == -1))
        {
            // Slots 0 and 1 stay; only a filled slot 4 moves, into slot 2.
            if (p1c[4] == -1) { p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; }
            else { p1c[2] = p1c[4]; p1cn[2] = p1cn[4]; p1cs[2] = p1cs[4]; p1c3 = p1c5; p1c4 = dummy; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] == -1) && (p1c[1] != -1) && (p1c[2] != -1) && (p1c[3] == -1))
        {
            // For example, [-1, 3, 5, -1, -1] becomes [3, 5, -1, -1, -1].
            if (p1c[4] == -1) { p1c[0] = p1c[1]; p1cn[0] = p1cn[1]; p1cs[0] = p1cs[1]; p1c[1] = p1c[2]; p1cn[1] = p1cn[2]; p1cs[1] = p1cs[2]; p1c1 = p1c2; p1c2 = p1c3; p1c3 = dummy; p1c4 = dummy; p1c5 = dummy; p1c[2] = -1; p1cn[2] = -1; p1cs[2] = -1; }
            else { p1c[0] = p1c[1]; p1cn[0] = p1cn[1]; p1cs[0] = p1cs[1]; p1c[1] = p1c[2]; p1cn[1] = p1cn[2]; p1cs[1] = p1cs[2]; p1c[2] = p1c[4]; p1cn[2] = p1cn[4]; p1cs[2] = p1cs[4]; p1c1 = p1c2; p1c2 = p1c3; p1c3 = p1c5; p1c4 = dummy; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] == -1) && (p1c[1] != -1) && (p1c[2] != -1) && (p1c[3] != -1))
        {
            // Each card shifts down one slot. With slot 4 filled, only slot 4 ends empty and only
            // p1c5 points at dummy.
            if (p1c[4] == -1) { p1c[0] = p1c[1]; p1cn[0] = p1cn[1]; p1cs[0] = p1cs[1]; p1c[1] = p1c[2]; p1cn[1] = p1cn[2]; p1cs[1] = p1cs[2]; p1c[2] = p1c[3]; p1cn[2] = p1cn[3]; p1cs[2] = p1cs[3]; p1c1 = p1c2; p1c2 = p1c3; p1c3 = p1c4; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; }
            else { p1c[0] = p1c[1]; p1cn[0] = p1cn[1]; p1cs[0] = p1cs[1]; p1c[1] = p1c[2]; p1cn[1] = p1cn[2]; p1cs[1] = p1cs[2]; p1c[2] = p1c[3]; p1cn[2] = p1cn[3]; p1cs[2] = p1cs[3]; p1c[3] = p1c[4]; p1cn[3] = p1cn[4]; p1cs[3] = p1cs[4]; p1c1 = p1c2; p1c2 = p1c3; p1c3 = p1c4; p1c4 = p1c5; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] != -1) && (p1c[1] == -1) && (p1c[2] != -1) && (p1c[3] != -1))
        {
            // Slots 2 and 3 shift down into 1 and 2, and a filled slot 4 moves to slot 3.
            if (p1c[4] == -1) { p1c[1] = p1c[2]; p1cn[1] = p1cn[2]; p1cs[1] = p1cs[2]; p1c[2] = p1c[3]; p1cn[2] = p1cn[3]; p1cs[2] = p1cs[3]; p1c2 = p1c3; p1c3 = p1c4; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; }
            else { p1c[1] = p1c[2]; p1cn[1] = p1cn[2]; p1cs[1] = p1cs[2]; p1c[2] = p1c[3]; p1cn[2] = p1cn[3]; p1cs[2] = p1cs[3]; p1c[3] = p1c[4]; p1cn[3] = p1cn[4]; p1cs[3] = p1cs[4]; p1c2 = p1c3; p1c3 = p1c4; p1c4 = p1c5; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] != -1) && (p1c[1] != -1) && (p1c[2] != -1) && (p1c[3] == -1))
        {
            // Only slot 3 is empty, so a filled slot 4 moves into it.
            if (p1c[4] == -1) { p1c4 = dummy; p1c5 = dummy; }
            else { p1c[3] = p1c[4]; p1cn[3] = p1cn[4]; p1cs[3] = p1cs[4]; p1c4 = p1c5; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] != -1) && (p1c[1] != -1) && (p1c[2] == -1) && (p1c[3] != -1))
        {
            // Only slot 2 is empty, so slot 3 moves to slot 2 and a filled slot 4 to slot 3. In
            // the final branch, with slots 0 to 3 all filled, nothing moves; p1c5 becomes dummy
            // only when slot 4 is empty.
            if (p1c[4] == -1) { p1c[2] = p1c[3]; p1cn[2] = p1cn[3]; p1cs[2] = p1cs[3]; p1c3 = p1c4; p1c4 = dummy; p1c5 = dummy; p1c[3] = -1; p1cn[3] = -1; p1cs[3] = -1; }
            else { p1c[2] = p1c[3]; p1cn[2] = p1cn[3]; p1cs[2] = p1cs[3]; p1c[3] = p1c[4]; p1cn[3] = p1cn[4]; p1cs[3] = p1cs[4]; p1c3 = p1c4; p1c4 = p1c5; p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; }
        }
        else if ((p1c[0] != -1) && (p1c[1] != -1) && (p1c[2] != -1) && (p1c[3] != -1)) { if (p1c[4] == -1) { p1c5 = dummy; p1c[4] = -1; p1cn[4] = -1; p1cs[4] = -1; } }
    }
    //============================================================

}
