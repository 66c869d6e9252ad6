/*
 * Runs the networked turn cycle of a two-player card and stock game. It shows a drawn card,
 * gathers every card back to the pile, advances turns, rounds and seasons, decides who goes first,
 * and walks the current player through the stock trade menus. Most public entry points only
 * forward to a short [PunRPC] method through photonView.RPC with PhotonTargets.All, so each client
 * runs the same step on its own copy of the shared fields (TURN, SEASON, cash, stock counts,
 * trade_maisu and the mode flags). Most panels are opened by moving their localPosition to
 * menuposi and closed by moving it to drowturnposi, rather than by toggling them active.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour
{
    /// <summary>
    /// Moves the drawn card's scene object to dcposi, puts it on the _sortingLayerName2 sorting
    /// layer and opens a draw menu, and does nothing while drawcard1 is -1. dcs picks the suit
    /// folder (0 s, 1 h, 2 d, 3 c) and dcn picks the card from 1 to 13, so dcs 2 with dcn 7 finds
    /// /Cards/d/d07. A dcs outside 0–3 skips the card and the menu alike.
    /// </summary>
    [PunRPC]

    public void displaydrawcard()
    {
        //カードが引かれたら、引かれた場所に即表示する。
        if (drawcard1 != -1)
        {
            if (dcs == 0)
            {
                if (dcn == 1)
                {
                    dc = GameObject.Find("/Cards/s/s01");
                }
                else if (dcn == 2)
                {
                    dc = GameObject.Find("/Cards/s/s02");
                }
                else if (dcn == 3)
                {
                    dc = GameObject.Find("/Cards/s/s03");
                }
                else if (dcn == 4)
                {
                    dc = GameObject.Find("/Cards/s/s04");
                }
                else if (dcn == 5)
                {
                    dc = GameObject.Find("/Cards/s/s05");
                }
                else if (dcn == 6)
                {
                    dc = GameObject.Find("/Cards/s/s06");
                }
                else if (dcn == 7)
                {
                    dc = GameObject.Find("/Cards/s/s07");
                }
                else if (dcn == 8)
                {
                    dc = GameObject.Find("/Cards/s/s08");
                }
                else if (dcn == 9)
                {
                    dc = GameObject.Find("/Cards/s/s09");
                }
                else if (dcn == 10)
                {
                    dc = GameObject.Find("/Cards/s/s10");
                }
                else if (dcn == 11)
                {
                    dc = GameObject.Find("/Cards/s/s11");
                }
                else if (dcn == 12)
                {
                    dc = GameObject.Find("/Cards/s/s12");
                }
                else if (dcn == 13)
                {
                    dc = GameObject.Find("/Cards/s/s13");
                }
                // GameObject.Find returns only active objects, so the chosen card must be active
                // under the root Cards object for dc to be usable here.
                dc.transform.localPosition = dcposi;
                dc.GetComponent<Renderer>().sortingLayerName = _sortingLayerName2;

                //デッキがマックスだったらMAXのメニュー表示、用でなければ通常表示。
                if (TURN == PLAYER1 && p1c[p1c.Length - 1] != -1 || TURN == PLAYER2 && p2c[p2c.Length - 1] != -1)
                {
                    // Because && binds tighter than ||, the test reads the hand of the player
                    // whose turn it is. A value other than -1 in that hand's last slot means it is
                    // full. For example, with p1c of length 5 and p1c[4] = 12 on PLAYER1's turn,
                    // drowturn_MAX opens instead of drowturn.
                    drowturn_MAX.transform.localPosition = menuposi;
                }
                else
                {
                    drowturn.transform.localPosition = menuposi;
                }
            }
            else if (dcs == 1)
            {
                if (dcn == 1)
                {
                    dc = GameObject.Find("/Cards/h/h01");
                }
                else if (dcn == 2)
                {
                    dc = GameObject.Find("/Cards/h/h02");
                }
                else if (dcn == 3)
                {
                    dc = GameObject.Find("/Cards/h/h03");
                }
                else if (dcn == 4)
                {
                    dc = GameObject.Find("/Cards/h/h04");
                }
                else if (dcn == 5)
                {
                    dc = GameObject.Find("/Cards/h/h05");
                }
                else if (dcn == 6)
                {
                    dc = GameObject.Find("/Cards/h/h06");
                }
                else if (dcn == 7)
                {
                    dc = GameObject.Find("/Cards/h/h07");
                }
                else if (dcn == 8)
                {
                    dc = GameObject.Find("/Cards/h/h08");
                }
                else if (dcn == 9)
                {
                    dc = GameObject.Find("/Cards/h/h09");
                }
                else if (dcn == 10)
                {
                    dc = GameObject.Find("/Cards/h/h10");
                }
                else if (dcn == 11)
                {
                    dc = GameObject.Find("/Cards/h/h11");
                }
                else if (dcn == 12)
                {
                    dc = GameObject.Find("/Cards/h/h12");
                }
                else if (dcn == 13)
                {
                    dc = GameObject.Find("/Cards/h/h13");
                }
                // Same placement and menu choice as the s branch, with the card taken from the h
                // folder.
                dc.transform.localPosition = dcposi;
                dc.GetComponent<Renderer>().sortingLayerName = _sortingLayerName2;
                if (TURN == PLAYER1 && p1c[p1c.Length - 1] != -1 || TURN == PLAYER2 && p2c[p2c.Length - 1] != -1)
                {
                    drowturn_MAX.transform.localPosition = menuposi;
                }
                else
                {
                    drowturn.transform.localPosition = menuposi;
                }
            }
            else if (dcs == 2)
            {
                if (dcn == 1)
                {
                    dc = GameObject.Find("/Cards/d/d01");
                }
                else if (dcn == 2)
                {
                    dc = GameObject.Find("/Cards/d/d02");
                }
                else if (dcn == 3)
                {
                    dc = GameObject.Find("/Cards/d/d03");
                }
                else if (dcn == 4)
                {
                    dc = GameObject.Find("/Cards/d/d04");
                }
                else if (dcn == 5)
                {
                    dc = GameObject.Find("/Cards/d/d05");
                }
                else if (dcn == 6)
                {
                    dc = GameObject.Find("/Cards/d/d06");
                }
                else if (dcn == 7)
                {
                    dc = GameObject.Find("/Cards/d/d07");
                }
                else if (dcn == 8)
                {
                    dc = GameObject.Find("/Cards/d/d08");
                }
                else if (dcn == 9)
                {
                    dc = GameObject.Find("/Cards/d/d09");
                }
                else if (dcn == 10)
                {
                    dc = GameObject.Find("/Cards/d/d10");
                }
                else if (dcn == 11)
                {
                    dc = GameObject.Find("/Cards/d/d11");
                }
                else if (dcn == 12)
                {
                    dc = GameObject.Find("/Cards/d/d12");
                }
                else if (dcn == 13)
                {
                    dc = GameObject.Find("/Cards/d/d13");
                }
                // Same placement and menu choice as the s branch, with the card taken from the d
                // folder.
                dc.transform.localPosition = dcposi;
                dc.GetComponent<Renderer>().sortingLayerName = _sortingLayerName2;
                if (TURN == PLAYER1 && p1c[p1c.Length - 1] != -1 || TURN == PLAYER2 && p2c[p2c.Length - 1] != -1)
                {
                    drowturn_MAX.transform.localPosition = menuposi;
                }
                else
                {
                    drowturn.transform.localPosition = menuposi;
                }
            }
            else if (dcs == 3)
            {
                if (dcn == 1)
                {
                    dc = GameObject.Find("/Cards/c/c01");
                }
                else if (dcn == 2)
                {
                    dc = GameObject.Find("/Cards/c/c02");
                }
                else if (dcn == 3)
                {
                    dc = GameObject.Find("/Cards/c/c03");
                }
                else if (dcn == 4)
                {
                    dc = GameObject.Find("/Cards/c/c04");
                }
                else if (dcn == 5)
                {
                    dc = GameObject.Find("/Cards/c/c05");
                }
                else if (dcn == 6)
                {
                    dc = GameObject.Find("/Cards/c/c06");
                }
                else if (dcn == 7)
                {
                    dc = GameObject.Find("/Cards/c/c07");
                }
                else if (dcn == 8)
                {
                    dc = GameObject.Find("/Cards/c/c08");
                }
                else if (dcn == 9)
                {
                    dc = GameObject.Find("/Cards/c/c09");
                }
                else if (dcn == 10)
                {
                    dc = GameObject.Find("/Cards/c/c10");
                }
                else if (dcn == 11)
                {
                    dc = GameObject.Find("/Cards/c/c11");
                }
                else if (dcn == 12)
                {
                    dc = GameObject.Find("/Cards/c/c12");
                }
                else if (dcn == 13)
                {
                    dc = GameObject.Find("/Cards/c/c13");
                }
                // Same placement and menu choice as the s branch, with the card taken from the c
                // folder.
                dc.transform.localPosition = dcposi;
                dc.GetComponent<Renderer>().sortingLayerName = _sortingLayerName2;
                if (TURN == PLAYER1 && p1c[p1c.Length - 1] != -1 || TURN == PLAYER2 && p2c[p2c.Length - 1] != -1)
                {
                    drowturn_MAX.transform.localPosition = menuposi;
                }
                else
                {
                    drowturn.transform.localPosition = menuposi;
                }
            }
        }
    }

    //高速で山に移動
    [PunRPC]
    void sweepcard()
    {
        // Sets all 52 card objects, 13 from each of the s, h, d and c folders, straight to
        // yamahudaposi in a single call with no movement over time. Because this runs as an RPC,
        // the pile is gathered on every client.
        GameObject.Find("/Cards/s/s01").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s02").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s03").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s04").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s05").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s06").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s07").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s08").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s09").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s10").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s11").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s12").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/s/s13").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h01").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h02").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h03").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h04").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h05").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h06").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h07").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h08").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h09").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h10").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h11").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h12").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/h/h13").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d01").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d02").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d03").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d04").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d05").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d06").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d07").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d08").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d09").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d10").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d11").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d12").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/d/d13").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c01").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c02").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c03").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c04").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c05").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c06").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c07").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c08").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c09").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c10").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c11").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c12").transform.localPosition = yamahudaposi;
        GameObject.Find("/Cards/c/c13").transform.localPosition = yamahudaposi;
    }

    //ターン交換
    void turn_change()
    {
        // turn_change runs on every client, so only the master client sends its RPCs to all.
        // This goes out before TURN is flipped, so tc1 still sees the player who is ending the
        // turn.
        if (PhotonNetwork.isMasterClient)
        {
            photonView.RPC("tc1", PhotonTargets.All);
        }

        // Only PLAYER1 and PLAYER2 swap. Any other TURN value is left unchanged.
        if (TURN == PLAYER1)
        {
            TURN = PLAYER2;
        }
        else if (TURN == PLAYER2)
        {
            TURN = PLAYER1;
        }

        //カードを集める演出
        if (PhotonNetwork.isMasterClient)
        {
            // These go out after TURN has flipped, unlike tc1 above. On the master client the card
            // sweep and the tarot control's turn change therefore run once the incoming player is
            // already set.
            photonView.RPC("sweepcard", PhotonTargets.All);

            tarotcardcontrol.photonView.RPC("turn_change_with_trumpcard", PhotonTargets.All);
        }

        // turn_count rises once per call, so the even test below treats every two calls, one turn
        // for each player, as a round.
        turn_count++;
        //ターン数を増やす。


        if (oscount1 == 2)
        {
            // The clear happens only when oscount1 equals exactly 2. Resetting the counter to 0
            // lets it count up again.
            oversupplymode1 = 0;
            oscount1 = 0;
        }
        if (oscount2 == 2)
        {
            // Same rule as above for the second player's oversupply counter and mode.
            oversupplymode2 = 0;
            oscount2 = 0;
        }


        // Round and season bookkeeping runs only on even turn_count. Tracing from turn_count 0 and
        // now_turn 1: call 2 sets now_turn to 2, which is even, so the season holds. Call 4 sets
        // now_turn to 3, which is odd, so the season advances. From that start the season moves
        // once every four calls.
        if (turn_count % 2 == 0)
        {
            if (season_turn == 1)
            {
                // season_turn toggles between 1 and 2 once per round. Any other value is left as
                // it is.
                season_turn++;
            }
            else if (season_turn == 2)
            {
                season_turn = 1;
            }
            now_turn++;
            if (now_turn % 2 == 1)
            {
                // SEASON steps up by one until it equals WINTER, then wraps to SPRING.
                if (SEASON != WINTER)
                {
                    SEASON++;
                }
                else if (SEASON == WINTER)
                {
                    SEASON = SPRING;
                }
                // Each mode flag is cleared only when the season changes, so it stays set for the
                // rest of the season in which it was turned on.
                advancemode = 0;
                salemode = 0;
                surgemode = 0;
                doublemode1 = 0;
                doublemode2 = 0;
            }
        }

        if (PhotonNetwork.isMasterClient)
        {
            // tc2 goes out last, so it reads turn_count and now_turn after this call has advanced
            // them.
            photonView.RPC("tc2", PhotonTargets.All);
        }
    }

    [PunRPC]

    void tc1()
    {
        // Its only effect is to clear oversupply_end on every client.
        oversupply_end = 0;
    }

    [PunRPC]

    void tc1_1()
    {
        //BGMをなくす
        GameObject.Find("BGM").GetComponent<AudioSource>().enabled = false;
        // stock_cashmaisu is used here only as a scratch Text handle: first for the player name
        // label, then for the goal label it keeps pointing at afterwards. The goal line shows the
        // goal field followed by a fixed suffix, e.g. goal 500 renders as 500D followed by that
        // text.
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/Playername").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", playername1);
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/goal_value").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}Dを達成しました", goal);

        game_clear.transform.localPosition = menuposi;
        // PlayerPrefs.GetInt returns 0 when the SE key was never saved, so the sound plays by
        // default and any nonzero value silences it.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("fan", -1);   //クリア音を鳴らす
        }
    }

    [PunRPC]
    void tc1_2()
    {
        //BGMをなくす
        GameObject.Find("BGM").GetComponent<AudioSource>().enabled = false;
        // Same clear screen as tc1_1 but names playername2.
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/Playername").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", playername2);
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/goal_value").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}Dを達成しました", goal);

        game_clear.transform.localPosition = menuposi;
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("fan", -1);   //クリア音を鳴らす
        }
    }

    [PunRPC]

    void tc2()
    {
        // Opens kessan_S only when both counters line up. For example, now_turn 5 with turn_count
        // 8 passes, since 4 % 4 and 8 % 8 are both 0. With now_turn at turn_count / 2 + 1, as in
        // the trace in turn_change, that happens every eighth turn change.
        if ((now_turn - 1) % 4 == 0 && turn_count % 8 == 0)
        {
            kessan_S.transform.localPosition = menuposi;
        }
    }


    //ターン決め
    [PunRPC]

    void ordercheck()
    {
        //カード数の比較
        int p1cc = 0;
        // The loop is bounded by p1c.Length but indexes p1cn and p2cn, so both arrays must be at
        // least that long. Entries of -1 are skipped rather than subtracted.
        int p2cc = 0;
        for (int n = 0; n < p1c.Length; n++)
        {
            if (p1cn[n] != -1)
            {
                // Worked example: p1cn {3, 10, -1} sums to 13 and p2cn {5, 12, -1} sums to 17, so
                // PLAYER1, with the lower total, is picked to go first.
                p1cc += p1cn[n];
            }
            if (p2cn[n] != -1)
            {
                p2cc += p2cn[n];
            }
        }

        if (p1cc < p2cc)
        {
            TURN = PLAYER1;
        }
        else if (p2cc < p1cc)
        {
            TURN = PLAYER2;
        }
        else
        {
            // With int arguments Random.Range excludes the upper bound, so a tie sets TURN
            // directly to 1 or 2 with equal odds.
            TURN = Random.Range(1, 3);
        }

        Player_Name_S = GameObject.Find("Turnselect/Playername").GetComponent<Text>();
        if (TURN == PLAYER1)
        {
            // The label shows the picked player's name followed by the particle は.
            Player_Name_S.text = string.Format("{0}は", playername1);
        }
        else if (TURN == PLAYER2)
        {
            Player_Name_S.text = string.Format("{0}は", playername2);
        }

        // The first-turn prompt stays open until senkouselect or kokoselect moves it away in
        // senkou or koko.
        turnselect.transform.localPosition = menuposi;

        // The tarot control is also told about the turn once the first player is set.
        tarotcardcontrol.photonView.RPC("turn_change_with_trumpcard", PhotonTargets.All);

    }


    /// <summary>
    /// Accepts the picked first player. senkou runs on every client, while turndisplay runs only on
    /// the client that clicked.
    /// </summary>
    public void senkouselect()
    {
        photonView.RPC("senkou", PhotonTargets.All);
        turndisplay();
    }

    [PunRPC]
    void senkou()
    {

        if (TURN == PLAYER1)
        {
            turnselect.transform.localPosition = drowturnposi;
            // The player who goes second gets 50 cash. If PLAYER1 starts, P2_cash rises by 50, and
            // the reverse when PLAYER2 starts.
            P2_cash += 50;
        }

        else if (TURN == PLAYER2)
        {
            turnselect.transform.localPosition = drowturnposi;
            P1_cash += 50;

            // When PLAYER2 starts, P1's central menu row drops to y -1 and P2's rises to y 1. koko
            // sets the same layout when it hands the first turn to PLAYER2.
            GameObject.Find("Central_menu/P1").transform.localPosition = new Vector3(0, -1, 0);
            GameObject.Find("Central_menu/P2").transform.localPosition = new Vector3(0, 1, 0);
        }

        // Turns on both effects of the current SEASON (1 spring, 2 summer, 3 autumn, 4 winter),
        // and MonoBehaviour.Invoke calls effectoff on each one 4 seconds later. Any other SEASON
        // value shows no effect.
        switch (SEASON)
        {
            case 1:
                seasoneffect_spring1.effecton();
                seasoneffect_spring1.Invoke("effectoff", 4.0f);
                seasoneffect_spring2.effecton();
                seasoneffect_spring2.Invoke("effectoff", 4.0f);
                break;
            case 2:
                seasoneffect_summer1.effecton();
                seasoneffect_summer1.Invoke("effectoff", 4.0f);
                seasoneffect_summer2.effecton();
                seasoneffect_summer2.Invoke("effectoff", 4.0f);
                break;
            case 3:
                seasoneffect_autumn1.effecton();
                seasoneffect_autumn1.Invoke("effectoff", 4.0f);
                seasoneffect_autumn2.effecton();
                seasoneffect_autumn2.Invoke("effectoff", 4.0f);
                break;
            case 4:
                seasoneffect_winter1.effecton();
                seasoneffect_winter1.Invoke("effectoff", 4.0f);
                seasoneffect_winter2.effecton();
                seasoneffect_winter2.Invoke("effectoff", 4.0f);
                break;
            default:
                break;
        }
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            // Same SE preference rule as the clear sound: an unset or 0 value plays the sound.
            Sound.PlaySe("inve", -1);   //ジャンケンの音を鳴らす
        }

    }

    /// <summary>
    /// Passes the first turn to the other player. As with senkouselect, only the clicking client
    /// calls turndisplay.
    /// </summary>
    public void kokoselect()
    {
        photonView.RPC("koko", PhotonTargets.All);
        turndisplay();
    }

    [PunRPC]
    void koko()
    {

        // Unlike senkou, koko gives no 50 cash bonus to either player.
        if (TURN == PLAYER1)
        {
            TURN = PLAYER2;
            turnselect.transform.localPosition = drowturnposi;

            // PLAYER2 now starts, so the central menu rows take the same layout senkou uses for a
            // PLAYER2 start.
            GameObject.Find("Central_menu/P1").transform.localPosition = new Vector3(0, -1, 0);
            GameObject.Find("Central_menu/P2").transform.localPosition = new Vector3(0, 1, 0);
        }
        else if (TURN == PLAYER2)
        {
            TURN = PLAYER1;
            turnselect.transform.localPosition = drowturnposi;
        }

        // A direct call, since koko already runs on each client as an RPC. Each client thus
        // updates its own tarot control once, after TURN has been swapped.
        tarotcardcontrol.turn_change_with_trumpcard();

        switch (SEASON)
        {
            case 1:
                seasoneffect_spring1.effecton();
                seasoneffect_spring1.Invoke("effectoff", 4.0f);
                seasoneffect_spring2.effecton();
                seasoneffect_spring2.Invoke("effectoff", 4.0f);
                break;
            case 2:
                seasoneffect_summer1.effecton();
                seasoneffect_summer1.Invoke("effectoff", 4.0f);
                seasoneffect_summer2.effecton();
                seasoneffect_summer2.Invoke("effectoff", 4.0f);
                break;
            case 3:
                seasoneffect_autumn1.effecton();
                seasoneffect_autumn1.Invoke("effectoff", 4.0f);
                seasoneffect_autumn2.effecton();
                seasoneffect_autumn2.Invoke("effectoff", 4.0f);
                break;
            case 4:
                seasoneffect_winter1.effecton();
                seasoneffect_winter1.Invoke("effectoff", 4.0f);
                seasoneffect_winter2.effecton();
                seasoneffect_winter2.Invoke("effectoff", 4.0f);
                break;
            default:
                break;
        }
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("inve", -1);   //ジャンケンの音を鳴らす
        }

    }

    //黄色と水色のターン表示
    [PunRPC]
    void turnupdate()
    {
        // Shows the frame and arrow of the player whose turn it is and hides the other player's. A
        // TURN holding neither value changes nothing.
        if (TURN == PLAYER1)
        {
            Waku1_Turn.SetActiveRecursively(true);
            Waku2_Turn.SetActiveRecursively(false);
            yazirushi1_Turn.SetActiveRecursively(true);
            yazirushi2_Turn.SetActiveRecursively(false);
        }
        else if (TURN == PLAYER2)
        {
            Waku2_Turn.SetActiveRecursively(true);
            Waku1_Turn.SetActiveRecursively(false);
            yazirushi1_Turn.SetActiveRecursively(false);
            yazirushi2_Turn.SetActiveRecursively(true);
        }
    }

    //株を売買するかどうか
    [PunRPC]

    public void stocks_trade_menu()
    {
        // The tarot use panel is closed first. After that at most one follow-up opens, with
        // suspension for the current player taking priority over the cash checks. Cash of exactly
        // 0 counts as nonnegative and opens tradingcheck.
        tarotcardcontrol.tarotcarduse.transform.localPosition = drowturnposi;
        //取引停止モードなら
        if (TURN == PLAYER1 && suspensionmode1 == 1 || TURN == PLAYER2 && suspensionmode2 == 1)
        {
            // suspension2 goes through the tarot control's own photonView, so it runs on that
            // component on every client.
            tarotcardcontrol.photonView.RPC("suspension2", PhotonTargets.All);
        }

        else if (TURN == PLAYER1 && P1_cash >= 0)
        {
            tradingcheck.transform.localPosition = menuposi;
        }
        else if (TURN == PLAYER2 && P2_cash >= 0)
        {
            tradingcheck.transform.localPosition = menuposi;
        }

        else if (TURN == PLAYER1 && P1_cash < 0)
        {
            // A negative balance sends the player to minus_cash instead of offering a trade.
            minus_cash.transform.localPosition = menuposi;
        }
        else if (TURN == PLAYER2 && P2_cash < 0)
        {
            minus_cash.transform.localPosition = menuposi;
        }
    }

    /// <summary>
    /// The button handler for accepting a trade. It forwards to stmy so every client swaps the same
    /// panels.
    /// </summary>
    public void stocks_trade_menu_yes()
    {
        photonView.RPC("stmy", PhotonTargets.All);
    }

    [PunRPC]
    void stmy()
    {
        // Closes the yes/no prompt and opens the buy or sell choice.
        tradingcheck.transform.localPosition = drowturnposi;
        buyandsell.transform.localPosition = menuposi;
    }

    //売買するか尋ねるメニューの「No」ボタンを押した時の処理
    [PunRPC]
    public void stocks_trade_menu_no()
    {
        // The handler for declining a trade. It forwards to stmn on all clients.
        photonView.RPC("stmn", PhotonTargets.All);
    }

    [PunRPC]
    void stmn()
    {
        tradingcheck.transform.localPosition = drowturnposi;
        // If the current player is under ban mode, ban2 runs on the tarot control in place of
        // opening toshicheck.
        if (TURN == PLAYER1 && banmode1 == 1 || TURN == PLAYER2 && banmode2 == 1)
        {
            tarotcardcontrol.photonView.RPC("ban2", PhotonTargets.All);
        }
        else
        {
            toshicheck.transform.localPosition = menuposi;

        }
    }

    void stocks_trade_cancel()
    {
        // Backs out of a buy or sell screen on every client.
        photonView.RPC("stc", PhotonTargets.All);
    }

    [PunRPC]
    void stc()
    {
        // A player whose cash is below 0 is sent to minus_cash rather than back to the buy or sell
        // choice.
        if (TURN == PLAYER1 && P1_cash < 0)
        {
            minus_cash.transform.localPosition = menuposi;
        }
        else if (TURN == PLAYER2 && P2_cash < 0)
        {
            minus_cash.transform.localPosition = menuposi;
        }
        else
        {
            buyandsell.transform.localPosition = menuposi;
        }

        // Whichever panel opened, the cancel button closes and the four suit level images go back
        // to trump_white. Every suit selection marker is turned off, clearing any suit picked
        // before the cancel.
        buyandsell_cancel.transform.localPosition = drowturnposi;
        GameObject.Find("/Central_menu/Level_s/Image").GetComponent<Image>().color = trump_white;
        GameObject.Find("/Central_menu/Level_h/Image").GetComponent<Image>().color = trump_white;
        GameObject.Find("/Central_menu/Level_d/Image").GetComponent<Image>().color = trump_white;
        GameObject.Find("/Central_menu/Level_c/Image").GetComponent<Image>().color = trump_white;
        suitselect_s.SetActiveRecursively(false);
        suitselect_h.SetActiveRecursively(false);
        suitselect_d.SetActiveRecursively(false);
        suitselect_c.SetActiveRecursively(false);
    }

    void stocks_trade_buy()
    {
        // Chooses buying and forwards to stb on all clients.
        photonView.RPC("stb", PhotonTargets.All);
    }

    [PunRPC]
    void stb()
    {
        // Opens the buy confirmation and closes the buy or sell choice.
        toshicheck_buy_S.transform.localPosition = menuposi;
        buyandsell.transform.localPosition = drowturnposi;
    }

    void stocks_trade_sell()
    {
        // Chooses selling and forwards to sts on all clients.
        photonView.RPC("sts", PhotonTargets.All);
    }

    [PunRPC]
    void sts()
    {

        // Opens the sell confirmation and closes the buy or sell choice.
        toshicheck_sell_S.transform.localPosition = menuposi;
        buyandsell.transform.localPosition = drowturnposi;
    }

    //売買する株の枚数決定
    public void trade_plus()
    {
        // Raises the trade quantity by one through tplus on every client.
        photonView.RPC("tplus", PhotonTargets.All);
    }

    [PunRPC]

    void tplus()
    {
        //スートごとの価値
        int stock_smaisu = 0;
        //買うとき
        if (STOCK_MODE == BUYING)
        {
            //買える限度が10枚
            if (trade_maisu == 10)
            {
                // The quantity never rises past 10 shares per trade.
                return;
            }

            switch (SUIT)
            {
                case 1:
                    // The cost is for the whole quantity after this step, not for one more share.
                    // For example, s_stock_value 30 with trade_maisu 2 gives 30 * 3 = 90, so P1
                    // needs at least 90 cash to move to 3. If the cash is short, nothing changes
                    // and no update is sent.
                    stock_smaisu = s_stock_value * (trade_maisu + 1);
                    break;
                case 2:
                    stock_smaisu = h_stock_value * (trade_maisu + 1);
                    break;
                case 3:
                    stock_smaisu = d_stock_value * (trade_maisu + 1);
                    break;
                case 4:
                    stock_smaisu = c_stock_value * (trade_maisu + 1);
                    break;
            }


            if (TURN == PLAYER1)
            {
                if (P1_cash >= stock_smaisu)
                {
                    trade_maisu++;
                    // trade_update is sent only after a successful increment, so a rejected step
                    // leaves the display as it was.
                    photonView.RPC("trade_update", PhotonTargets.All);
                }
            }
            else if (TURN == PLAYER2)
            {
                if (P2_cash >= stock_smaisu)
                {
                    trade_maisu++;
                    photonView.RPC("trade_update", PhotonTargets.All);
                }
            }

        }
        //売るとき
        else if (STOCK_MODE == SALING)
        {
            //売れる限度が10枚
            if (trade_maisu == 10)
            {
                // Selling has the same 10 share cap per trade as buying.
                return;
            }

            switch (SUIT)
            {
                case 1:
                    if (TURN == PLAYER1)
                    {
                        // The player can select up to the number of shares held. With P1_s_stock
                        // 3, trade_maisu climbs 0, 1, 2, 3 and then stops, because 3 > 3 is false.
                        // The h, d and c cases follow the same rule with their own stock counts.
                        if (P1_s_stock > trade_maisu)
                        {
                            trade_maisu++;
                            photonView.RPC("trade_update", PhotonTargets.All);
                        }
                    }
                    else if (TURN == PLAYER2)
                    {
                        if (P2_s_stock > trade_maisu)
                        {
                            trade_maisu++;
                            photonView.RPC("trade_update", PhotonTargets.All);
                        }
                    }
                    break;
                case 2:
                    if (TURN == PLAYER1)
                    {
                        if (P1_h_stock > trade_maisu)
                        {
                            trade_maisu++;
                            photonView.RPC("trade_update", PhotonTargets.All);
                        }
                    }
                    else if (TURN == PLAYER2)
                    {
                        if (P2_h_stock > trade_maisu)
                        {
                            trade_maisu++;
                            photonView.RPC("trade_update", PhotonTargets.All);
                        }
                    }
                    break;
                case 3:
                    if (TURN == PLAYER1)
                    {
                        if (P1_d_stock > trade_maisu)
                        {
                            trade_maisu++;
                            photonView.RPC("trade_update", PhotonTargets.All);
                        }
                    }
                    else if (TURN == PLAYER2)
                    {
                        if (P2_d_stock > trade_maisu)
                        {
                            trade_maisu++;
                            photonView.RPC("trade_update", PhotonTargets.All);
                        }
                    }
                    break;
                case 4:
                    if (TURN == PLAYER1)
                    {
                        if (P1_c_stock > trade_maisu)
                        {
                            trade_maisu++;
                            photonView.RPC("trade_update", PhotonTargets.All);
                        }
                    }
                    else if (TURN == PLAYER2)
                    {
                        if (P2_c_stock > trade_maisu)
                        {
                            trade_maisu++;
                            photonView.RPC("trade_update", PhotonTargets.All);
                        }
                    }
                    break;
                default:
                    break;

            }

        }

    }

    void trade_minus()
    {
        // Lowers the trade quantity by one through tminus on every client.
        photonView.RPC("tminus", PhotonTargets.All);
    }

    [PunRPC]
    void tminus()
    {
        // The quantity never drops below 0. At 0 nothing changes and no update is sent.
        if (trade_maisu != 0)
        {
            trade_maisu--;
            photonView.RPC("trade_update", PhotonTargets.All);
        }
    }
}
