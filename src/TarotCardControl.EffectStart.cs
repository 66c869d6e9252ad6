/*
 * Starts a tactics card's effect when the player whose turn it is activates hand slot i, and
 * removes a used card from its slot. tceffectstart reads the card id in that player's slot and
 * tests it against each known card in a fixed order. A matching card that the player can afford,
 * in cash and for some cards in one suit stock, broadcasts tcselect1 with selecttc and starts its
 * routine here or in cardcontrol. A matching card the player cannot afford calls cost_over
 * instead. destroytc destroys the slot's GameObject, marks the slot -1, runs tsumerutc on this
 * client or on the master client depending on swapmode, then clears selecttc.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;


public partial class TarotCardControl : Photon.MonoBehaviour
{

    //####################################################################

    [PunRPC]
    void tceffectstart(int i)           //Tactics card effect start
    {

        // Only the side named by TURN is checked. If TURN equals neither PLAYER1 nor PLAYER2, the
        // RPC does nothing. i is used directly as an index into p1tc, so an out-of-range i throws
        // before any branch runs.
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {

            // Card ids are tested one after another, and every branch that acts ends with return,
            // so one call starts at most one effect. Salary needs only cash. With P1_cash exactly
            // equal to salary_cost the >= test passes; one less and cost_over runs instead.
            if (p1tc[i] == SALARY && cardcontrol.P1_cash >= salary_cost)
            {                   //pure salary
                // tcselect1 is sent to PhotonTargets.All, so this client receives it too. It
                // carries the current selecttc, so every client records the same selection before
                // the local start routine salary1 runs.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                salary1();
                return;
            }
            else if (p1tc[i] == SALARY && cardcontrol.P1_cash < salary_cost)
            {
                // cost_over is the common result for an unaffordable card. Returning here keeps
                // any later branch from reacting to the same card.
                cost_over();
                return;
            }

            //################

            if ((p1tc[i] == EXCHANGE) && cardcontrol.P1_cash >= exchange_cost)
            {      //exchange start
                // -1 in the first position of p1c or p2c means that position is empty. If both are
                // -1, this inner test fails even with enough cash. No later test matches EXCHANGE,
                // so the call then ends with no effect and no cost message.
                if (cardcontrol.p1c[0] != -1 || cardcontrol.p2c[0] != -1)
                {           //at least do 1 card is dropped
                    photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                    exchange1();
                    return;
                }
            }
            else if ((p1tc[i] == EXCHANGE) && cardcontrol.P1_cash < exchange_cost)
            {
                // The cost message is gated by the same field test, so an unaffordable exchange
                // with both first positions empty also ends silently.
                if (cardcontrol.p1c[0] != -1 || cardcontrol.p2c[0] != -1)
                {
                    cost_over();
                    return;
                }
            }

            //################

            if (p1tc[i] == SWAPHAND && cardcontrol.P1_cash >= swaphand_cost && cardcontrol.p1c[0] != -1 && cardcontrol.p2c[0] != -1)
            {            //swaphand start
                // Unlike exchange, swaphand needs both p1c[0] and p2c[0] to hold cards. If either
                // is -1, neither branch matches and the call ends without cost_over.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                swaphand1();
                return;
            }
            else if (p1tc[i] == SWAPHAND && cardcontrol.P1_cash < swaphand_cost && cardcontrol.p1c[0] != -1 && cardcontrol.p2c[0] != -1)
            {
                // This is reached only when both first positions are filled, so the cost message
                // appears only when the swap could otherwise have started.
                cost_over();
                return;
            }

            //################

            if (p1tc[i] == SEVEN && cardcontrol.P1_cash >= seven_cost)
            {                           //7card opens start
                // SEVEN, SWORD, CUP, COIN and WAND all follow the same order: broadcast, move
                // tarotcarduse, set sevenmode to 1, then call the matching cardcontrol routine.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                // tarotcarduse is placed, in its parent's local space, at cardcontrol.drowturnposi
                // before the cardcontrol routine runs.
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                // sevenmode is set before seven_do is called, so the value 1 is already in place
                // during that call.
                sevenmode = 1;
                // The rest of this effect is left to cardcontrol, and this method returns right
                // after handing it off.
                cardcontrol.seven_do();
                return;
            }
            else if (p1tc[i] == SEVEN && cardcontrol.P1_cash < seven_cost)
            {
                cost_over();
                return;
            }

            //################

            if (p1tc[i] == SWORD && cardcontrol.P1_cash >= sword_cost && cardcontrol.P1_s_stock >= sword_stockcost)
            {                //SWOLD start
                // Sword needs cash and also P1_s_stock of at least sword_stockcost; both tests
                // must pass for the effect to start.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.sword_do();
                return;
            }
            else if (p1tc[i] == SWORD)
            {
                // Any SWORD that failed the combined test lands here. This inner test is the exact
                // negation of that test's cost parts, so cost_over always runs. Example: if cash
                // covers sword_cost but P1_s_stock is one below sword_stockcost, the first test
                // fails on stock and this one passes on stock.
                if (cardcontrol.P1_cash < sword_cost || cardcontrol.P1_s_stock < sword_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            //################

            if (p1tc[i] == CUP && cardcontrol.P1_cash >= cup_cost && cardcontrol.P1_h_stock >= cup_stockcost)
            {                   //CUP start
                // Cup follows the sword pattern but uses P1_h_stock and hands off to heart_do.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.heart_do();
                return;
            }
            else if (p1tc[i] == CUP)
            {
                // As with sword, any CUP reaching this point lacks either cash or h stock, so
                // cost_over runs.
                if (cardcontrol.P1_cash < cup_cost || cardcontrol.P1_h_stock < cup_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            //################

            if (p1tc[i] == COIN && cardcontrol.P1_cash >= coin_cost && cardcontrol.P1_d_stock >= coin_stockcost)
            {                //COIN start
                // Coin uses P1_d_stock and hands off to diamond_do.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.diamond_do();
                return;
            }
            else if (p1tc[i] == COIN)
            {
                // Any COIN that failed the start test reaches cost_over here.
                if (cardcontrol.P1_cash < coin_cost || cardcontrol.P1_d_stock < coin_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            //################

            if (p1tc[i] == WAND && cardcontrol.P1_cash >= wand_cost && cardcontrol.P1_c_stock >= wand_stockcost)
            {                //WAND start
                // Wand uses P1_c_stock and hands off to clover_do.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.clover_do();
                return;
            }
            else if (p1tc[i] == WAND)
            {
                // Any WAND that failed the start test reaches cost_over here.
                if (cardcontrol.P1_cash < wand_cost || cardcontrol.P1_c_stock < wand_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            //################

            if (p1tc[i] == IMPORT && cardcontrol.P1_cash >= import_cost)
            {
                // Import reuses seven_do, but sevenmode is set to 2 only after seven_do returns.
                // During that call sevenmode still holds its previous value; 2 is what later
                // readers of sevenmode see.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                cardcontrol.seven_do();
                sevenmode = 2;          //completely different
                return;
            }
            else if (p1tc[i] == IMPORT && cardcontrol.P1_cash < import_cost)
            {
                cost_over();
                return;
            }

            //################

            if ((p1tc[i] == REALIZATION) && cardcontrol.P1_cash >= realization_cost)
            {
                if (p1tc[1] != -1 || p2tc[0] != -1)
                {
                    // Only a successful realization start goes on to disable the used card's
                    // collider.
                    photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                    realization1();
                    // i picks which of p1tc1..p1tc4 loses its Collider2D, so that slot no longer
                    // takes part in 2D physics or mouse hits. For any i outside 0..3, no collider
                    // changes.
                    if (i == 0)
                        p1tc1.GetComponent<Collider2D>().enabled = false;
                    else if (i == 1)
                        p1tc2.GetComponent<Collider2D>().enabled = false;
                    else if (i == 2)
                        p1tc3.GetComponent<Collider2D>().enabled = false;
                    else if (i == 3)
                        p1tc4.GetComponent<Collider2D>().enabled = false;
                    return;
                }
            }
            else if ((p1tc[i] == REALIZATION) && cardcontrol.P1_cash < realization_cost)
            {
                // As with exchange, the cost message shares the start's slot condition. If that
                // condition fails, the call ends with neither an effect nor a message.
                if (p1tc[1] != -1 || p2tc[0] != -1)
                {
                    cost_over();
                    return;
                }
            }

            //################

            if (p1tc[i] == RENEWAL && cardcontrol.P1_cash >= renewal_cost)
            {
                // Renewal runs two steps, both on this client: the local start routine first, then
                // cardcontrol.renewal_do.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                renewal1();
                cardcontrol.renewal_do();
                return;
            }
            else if (p1tc[i] == RENEWAL && cardcontrol.P1_cash < renewal_cost)
            {
                cost_over();
                return;
            }

            //################

            if (p1tc[i] == REUSE && cardcontrol.P1_cash >= reuse_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                reuse1();
                // reuse_do is sent only to the master client, while reuse1 has already run
                // locally. If this client is the master, both run here.
                cardcontrol.photonView.RPC("reuse_do", PhotonTargets.MasterClient);
                return;
            }
            else if (p1tc[i] == REUSE && cardcontrol.P1_cash < reuse_cost)
            {
                cost_over();
                return;
            }

            //################

            if (p1tc[i] == OVERSUPPLY && cardcontrol.P1_cash >= oversupply_cost)
            {
                // From oversupply through harvest, each card calls only its own local start
                // routine after the broadcast. No cardcontrol routine is invoked from these
                // branches.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                oversupply1();
                return;
            }
            else if (p1tc[i] == OVERSUPPLY && cardcontrol.P1_cash < oversupply_cost)
            {
                cost_over();
                return;
            }

            //################

            if (p1tc[i] == SELECTION && cardcontrol.P1_cash >= selection_cost && cardcontrol.P1_s_stock >= selection_stockcost)
            {
                // Selection draws on P1_s_stock, the same stock that sword and plunder check.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                selection1();
                return;
            }
            else if (p1tc[i] == SELECTION)
            {
                // Any SELECTION that failed the start test reaches cost_over here.
                if (cardcontrol.P1_cash < selection_cost || cardcontrol.P1_s_stock < selection_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            //################

            if (p1tc[i] == DEDICATION && cardcontrol.P1_cash >= dedication_cost && cardcontrol.P1_h_stock >= dedication_stockcost)
            {
                // Dedication draws on P1_h_stock, the same stock that cup and double check.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                dedication1();
                return;
            }
            else if (p1tc[i] == DEDICATION)
            {
                if (cardcontrol.P1_cash < dedication_cost || cardcontrol.P1_h_stock < dedication_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p1tc[i] == RETURN1 && cardcontrol.P1_cash >= return1_cost && cardcontrol.P1_d_stock >= return1_stockcost)
            {
                // Return draws on P1_d_stock, the same stock that coin and seizure check.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                return1();
                return;
            }
            else if (p1tc[i] == RETURN1)
            {
                if (cardcontrol.P1_cash < return1_cost || cardcontrol.P1_d_stock < return1_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p1tc[i] == RETENTION && cardcontrol.P1_cash >= retention_cost && cardcontrol.P1_c_stock >= retention_stockcost)
            {
                // Retention draws on P1_c_stock, the same stock that wand and harvest check.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                retention1();
                return;
            }
            else if (p1tc[i] == RETENTION)
            {
                if (cardcontrol.P1_cash < retention_cost || cardcontrol.P1_c_stock < retention_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p1tc[i] == ADVANCE && cardcontrol.P1_cash >= advance_cost)
            {
                // Advance is gated on cash alone.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                advance1();
                return;
            }
            else if (p1tc[i] == ADVANCE && cardcontrol.P1_cash < advance_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p1tc[i] == SALE && cardcontrol.P1_cash >= sale_cost)
            {
                // Sale is gated on cash alone.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                sale1();
                return;
            }
            else if (p1tc[i] == SALE && cardcontrol.P1_cash < sale_cost)
            {
                cost_over();
                return;
            }

            /*################################################################################*/


            if (p1tc[i] == SURGE && cardcontrol.P1_cash >= surge_cost)
            {
                // Surge, suspension, ban and calm are each gated on cash alone.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                surge1();
                return;
            }
            else if (p1tc[i] == SURGE && cardcontrol.P1_cash < surge_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p1tc[i] == SUSPENSION && cardcontrol.P1_cash >= suspension_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                suspension1();
                return;
            }
            else if (p1tc[i] == SUSPENSION && cardcontrol.P1_cash < suspension_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p1tc[i] == BAN && cardcontrol.P1_cash >= ban_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                ban1();
                return;
            }
            else if (p1tc[i] == BAN && cardcontrol.P1_cash < ban_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p1tc[i] == CALM && cardcontrol.P1_cash >= calm_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                calm1();
                return;
            }
            else if (p1tc[i] == CALM && cardcontrol.P1_cash < calm_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p1tc[i] == PLUNDER && cardcontrol.P1_cash >= plunder_cost && cardcontrol.P1_s_stock >= plunder_stockcost)
            {
                // Plunder needs cash and P1_s_stock.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                plunder1();
                return;
            }
            else if (p1tc[i] == PLUNDER)
            {
                if (cardcontrol.P1_cash < plunder_cost || cardcontrol.P1_s_stock < plunder_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p1tc[i] == DOUBLE && cardcontrol.P1_cash >= double_cost && cardcontrol.P1_h_stock >= double_stockcost)
            {
                // Double needs cash and P1_h_stock.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                double1();
                return;
            }
            else if (p1tc[i] == DOUBLE)
            {
                if (cardcontrol.P1_cash < double_cost || cardcontrol.P1_h_stock < double_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p1tc[i] == SEIZURE && cardcontrol.P1_cash >= seizure_cost && cardcontrol.P1_d_stock >= seizure_stockcost)
            {
                // Seizure needs cash and P1_d_stock.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                seizure1();
                return;
            }
            else if (p1tc[i] == SEIZURE)
            {
                if (cardcontrol.P1_cash < seizure_cost || cardcontrol.P1_d_stock < seizure_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p1tc[i] == HARVEST && cardcontrol.P1_cash >= harvest_cost && cardcontrol.P1_c_stock >= harvest_stockcost)
            {
                // Harvest is the last id tested for player 1.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                harvest1();
                return;
            }
            else if (p1tc[i] == HARVEST)
            {
                // If p1tc[i] holds none of the ids tested above, control leaves the block without
                // a broadcast, an effect or a cost message.
                if (cardcontrol.P1_cash < harvest_cost || cardcontrol.P1_c_stock < harvest_stockcost)
                {
                    cost_over();
                    return;
                }
            }
        }


        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {
            // Player 2's block repeats the same order of checks using P2_cash and the P2 stocks.
            // The field tests still read both p1c and p2c, so exchange and swaphand gate the same
            // way for either player.
            if (p2tc[i] == SALARY && cardcontrol.P2_cash >= salary_cost)
            {                   //pure salary
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                salary1();
                return;
            }
            else if (p2tc[i] == SALARY && cardcontrol.P2_cash < salary_cost)
            {
                cost_over();
                return;
            }

            /*###################*/

            if ((p2tc[i] == EXCHANGE) && cardcontrol.P2_cash >= exchange_cost)
            {      //exchange start
                // Same exchange field gate as for player 1. If both first positions are empty, the
                // call ends silently.
                if (cardcontrol.p1c[0] != -1 || cardcontrol.p2c[0] != -1)
                {           //at least do 1 card is dropped
                    photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                    exchange1();
                    return;
                }
            }
            else if ((p2tc[i] == EXCHANGE) && cardcontrol.P2_cash < exchange_cost)
            {
                if (cardcontrol.p1c[0] != -1 || cardcontrol.p2c[0] != -1)
                {
                    cost_over();
                    return;
                }
            }

            /*###################*/

            if (p2tc[i] == SWAPHAND && cardcontrol.P2_cash >= swaphand_cost && cardcontrol.p1c[0] != -1 && cardcontrol.p2c[0] != -1)
            {            //swaphand start
                // Swaphand again needs both first field positions filled.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                swaphand1();
                return;
            }
            else if (p2tc[i] == SWAPHAND && cardcontrol.P2_cash < swaphand_cost && cardcontrol.p1c[0] != -1 && cardcontrol.p2c[0] != -1)
            {
                cost_over();
                return;
            }

            /*###################*/

            if (p2tc[i] == SEVEN && cardcontrol.P2_cash >= seven_cost)
            {                           //7card opens start
                // The same tarotcarduse object and drowturnposi position are used whichever player
                // acts.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.seven_do();
                return;
            }
            else if (p2tc[i] == SEVEN && cardcontrol.P2_cash < seven_cost)
            {
                cost_over();
                return;
            }

            /*###################*/

            if (p2tc[i] == SWORD && cardcontrol.P2_cash >= sword_cost && cardcontrol.P2_s_stock >= sword_stockcost)
            {                //SWOLD start
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.sword_do();
                return;
            }
            else if (p2tc[i] == SWORD)
            {
                // Any SWORD that failed the start test reaches cost_over here.
                if (cardcontrol.P2_cash < sword_cost || cardcontrol.P2_s_stock < sword_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            /*###################*/

            if (p2tc[i] == CUP && cardcontrol.P2_cash >= cup_cost && cardcontrol.P2_h_stock >= cup_stockcost)
            {                   //CUP start
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.heart_do();
                return;
            }
            else if (p2tc[i] == CUP)
            {
                // Any CUP that failed the start test reaches cost_over here.
                if (cardcontrol.P2_cash < cup_cost || cardcontrol.P2_h_stock < cup_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            /*###################*/

            if (p2tc[i] == COIN && cardcontrol.P2_cash >= coin_cost && cardcontrol.P2_d_stock >= coin_stockcost)
            {                //COIN start
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.diamond_do();
                return;
            }
            else if (p2tc[i] == COIN)
            {
                if (cardcontrol.P2_cash < coin_cost || cardcontrol.P2_d_stock < coin_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            /*###################*/

            if (p2tc[i] == WAND && cardcontrol.P2_cash >= wand_cost && cardcontrol.P2_c_stock >= wand_stockcost)
            {                //WAND start
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                sevenmode = 1;
                cardcontrol.clover_do();
                return;
            }
            else if (p2tc[i] == WAND)
            {
                if (cardcontrol.P2_cash < wand_cost || cardcontrol.P2_c_stock < wand_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            /*###################*/

            if (p2tc[i] == IMPORT && cardcontrol.P2_cash >= import_cost)
            {
                // Same ordering as player 1: seven_do runs first, and only then does sevenmode
                // become 2.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                tarotcarduse.transform.localPosition = cardcontrol.drowturnposi;
                cardcontrol.seven_do();
                sevenmode = 2;          //completely different
                return;
            }
            else if (p2tc[i] == IMPORT && cardcontrol.P2_cash < import_cost)
            {
                cost_over();
                return;
            }

            /*###################*/

            if ((p2tc[i] == REALIZATION) && cardcontrol.P2_cash >= realization_cost)
            {
                if (p1tc[0] != -1 || p2tc[1] != -1)
                {
                    photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                    realization1();
                    // Here i selects among p2tc1..p2tc4 instead, disabling the used card's
                    // collider.
                    if (i == 0)
                        p2tc1.GetComponent<Collider2D>().enabled = false;
                    else if (i == 1)
                        p2tc2.GetComponent<Collider2D>().enabled = false;
                    else if (i == 2)
                        p2tc3.GetComponent<Collider2D>().enabled = false;
                    else if (i == 3)
                        p2tc4.GetComponent<Collider2D>().enabled = false;
                    return;
                }
            }
            else if ((p2tc[i] == REALIZATION) && cardcontrol.P2_cash < realization_cost)
            {
                if (p1tc[0] != -1 || p2tc[1] != -1)
                {
                    cost_over();
                    return;
                }
            }

            /*###################*/

            if (p2tc[i] == RENEWAL && cardcontrol.P2_cash >= renewal_cost)
            {
                // Renewal runs both renewal1 and cardcontrol.renewal_do locally, as for player 1.
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                renewal1();
                cardcontrol.renewal_do();
                return;
            }
            else if (p2tc[i] == RENEWAL && cardcontrol.P2_cash < renewal_cost)
            {
                cost_over();
                return;
            }

            /*###################*/

            if (p2tc[i] == REUSE && cardcontrol.P2_cash >= reuse_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);

                reuse1();

                // reuse_do goes to the master client only, after the local reuse1 step.
                cardcontrol.photonView.RPC("reuse_do", PhotonTargets.MasterClient);
                return;
            }
            else if (p2tc[i] == REUSE && cardcontrol.P2_cash < reuse_cost)
            {
                cost_over();
                return;
            }

            /*###################*/

            if (p2tc[i] == OVERSUPPLY && cardcontrol.P2_cash >= oversupply_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                oversupply1();
                return;
            }
            else if (p2tc[i] == OVERSUPPLY && cardcontrol.P2_cash < oversupply_cost)
            {
                cost_over();
                return;
            }

            /*###################*/

            if (p2tc[i] == SELECTION && cardcontrol.P2_cash >= selection_cost && cardcontrol.P2_s_stock >= selection_stockcost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                selection1();
                return;
            }
            else if (p2tc[i] == SELECTION)
            {
                // Any SELECTION that failed the start test reaches cost_over here.
                if (cardcontrol.P2_cash < selection_cost || cardcontrol.P2_s_stock < selection_stockcost)
                {
                    cost_over();
                    return;
                }
            }

            /*###################*/

            if (p2tc[i] == DEDICATION && cardcontrol.P2_cash >= dedication_cost && cardcontrol.P2_h_stock >= dedication_stockcost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                dedication1();
                return;
            }
            else if (p2tc[i] == DEDICATION)
            {
                if (cardcontrol.P2_cash < dedication_cost || cardcontrol.P2_h_stock < dedication_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            /*###################*/

            if (p2tc[i] == RETURN1 && cardcontrol.P2_cash >= return1_cost && cardcontrol.P2_d_stock >= return1_stockcost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                return1();
                return;
            }
            else if (p2tc[i] == RETURN1)
            {
                if (cardcontrol.P2_cash < return1_cost || cardcontrol.P2_d_stock < return1_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            /*###################*/

            if (p2tc[i] == RETENTION && cardcontrol.P2_cash >= retention_cost && cardcontrol.P2_c_stock >= retention_stockcost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                retention1();
                return;
            }
            else if (p2tc[i] == RETENTION)
            {
                if (cardcontrol.P2_cash < retention_cost || cardcontrol.P2_c_stock < retention_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            /*###################*/

            if (p2tc[i] == ADVANCE && cardcontrol.P2_cash >= advance_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                advance1();
                return;
            }
            else if (p2tc[i] == ADVANCE && cardcontrol.P2_cash < advance_cost)
            {
                cost_over();
                return;
            }
            /*###################*/

            if (p2tc[i] == SALE && cardcontrol.P2_cash >= sale_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                sale1();
                return;
            }
            else if (p2tc[i] == SALE && cardcontrol.P2_cash < sale_cost)
            {
                cost_over();
                return;
            }

            /*################################################################################*/


            if (p2tc[i] == SURGE && cardcontrol.P2_cash >= surge_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                surge1();
                return;
            }
            else if (p2tc[i] == SURGE && cardcontrol.P2_cash < surge_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p2tc[i] == SUSPENSION && cardcontrol.P2_cash >= suspension_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                suspension1();
                return;
            }
            else if (p2tc[i] == SUSPENSION && cardcontrol.P2_cash < suspension_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p2tc[i] == BAN && cardcontrol.P2_cash >= ban_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                ban1();
                return;
            }
            else if (p2tc[i] == BAN && cardcontrol.P2_cash < ban_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p2tc[i] == CALM && cardcontrol.P2_cash >= calm_cost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                calm1();
                return;
            }
            else if (p2tc[i] == CALM && cardcontrol.P2_cash < calm_cost)
            {
                cost_over();
                return;
            }
            //################

            if (p2tc[i] == PLUNDER && cardcontrol.P2_cash >= plunder_cost && cardcontrol.P2_s_stock >= plunder_stockcost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                plunder1();
                return;
            }
            else if (p2tc[i] == PLUNDER)
            {
                if (cardcontrol.P2_cash < plunder_cost || cardcontrol.P2_s_stock < plunder_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p2tc[i] == DOUBLE && cardcontrol.P2_cash >= double_cost && cardcontrol.P2_h_stock >= double_stockcost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                double1();
                return;
            }
            else if (p2tc[i] == DOUBLE)
            {
                if (cardcontrol.P2_cash < double_cost || cardcontrol.P2_h_stock < double_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p2tc[i] == SEIZURE && cardcontrol.P2_cash >= seizure_cost && cardcontrol.P2_d_stock >= seizure_stockcost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                seizure1();
                return;
            }
            else if (p2tc[i] == SEIZURE)
            {
                if (cardcontrol.P2_cash < seizure_cost || cardcontrol.P2_d_stock < seizure_stockcost)
                {
                    cost_over();
                    return;
                }
            }
            //################

            if (p2tc[i] == HARVEST && cardcontrol.P2_cash >= harvest_cost && cardcontrol.P2_c_stock >= harvest_stockcost)
            {
                photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
                harvest1();
                return;
            }
            else if (p2tc[i] == HARVEST)
            {
                // If p2tc[i] matched no tested id, the RPC ends with no visible result.
                if (cardcontrol.P2_cash < harvest_cost || cardcontrol.P2_c_stock < harvest_stockcost)
                {
                    cost_over();
                    return;
                }
            }
        }
    }

    //####################################################################

    [PunRPC]
    public void destroytc(int i)                //destroy player's tarot card
    {
        // TURN decides whose slot i refers to. This must run while TURN still names the player who
        // used the card; otherwise the other player's slot would be cleared.
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {
            // i maps 0..3 onto the four slot objects. Any other value skips destruction, but
            // tsumerutc and the reset below still run.
            if (i == 0)
            {
                // DestroyImmediate removes the object at once rather than at the end of the frame,
                // so p1tc1 compares equal to null in Unity straight away.
                DestroyImmediate(p1tc1);
                // -1 marks the slot empty, the same value the slot tests in tceffectstart treat as
                // holding no card.
                p1tc[0] = -1;
            }
            else if (i == 1)
            {
                DestroyImmediate(p1tc2);
                p1tc[1] = -1;
            }
            else if (i == 2)
            {
                DestroyImmediate(p1tc3);
                p1tc[2] = -1;
            }
            else if (i == 3)
            {
                DestroyImmediate(p1tc4);
                p1tc[3] = -1;
            }
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {
            // Player 2's slots are cleared the same way, with p2tc1..p2tc4 and p2tc.
            if (i == 0)
            {
                DestroyImmediate(p2tc1);
                p2tc[0] = -1;
            }
            else if (i == 1)
            {
                DestroyImmediate(p2tc2);
                p2tc[1] = -1;
            }
            else if (i == 2)
            {
                DestroyImmediate(p2tc3);
                p2tc[2] = -1;
            }
            else if (i == 3)
            {
                DestroyImmediate(p2tc4);
                p2tc[3] = -1;
            }
        }
        // tsumerutc runs after the slot is cleared, so it sees the emptied slot. When swapmode is
        // 10 it is sent to the master client; otherwise it runs directly on this client.
        if (swapmode == 10)
            photonView.RPC("tsumerutc", PhotonTargets.MasterClient);
        else
            tsumerutc();

        // selecttc is cleared only after tsumerutc is issued. In the local case tsumerutc runs
        // first and still sees the old selecttc.
        selecttc = 0;
    }
}
