/*
 * Keeps each player's four tarot card slots packed toward the first slot and charges the cash and
 * stock costs of tarot effects, all as Photon RPCs that change shared game state on whichever
 * client receives them. tsumerutc shifts occupied slots down for both players, tracking each
 * slot's card id in a parallel int array where -1 marks an empty slot, and then has the redraw
 * broadcast through display_tarotcard. The ee* methods read cardcontrol.TURN to pick the paying
 * player and subtract a per-effect cost field from that player's cash, and some also from one
 * stock pool. Several also set sevenmode or swapmode, and the _1 variants run a cardcontrol action
 * before setting sevenmode to 3, so the order in which these RPCs arrive decides the mode seen
 * next. The _2 variants apply an effect's outcome instead of its price, either raising an opponent
 * flag or paying by heart_count to cardtarget.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon;

public partial class TarotCardControl : Photon.MonoBehaviour
{
    /// <summary>
    /// Compacts player 1's slots, then player 2's, with the same case analysis. The null tests are
    /// made on the slot objects, while the ids move within p1tc and p2tc. Only the layouts named in
    /// the branches are handled. Any other layout leaves the objects and ids untouched, such as all
    /// four slots empty or slots already packed.
    /// </summary>
    [PunRPC]
    void tsumerutc()
    {



        // First slot empty: the lowest occupied slots are pulled forward, starting at index 0.
        if (p1tc1 == null)
        {
            if (p1tc2 != null && p1tc3 == null)
            {
                if (p1tc4 == null)
                {
                    p1tc1 = p1tc2;
                    // Every move copies the id first and only then writes -1 into the source
                    // index. Reversing those two steps would copy -1 into the destination.
                    p1tc[0] = p1tc[1];
                    DestroyImmediate(p1tc2);
                    p1tc[1] = -1;
                }
                else
                {
                    // Example: slots 2 and 4 filled, slots 1 and 3 empty, ids {x, a, y, d}. Index
                    // 1 moves to 0, index 3 moves to 1, and both vacated indices become -1, giving
                    // {a, d, y, -1}.
                    p1tc1 = p1tc2;
                    p1tc[0] = p1tc[1];
                    DestroyImmediate(p1tc2);
                    p1tc[1] = -1;


                    p1tc2 = p1tc4;
                    p1tc[1] = p1tc[3];
                    DestroyImmediate(p1tc4);
                    p1tc[3] = -1;
                }
            }
            else if (p1tc2 == null && p1tc3 != null)
            {
                // Slot 2 empty but slot 3 filled: slot 3's id goes to index 0, and slot 4's, if
                // present, goes to index 1.
                if (p1tc4 == null)
                {
                    p1tc1 = p1tc3;
                    p1tc[0] = p1tc[2];
                    DestroyImmediate(p1tc3);
                    p1tc[2] = -1;
                }
                else
                {
                    p1tc1 = p1tc3;
                    p1tc[0] = p1tc[2];
                    DestroyImmediate(p1tc3);
                    p1tc[2] = -1;


                    p1tc2 = p1tc4;
                    p1tc[1] = p1tc[3];
                    DestroyImmediate(p1tc4);
                    p1tc[3] = -1;
                }
            }
            else if (p1tc2 != null && p1tc3 != null)
            {
                // Slots 2 and 3 both filled: each id moves down one index. When slot 4 is also
                // filled, its id moves to index 2, so only index 3 ends empty.
                if (p1tc4 == null)
                {
                    p1tc1 = p1tc2;
                    p1tc[0] = p1tc[1];
                    DestroyImmediate(p1tc2);
                    p1tc[1] = -1;


                    // Index 1 receives index 2's id right after being cleared. Starting ids {x, b,
                    // c, z} therefore end as {b, c, -1, z}.
                    p1tc[1] = p1tc[2];
                    DestroyImmediate(p1tc3);
                    p1tc[2] = -1;
                }
                else
                {
                    p1tc1 = p1tc2;
                    p1tc[0] = p1tc[1];
                    DestroyImmediate(p1tc2);
                    p1tc[1] = -1;


                    p1tc2 = p1tc3;
                    p1tc[1] = p1tc[2];
                    DestroyImmediate(p1tc3);
                    p1tc[2] = -1;


                    p1tc3 = p1tc4;
                    p1tc[2] = p1tc[3];
                    DestroyImmediate(p1tc4);
                    p1tc[3] = -1;
                }
            }
            else if (p1tc2 == null && p1tc3 == null && p1tc4 != null)
            {
                p1tc1 = p1tc4;
                p1tc[0] = p1tc[3];
                DestroyImmediate(p1tc4);
                p1tc[3] = -1;
            }
        }
        else if (p1tc1 != null)
        {
            if (p1tc2 == null && p1tc3 != null)
            {
                if (p1tc4 == null)
                {
                    p1tc2 = p1tc3;
                    p1tc[1] = p1tc[2];
                    DestroyImmediate(p1tc3);
                    p1tc[2] = -1;
                }
                else
                {
                    p1tc2 = p1tc3;
                    p1tc[1] = p1tc[2];
                    DestroyImmediate(p1tc3);
                    p1tc[2] = -1;


                    p1tc3 = p1tc4;
                    p1tc[2] = p1tc[3];
                    DestroyImmediate(p1tc4);
                    p1tc[3] = -1;
                }
            }
            else if (p1tc2 == null && p1tc3 == null && p1tc4 != null)
            {
                // Slots 1 and 4 filled: {a, x, y, d} becomes {a, d, y, -1}.
                p1tc2 = p1tc4;
                p1tc[1] = p1tc[3];
                DestroyImmediate(p1tc4);
                p1tc[3] = -1;
            }
            else if (p1tc2 != null && p1tc3 == null && p1tc4 != null)
            {
                // Only a gap at slot 3 remains, so slot 4's id moves up by one.
                p1tc3 = p1tc4;
                p1tc[2] = p1tc[3];
                DestroyImmediate(p1tc4);
                p1tc[3] = -1;
            }
        }





        // Player 2's slots go through the same cases on p2tc1 to p2tc4 and the p2tc id array.
        if (p2tc1 == null)
        {
            if (p2tc2 != null && p2tc3 == null)
            {
                if (p2tc4 == null)
                {
                    p2tc1 = p2tc2;
                    p2tc[0] = p2tc[1];
                    DestroyImmediate(p2tc2);
                    p2tc[1] = -1;
                }
                else
                {
                    p2tc1 = p2tc2;
                    p2tc[0] = p2tc[1];
                    DestroyImmediate(p2tc2);
                    p2tc[1] = -1;


                    p2tc2 = p2tc4;
                    p2tc[1] = p2tc[3];
                    DestroyImmediate(p2tc4);
                    p2tc[3] = -1;
                }
            }
            else if (p2tc2 == null && p2tc3 != null)
            {
                if (p2tc4 == null)
                {
                    p2tc1 = p2tc3;
                    p2tc[0] = p2tc[2];
                    DestroyImmediate(p2tc3);
                    p2tc[2] = -1;
                }
                else
                {
                    p2tc1 = p2tc3;
                    p2tc[0] = p2tc[2];
                    DestroyImmediate(p2tc3);
                    p2tc[2] = -1;


                    p2tc2 = p2tc4;
                    p2tc[1] = p2tc[3];
                    DestroyImmediate(p2tc4);
                    p2tc[3] = -1;
                }
            }
            else if (p2tc2 != null && p2tc3 != null)
            {
                if (p2tc4 == null)
                {
                    p2tc1 = p2tc2;
                    p2tc[0] = p2tc[1];
                    DestroyImmediate(p2tc2);
                    p2tc[1] = -1;


                    p2tc[1] = p2tc[2];
                    DestroyImmediate(p2tc3);
                    p2tc[2] = -1;
                }
                else
                {
                    p2tc1 = p2tc2;
                    p2tc[0] = p2tc[1];
                    DestroyImmediate(p2tc2);
                    p2tc[1] = -1;


                    p2tc2 = p2tc3;
                    p2tc[1] = p2tc[2];
                    DestroyImmediate(p2tc3);
                    p2tc[2] = -1;


                    p2tc3 = p2tc4;
                    p2tc[2] = p2tc[3];
                    DestroyImmediate(p2tc4);
                    p2tc[3] = -1;
                }
            }
            else if (p2tc2 == null && p2tc3 == null && p2tc4 != null)
            {
                p2tc1 = p2tc4;
                p2tc[0] = p2tc[3];
                DestroyImmediate(p2tc4);
                p2tc[3] = -1;
            }
        }
        else if (p2tc1 != null)
        {
            if (p2tc2 == null && p2tc3 != null)
            {
                if (p2tc4 == null)
                {
                    p2tc2 = p2tc3;
                    p2tc[1] = p2tc[2];
                    DestroyImmediate(p2tc3);
                    p2tc[2] = -1;
                }
                else
                {
                    p2tc2 = p2tc3;
                    p2tc[1] = p2tc[2];
                    DestroyImmediate(p2tc3);
                    p2tc[2] = -1;


                    p2tc3 = p2tc4;
                    p2tc[2] = p2tc[3];
                    DestroyImmediate(p2tc4);
                    p2tc[3] = -1;
                }
            }
            else if (p2tc2 == null && p2tc3 == null && p2tc4 != null)
            {
                p2tc2 = p2tc4;
                p2tc[1] = p2tc[3];
                DestroyImmediate(p2tc4);
                p2tc[3] = -1;
            }
            else if (p2tc2 != null && p2tc3 == null && p2tc4 != null)
            {
                p2tc3 = p2tc4;
                p2tc[2] = p2tc[3];
                DestroyImmediate(p2tc4);
                p2tc[3] = -1;
            }
        }



        // swapmode 10 bypasses the turn check below. It is reset to 0 and the redraw is broadcast
        // from this client whoever's turn it is, so a later call no longer takes this path.
        if (swapmode == 10)
        {
            swapmode = 0;
            photonView.RPC("display_tarotcard", PhotonTargets.All);
            return;
        }




        // Otherwise only the client matching the turn's player sends the redraw: MASTER on player
        // 1's turn and GUEST on player 2's. When this RPC runs on both clients, the redraw is
        // therefore broadcast once rather than twice. A TURN equal to neither constant passes both
        // checks and broadcasts.
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            if (!cardcontrol.MASTER)
            {
                return;
            }
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            if (!cardcontrol.GUEST)
            {
                return;
            }
        }

        photonView.RPC("display_tarotcard", PhotonTargets.All);


    }


    /// <summary>
    /// Charges salary_cost to the cash of the player whose turn it is. Every cost RPC below uses
    /// this same TURN dispatch, and a TURN matching neither player charges nobody. No lower bound
    /// is applied, so a cost above the balance leaves cash negative.
    /// </summary>
    [PunRPC]
    void eeSa()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= salary_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= salary_cost;
        }
    }

    [PunRPC]
    void eeEx()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= exchange_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= exchange_cost;
        }
    }

    /// <summary>
    /// Besides charging swaphand_cost, this enables the Collider2D on taroteffect and sets swapmode
    /// to 9. If taroteffect has no Collider2D, the enabled access fails before any cost is charged.
    /// </summary>
    [PunRPC]
    public void eeSw()
    {
        taroteffect.GetComponent<Collider2D>().enabled = true;
        swapmode = 9;

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= swaphand_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= swaphand_cost;
        }
    }

    /// <summary>
    /// Clears sevenmode to 0, then charges seven_cost.
    /// </summary>
    [PunRPC]
    void eeSe()
    {
        sevenmode = 0;


        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= seven_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= seven_cost;
        }
    }

    /// <summary>
    /// Runs the sword action on cardcontrol and then sets sevenmode to 3. It charges nothing; eeSwo
    /// takes the price and resets sevenmode to 0.
    /// </summary>
    [PunRPC]
    void eeSwo_1()
    {
        cardcontrol.sword_do();
        sevenmode = 3;
    }

    /// <summary>
    /// Charges cash and the s stock pool of the turn's player. Each stock-charging RPC pairs its
    /// cash cost with one pool: sword, selection and plunder use s; cup, dedication and double use
    /// h; coin, return and seizure use d; wand, retention and harvest use c.
    /// </summary>
    [PunRPC]
    void eeSwo()
    {
        sevenmode = 0;

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= sword_cost;
            cardcontrol.P1_s_stock -= sword_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= sword_cost;
            cardcontrol.P2_s_stock -= sword_stockcost;
        }
    }



    /// <summary>
    /// Same pattern as eeSwo_1 with the heart action; eeCu takes the price.
    /// </summary>
    [PunRPC]
    void eeCu_1()
    {
        cardcontrol.heart_do();
        sevenmode = 3;
    }

    [PunRPC]
    void eeCu()
    {
        sevenmode = 0;


        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= cup_cost;
            cardcontrol.P1_h_stock -= cup_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= cup_cost;
            cardcontrol.P2_h_stock -= cup_stockcost;
        }
    }


    /// <summary>
    /// Same pattern with the diamond action; eeCo takes the price.
    /// </summary>
    [PunRPC]
    void eeCo_1()
    {
        cardcontrol.diamond_do();
        sevenmode = 3;
    }

    [PunRPC]
    void eeCo()
    {
        sevenmode = 0;

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= coin_cost;
            cardcontrol.P1_d_stock -= coin_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= coin_cost;
            cardcontrol.P2_d_stock -= coin_stockcost;
        }
    }


    /// <summary>
    /// Same pattern with the clover action; eeWa takes the price.
    /// </summary>
    [PunRPC]
    void eeWa_1()
    {
        cardcontrol.clover_do();
        sevenmode = 3;
    }

    [PunRPC]
    void eeWa()
    {
        sevenmode = 0;


        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= wand_cost;
            cardcontrol.P1_c_stock -= wand_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= wand_cost;
            cardcontrol.P2_c_stock -= wand_stockcost;
        }
    }


    /// <summary>
    /// Runs the seven action and sets sevenmode to 3; eeIm_2 later resets it and charges
    /// import_cost.
    /// </summary>
    [PunRPC]
    void eeIm_1()
    {
        cardcontrol.seven_do();
        sevenmode = 3;
    }

    [PunRPC]
    void eeIm_2()
    {
        sevenmode = 0;


        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= import_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= import_cost;
        }
    }




    /// <summary>
    /// Unlike the other cash-only RPCs, this one resets swapmode to 0 before charging
    /// realization_cost.
    /// </summary>
    [PunRPC]
    void eeRea()
    {

        swapmode = 0;
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= realization_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= realization_cost;
        }
    }

    /// <summary>
    /// Cash-only charge that leaves both mode fields as they were, like eeReu, eeOv and those from
    /// eeAd onward.
    /// </summary>
    [PunRPC]
    void eeRen()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= renewal_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= renewal_cost;
        }
    }

    [PunRPC]
    void eeReu()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= reuse_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= reuse_cost;
        }
    }

    [PunRPC]
    void eeOv()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= oversupply_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= oversupply_cost;
        }
    }

    /// <summary>
    /// Like the suit RPCs, selection, dedication, return and retention reset sevenmode to 0 before
    /// charging.
    /// </summary>
    [PunRPC]
    void eeSel()
    {
        sevenmode = 0;


        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= selection_cost;
            cardcontrol.P1_s_stock -= selection_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= selection_cost;
            cardcontrol.P2_s_stock -= selection_stockcost;
        }
    }

    [PunRPC]
    public void eeDe()
    {
        sevenmode = 0;


        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= dedication_cost;
            cardcontrol.P1_h_stock -= dedication_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= dedication_cost;
            cardcontrol.P2_h_stock -= dedication_stockcost;
        }
    }

    [PunRPC]
    public void eeRetu()
    {
        sevenmode = 0;


        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= return1_cost;
            cardcontrol.P1_d_stock -= return1_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= return1_cost;
            cardcontrol.P2_d_stock -= return1_stockcost;
        }
    }

    [PunRPC]
    void eeRete()
    {
        sevenmode = 0;

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= retention_cost;
            cardcontrol.P1_c_stock -= retention_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= retention_cost;
            cardcontrol.P2_c_stock -= retention_stockcost;
        }
    }

    [PunRPC]
    void eeAd()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= advance_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= advance_cost;
        }
    }

    [PunRPC]
    void eeSale()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= sale_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= sale_cost;
        }
    }

    [PunRPC]
    void eeSu()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= surge_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= surge_cost;
        }
    }

    [PunRPC]
    void eeSus()
    {

        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= suspension_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= suspension_cost;
        }
    }

    /// <summary>
    /// Raises the suspension flag of the opponent of the turn's player: suspensionmode2 on player
    /// 1's turn, suspensionmode1 on player 2's. It costs nothing; eeSus charges separately.
    /// </summary>
    [PunRPC]
    void eeSus_2()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.suspensionmode2 = 1;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.suspensionmode1 = 1;
        }
    }

    [PunRPC]
    void eeBan()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= ban_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= ban_cost;
        }
    }

    /// <summary>
    /// Raises the opponent's ban flag in the same way: banmode2 on player 1's turn, banmode1 on
    /// player 2's. The price is taken by eeBan.
    /// </summary>
    [PunRPC]
    void eeBan_2()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.banmode2 = 1;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.banmode1 = 1;
        }
    }

    [PunRPC]
    void eeBal()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= balance_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= balance_cost;
        }
    }

    [PunRPC]
    void eeMe()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= mercy_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= mercy_cost;
        }
    }

    [PunRPC]
    void eeCa()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= calm_cost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= calm_cost;
        }
    }

    /// <summary>
    /// Unlike the earlier stock-charging RPCs, this one and the three after it leave sevenmode
    /// untouched.
    /// </summary>
    [PunRPC]
    void eePl()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {


            cardcontrol.P1_cash -= plunder_cost;
            cardcontrol.P1_s_stock -= plunder_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {


            cardcontrol.P2_cash -= plunder_cost;
            cardcontrol.P2_s_stock -= plunder_stockcost;
        }
    }

    [PunRPC]
    void eeDo()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= double_cost;
            cardcontrol.P1_h_stock -= double_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= double_cost;
            cardcontrol.P2_h_stock -= double_stockcost;
        }
    }

    [PunRPC]
    void eeSei()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= seizure_cost;
            cardcontrol.P1_d_stock -= seizure_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= seizure_cost;
            cardcontrol.P2_d_stock -= seizure_stockcost;
        }
    }

    [PunRPC]
    void eeHa()
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= harvest_cost;
            cardcontrol.P1_c_stock -= harvest_stockcost;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= harvest_cost;
            cardcontrol.P2_c_stock -= harvest_stockcost;
        }
    }

    /// <summary>
    /// Pays cardtarget, not the player whose turn it is, at 200 per heart_count; with heart_count 3
    /// the target gains 600. A cardtarget equal to neither player constant changes nothing.
    /// </summary>
    [PunRPC]
    public void eeDe_2()
    {


        if (cardtarget == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash += heart_count * 200;
        }
        else if (cardtarget == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash += heart_count * 200;
        }
    }

    /// <summary>
    /// Charges cardtarget 80 per heart_count, so heart_count 3 costs 240. It reads the same
    /// heart_count as eeDe_2, and with no lower bound the target's cash can go negative.
    /// </summary>
    [PunRPC]
    public void eeRetu_2()
    {

        if (cardtarget == cardcontrol.PLAYER1)
        {

            cardcontrol.P1_cash -= heart_count * 80;
        }
        else if (cardtarget == cardcontrol.PLAYER2)
        {

            cardcontrol.P2_cash -= heart_count * 80;
        }
    }



}
