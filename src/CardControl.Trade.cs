/*
 * Prices, shows and settles one stock trade for whichever of PLAYER1 or PLAYER2 holds TURN, with
 * every client running the same steps through Photon RPCs. trade_update scales the four prices and
 * saves the unscaled ones in the kioku fields. It halves them when the seller's cash is negative,
 * multiplies by 0.75 while salemode is 1 and by 1.3 while surgemode is 1, then fills the Buying or
 * Saling panel for the chosen SUIT. trade_decide broadcasts tdecide, which moves cash and holdings
 * at those scaled prices, clears the trade, and only then copies the kioku prices back and resets
 * each flag from 2 to 1 or 0. The order matters: scaling must happen before tdecide and the
 * restore after it, or the trade is settled at the wrong price.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour{

/// <summary>
/// Runs on each client that receives the RPC, so each copy of the prices is scaled the same way.
/// Each scaling block fires only while its flag is 1 and then sets it to 2. A second call during
/// the same trade therefore only redraws the panel and does not scale the prices again.
/// </summary>
[PunRPC]
public void trade_update(){

    // Debt case for PLAYER1, only while selling and only with negative cash. All four prices are
    // halved and the int cast truncates, so 101 becomes 50 and 7 becomes 3. The prices before
    // halving go to kioku for tdecide to restore, and moving minus_check1 from 1 to 2 stops a
    // second halving.
    if(minus_check1 == 1 && STOCK_MODE == SALING && TURN == PLAYER1 && P1_cash < 0){
        kioku_s_value = s_stock_value;
        kioku_h_value = h_stock_value;
        kioku_d_value = d_stock_value;
        kioku_c_value = c_stock_value;
        s_stock_value = (int)(s_stock_value * 0.5);
        h_stock_value = (int)(h_stock_value * 0.5);
        d_stock_value = (int)(d_stock_value * 0.5);
        c_stock_value = (int)(c_stock_value * 0.5);
        minus_check1 = 2;
    }

    // Same debt halving for PLAYER2, driven by P2_cash and minus_check2 in place of the PLAYER1
    // values.
    if(minus_check2 == 1 && STOCK_MODE == SALING && TURN == PLAYER2 && P2_cash < 0){
        kioku_s_value = s_stock_value;
        kioku_h_value = h_stock_value;
        kioku_d_value = d_stock_value;
        kioku_c_value = c_stock_value;
        s_stock_value = (int)(s_stock_value * 0.5);
        h_stock_value = (int)(h_stock_value * 0.5);
        d_stock_value = (int)(d_stock_value * 0.5);
        c_stock_value = (int)(c_stock_value * 0.5);
        minus_check2 = 2;
    }


    // Applies a 25% discount in any STOCK_MODE except INVESTING, so it also applies when buying.
    // It stacks on the debt halving: a price of 100 halves to 50, then becomes (int)(50 * 0.75) =
    // 37.
    if(salemode == 1 && STOCK_MODE != INVESTING){
        // The kioku fields are saved only when the debt halving has not run for this trade. After
        // halving they already hold the unhalved prices, and overwriting them would make the
        // restore after the trade return the halved prices.
        if(!(TURN == PLAYER1 && minus_check1 == 2 || TURN == PLAYER2 && minus_check2 == 2)){
            // Each price is saved just before it is scaled, so a price of 100 leaves kioku_s_value
            // at 100 and s_stock_value at 75.
            kioku_s_value = s_stock_value;
            s_stock_value = (int)(s_stock_value * 0.75);
            kioku_h_value = h_stock_value;
            h_stock_value = (int)(h_stock_value * 0.75);
            kioku_d_value = d_stock_value;
            d_stock_value = (int)(d_stock_value * 0.75);
            kioku_c_value = c_stock_value;
            c_stock_value = (int)(c_stock_value * 0.75);
        }else{
            // Kioku already holds the prices from before the halving, so only the 0.75 factor is
            // applied here.
            s_stock_value = (int)(s_stock_value * 0.75);
            h_stock_value = (int)(h_stock_value * 0.75);
            d_stock_value = (int)(d_stock_value * 0.75);
            c_stock_value = (int)(c_stock_value * 0.75);
        }
        // 2 marks the discount as applied. tdecide restores the kioku prices and sets the flag
        // back to 1, so the discount is applied again on the next trade.
        salemode = 2;
    }
    // Applies a 30% surge in any mode except INVESTING, with truncation. 75 becomes (int)97.5 =
    // 97, and a price of 1 stays 1 because 1.3 truncates to 1.
    if(surgemode == 1 && STOCK_MODE != INVESTING){
        // The same kioku rule as the sale block. Values are saved only when the debt halving has
        // not run for this trade. When a sale also applied, this overwrites kioku with the
        // discounted prices.
        if(!(TURN == PLAYER1 && minus_check1 == 2 || TURN == PLAYER2 && minus_check2 == 2)){
            kioku_s_value = s_stock_value;
            s_stock_value = (int)(s_stock_value * 1.3);
            kioku_h_value = h_stock_value;
            h_stock_value = (int)(h_stock_value * 1.3);
            kioku_d_value = d_stock_value;
            d_stock_value = (int)(d_stock_value * 1.3);
            kioku_c_value = c_stock_value;
            c_stock_value = (int)(c_stock_value * 1.3);
        }else{
            s_stock_value = (int)(s_stock_value * 1.3);
            h_stock_value = (int)(h_stock_value * 1.3);
            d_stock_value = (int)(d_stock_value * 1.3);
            c_stock_value = (int)(c_stock_value * 1.3);
        }
        // Works like salemode = 2: it blocks a second surge until tdecide restores the prices and
        // resets the flag to 1.
        surgemode = 2;
    }
    
    // Refreshes the buying panel. Each label is found by its scene path on every call, and
    // GameObject.Find returns only active objects, so the Buying panel and its labels must be
    // active when this runs.
    if(STOCK_MODE == BUYING){
        if(TURN == PLAYER1){
            // Shows the current player's cash before the trade. The cost is subtracted only in
            // tdecide.
            stock_cash = GameObject.Find("/Buying/Image/temochi").GetComponent<Text>();
            stock_cash.text = string.Format("{0}",P1_cash);
            // SUIT 1 to 4 selects the s, h, d or c price and holding. Any other value leaves the
            // holding label, the total and the buy_ objects unchanged, so only the cash label is
            // refreshed.
            switch(SUIT){
                case 1:
                    stock_cashmaisu = GameObject.Find("/Buying/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Buying/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P1_s_stock);
                    // The total uses the price after any halving, sale or surge scaling above,
                    // e.g. 37 × 4 = 148. It is only displayed here, and tdecide computes the same
                    // product again when it settles.
                    int s_total = s_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",s_stock_value ,trade_maisu ,s_total);
                    // Only the buy_ object for the selected SUIT stays active, together with its
                    // children. The other three are deactivated recursively.
                    buy_s.SetActiveRecursively(true);
                    buy_h.SetActiveRecursively(false);
                    buy_d.SetActiveRecursively(false);
                    buy_c.SetActiveRecursively(false);
                break;
                // Cases 2 to 4 repeat case 1 with the h, d and c price, holding and buy_ object.
                case 2:
                    stock_cashmaisu = GameObject.Find("/Buying/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Buying/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P1_h_stock);
                    int h_total = h_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",h_stock_value, trade_maisu, h_total);
                    buy_s.SetActiveRecursively(false);
                    buy_h.SetActiveRecursively(true);
                    buy_d.SetActiveRecursively(false);
                    buy_c.SetActiveRecursively(false);
                break;
                case 3:
                    stock_cashmaisu = GameObject.Find("/Buying/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Buying/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P1_d_stock);
                    int d_total = d_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",d_stock_value, trade_maisu, d_total);
                    buy_s.SetActiveRecursively(false);
                    buy_h.SetActiveRecursively(false);
                    buy_d.SetActiveRecursively(true);
                    buy_c.SetActiveRecursively(false);
                break;
                case 4:
                    stock_cashmaisu = GameObject.Find("/Buying/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Buying/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P1_c_stock);
                    int c_total = c_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",c_stock_value, trade_maisu, c_total);
                    buy_s.SetActiveRecursively(false);
                    buy_h.SetActiveRecursively(false);
                    buy_d.SetActiveRecursively(false);
                    buy_c.SetActiveRecursively(true);
                break;
                default:
                break;
            }   
        }else if(TURN == PLAYER2){
            // The PLAYER2 branch uses the same labels and layout as PLAYER1, filled from P2_cash
            // and the P2 holdings. If TURN matches neither player, the panel is not touched.
            stock_cash = GameObject.Find("/Buying/Image/temochi").GetComponent<Text>();
            stock_cash.text = string.Format("{0}",P2_cash);
            switch(SUIT){
                case 1:
                    stock_cashmaisu = GameObject.Find("/Buying/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Buying/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P2_s_stock);
                    int s_total = s_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",s_stock_value, trade_maisu, s_total);
                    buy_s.SetActiveRecursively(true);
                    buy_h.SetActiveRecursively(false);
                    buy_d.SetActiveRecursively(false);
                    buy_c.SetActiveRecursively(false);
                break;
                case 2:
                    stock_cashmaisu = GameObject.Find("/Buying/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Buying/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P2_h_stock);
                    int h_total = h_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",h_stock_value, trade_maisu, h_total);
                    buy_s.SetActiveRecursively(false);
                    buy_h.SetActiveRecursively(true);
                    buy_d.SetActiveRecursively(false);
                    buy_c.SetActiveRecursively(false);
                break;
                case 3:
                    stock_cashmaisu = GameObject.Find("/Buying/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Buying/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P2_d_stock);
                    int d_total = d_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",d_stock_value, trade_maisu, d_total);
                    buy_s.SetActiveRecursively(false);
                    buy_h.SetActiveRecursively(false);
                    buy_d.SetActiveRecursively(true);
                    buy_c.SetActiveRecursively(false);
                break;
                case 4:
                    stock_cashmaisu = GameObject.Find("/Buying/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Buying/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P2_c_stock);
                    int c_total = c_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",c_stock_value, trade_maisu, c_total);
                    buy_s.SetActiveRecursively(false);
                    buy_h.SetActiveRecursively(false);
                    buy_d.SetActiveRecursively(false);
                    buy_c.SetActiveRecursively(true);
                break;
                default:
                break;
            }   
        }

    }else if(STOCK_MODE == SALING){
        // Selling fills the Saling panel the same way. Here the total is what the sale would pay,
        // at a price that may have been halved by the debt case or scaled by the sale or surge
        // blocks.
        if(TURN == PLAYER1){
            stock_cash = GameObject.Find("/Saling/Image/temochi").GetComponent<Text>();
            stock_cash.text = string.Format("{0}",P1_cash);
            switch(SUIT){
                case 1:
                    stock_cashmaisu = GameObject.Find("/Saling/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Saling/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P1_s_stock);
                    int s_total = s_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",s_stock_value, trade_maisu, s_total);
                    // The sale_ objects do in this panel what the buy_ objects do in the buying
                    // panel. Only the one matching SUIT stays active.
                    sale_s.SetActiveRecursively(true);
                    sale_h.SetActiveRecursively(false);
                    sale_d.SetActiveRecursively(false);
                    sale_c.SetActiveRecursively(false);
                break;
                case 2:
                    stock_cashmaisu = GameObject.Find("/Saling/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Saling/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P1_h_stock);
                    int h_total = h_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",h_stock_value, trade_maisu, h_total);
                    sale_s.SetActiveRecursively(false);
                    sale_h.SetActiveRecursively(true);
                    sale_d.SetActiveRecursively(false);
                    sale_c.SetActiveRecursively(false);
                break;
                case 3:
                    stock_cashmaisu = GameObject.Find("/Saling/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Saling/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P1_d_stock);
                    int d_total = d_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",d_stock_value, trade_maisu, d_total);
                    sale_s.SetActiveRecursively(false);
                    sale_h.SetActiveRecursively(false);
                    sale_d.SetActiveRecursively(true);
                    sale_c.SetActiveRecursively(false);
                break;
                case 4:
                    stock_cashmaisu = GameObject.Find("/Saling/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Saling/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P1_c_stock);
                    int c_total = c_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",c_stock_value, trade_maisu, c_total);
                    sale_s.SetActiveRecursively(false);
                    sale_h.SetActiveRecursively(false);
                    sale_d.SetActiveRecursively(false);
                    sale_c.SetActiveRecursively(true);
                break;
                default:
                break;
            }   
        }else if(TURN == PLAYER2){
            // PLAYER2 selling mirrors PLAYER1, reading P2_cash and the P2 holdings.
            stock_cash = GameObject.Find("/Saling/Image/temochi").GetComponent<Text>();
            stock_cash.text = string.Format("{0}",P2_cash);
            switch(SUIT){
                case 1:
                    stock_cashmaisu = GameObject.Find("/Saling/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Saling/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P2_s_stock);
                    int s_total = s_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",s_stock_value, trade_maisu, s_total);
                    sale_s.SetActiveRecursively(true);
                    sale_h.SetActiveRecursively(false);
                    sale_d.SetActiveRecursively(false);
                    sale_c.SetActiveRecursively(false);
                break;
                case 2:
                    stock_cashmaisu = GameObject.Find("/Saling/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Saling/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P2_h_stock);
                    int h_total = h_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",h_stock_value, trade_maisu, h_total);
                    sale_s.SetActiveRecursively(false);
                    sale_h.SetActiveRecursively(true);
                    sale_d.SetActiveRecursively(false);
                    sale_c.SetActiveRecursively(false);
                break;
                case 3:
                    stock_cashmaisu = GameObject.Find("/Saling/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Saling/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P2_d_stock);
                    int d_total = d_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",d_stock_value, trade_maisu, d_total);
                    sale_s.SetActiveRecursively(false);
                    sale_h.SetActiveRecursively(false);
                    sale_d.SetActiveRecursively(true);
                    sale_c.SetActiveRecursively(false);
                break;
                case 4:
                    stock_cashmaisu = GameObject.Find("/Saling/Image/temochikabu").GetComponent<Text>();
                    stock_total = GameObject.Find("/Saling/Image/total").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}",P2_c_stock);
                    int c_total = c_stock_value * trade_maisu;
                    stock_total.text = string.Format("{0} × {1} = {2}",c_stock_value, trade_maisu, c_total);
                    sale_s.SetActiveRecursively(false);
                    sale_h.SetActiveRecursively(false);
                    sale_d.SetActiveRecursively(false);
                    sale_c.SetActiveRecursively(true);
                break;
                default:
                break;
            }
        }
    }
}

/// <summary>
/// Sends tdecide to all clients, the sender included, so each client applies the same cash and
/// holding change to its own copy of the state.
/// </summary>
public void trade_decide(){
    photonView.RPC("tdecide", PhotonTargets.All);
}

/// <summary>
/// Settles the trade at the prices currently in s, h, d and c_stock_value, which means any scaling
/// from trade_update is already applied. Only after the cash moves are the kioku prices copied back
/// and the flags reset.
/// </summary>
[PunRPC]
void tdecide(){
    // PlayerPrefs.GetInt returns 0 when the key is missing, so the sound plays unless SE has been
    // set to a nonzero value.
    if(PlayerPrefs.GetInt("SE") == 0){
        Sound.PlaySe("konyu", -1);
    }
    // The cancel button and whichever trade panel is open are both moved to drowturnposi once the
    // trade is decided.
    buyandsell_cancel.transform.localPosition = drowturnposi;
    // Buying charges the cost with no floor on cash, so cash can go below zero. A negative balance
    // is the condition the minus_check halving in trade_update tests on a later sale.
    if(STOCK_MODE == BUYING){
        buying.transform.localPosition = drowturnposi;
        if(TURN == PLAYER1){
            switch(SUIT){
                case 1:
                    // Example: trade_maisu 3 at s_stock_value 120 takes 360 from P1_cash and adds
                    // 3 to P1_s_stock. Both Central_menu labels are then rewritten from the new
                    // values.
                    P1_cash -= trade_maisu * s_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P1_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P1/P1_stock_s/Image/Stock").GetComponent<Text>();
                    P1_s_stock += trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P1_s_stock);
                break;
                case 2:
                    P1_cash -= trade_maisu * h_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P1_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P1/P1_stock_h/Image/Stock").GetComponent<Text>();
                    P1_h_stock += trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P1_h_stock);
                break;
                case 3:
                    P1_cash -= trade_maisu * d_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P1_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P1/P1_stock_d/Image/Stock").GetComponent<Text>();
                    P1_d_stock += trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P1_d_stock);
                break;
                case 4:
                    P1_cash -= trade_maisu * c_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P1_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P1/P1_stock_c/Image/Stock").GetComponent<Text>();
                    P1_c_stock += trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P1_c_stock);
                break;
                default:
                break;
            }
            
        }else if(TURN == PLAYER2){
            // PLAYER2 buying mirrors PLAYER1, using P2_cash, the P2 holdings and the P2 labels in
            // Central_menu.
            switch(SUIT){
                case 1:
                    P2_cash -= trade_maisu * s_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P2_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P2/P2_stock_s/Image/Stock").GetComponent<Text>();
                    P2_s_stock += trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P2_s_stock);
                break;
                case 2:
                    P2_cash -= trade_maisu * h_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P2_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P2/P2_stock_h/Image/Stock").GetComponent<Text>();
                    P2_h_stock += trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P2_h_stock);
                break;
                case 3:
                    P2_cash -= trade_maisu * d_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P2_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P2/P2_stock_d/Image/Stock").GetComponent<Text>();
                    P2_d_stock += trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P2_d_stock);
                break;
                case 4:
                    P2_cash -= trade_maisu * c_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P2_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P2/P2_stock_c/Image/Stock").GetComponent<Text>();
                    P2_c_stock += trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P2_c_stock);
                break;
                default:
                break;
            }
            
        }
    }else if(STOCK_MODE == SALING){
        // Selling pays the current price per unit and removes trade_maisu units from the chosen
        // holding. This method does not compare the count with the holding first.
        saling.transform.localPosition = drowturnposi;
        if(TURN == PLAYER1){
            switch(SUIT){
                case 1:
                    // With the debt halving active the proceeds come at half price. Cash of -50
                    // selling 2 at a halved 40 rises to 30.
                    P1_cash += trade_maisu * s_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P1_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P1/P1_stock_s/Image/Stock").GetComponent<Text>();
                    P1_s_stock -= trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P1_s_stock);
                break;
                case 2:
                    P1_cash += trade_maisu * h_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P1_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P1/P1_stock_h/Image/Stock").GetComponent<Text>();
                    P1_h_stock -= trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P1_h_stock);
                break;
                case 3:
                    P1_cash += trade_maisu * d_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P1_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P1/P1_stock_d/Image/Stock").GetComponent<Text>();
                    P1_d_stock -= trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P1_d_stock);
                break;
                case 4:
                    P1_cash += trade_maisu * c_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P1/P1_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P1_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P1/P1_stock_c/Image/Stock").GetComponent<Text>();
                    P1_c_stock -= trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P1_c_stock);
                break;
                default:
                break;
            }
            
        }else if(TURN == PLAYER2){
            // PLAYER2 selling mirrors PLAYER1, using P2_cash and the P2 holdings and labels.
            switch(SUIT){
                case 1:
                    P2_cash += trade_maisu * s_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P2_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P2/P2_stock_s/Image/Stock").GetComponent<Text>();
                    P2_s_stock -= trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P2_s_stock);
                break;
                case 2:
                    P2_cash += trade_maisu * h_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P2_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P2/P2_stock_h/Image/Stock").GetComponent<Text>();
                    P2_h_stock -= trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P2_h_stock);
                break;
                case 3:
                    P2_cash += trade_maisu * d_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P2_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P2/P2_stock_d/Image/Stock").GetComponent<Text>();
                    P2_d_stock -= trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P2_d_stock);
                break;
                case 4:
                    P2_cash += trade_maisu * c_stock_value;
                    stock_cash = GameObject.Find("/Central_menu/P2/P2_assets/Image/Cash").GetComponent<Text>();
                    stock_cash.text = string.Format("{0}",P2_cash);
                    stock_cashmaisu = GameObject.Find("/Central_menu/P2/P2_stock_c/Image/Stock").GetComponent<Text>();
                    P2_c_stock -= trade_maisu;
                    stock_cashmaisu.text = string.Format("{0}",P2_c_stock);
                break;
                default:
                break;
            }
            
        }
    }

    // Cleared only after the cash and holding changes above have used trade_maisu, so the count is
    // ready for the next trade.
    trade_maisu = 0;

    STOCK_MODE = 0;
    // The restore runs after settlement, so the trade above used the scaled prices. All three
    // restore blocks copy the same kioku values, so when more than one flag is 2 the later copies
    // change nothing.
    if(salemode == 2){
        s_stock_value = kioku_s_value;
        h_stock_value = kioku_h_value;
        d_stock_value = kioku_d_value;
        c_stock_value = kioku_c_value;
        salemode = 1;
    }
    // Returns surgemode to 1 so the next trade_update applies the surge again.
    if(surgemode == 2){
        s_stock_value = kioku_s_value;
        h_stock_value = kioku_h_value;
        d_stock_value = kioku_d_value;
        c_stock_value = kioku_c_value;
        surgemode = 1;
    }
    // After restoring, minus_check1 goes back to 1 only if PLAYER1 still holds the turn and still
    // has negative cash, so the next sale is halved again; otherwise it becomes 0. Example: cash
    // -50 plus 80 from the sale gives 30 and the flag becomes 0, while selling 1 at 40 leaves -10
    // and the flag returns to 1.
    if(minus_check1 == 2){
        s_stock_value = kioku_s_value;
        h_stock_value = kioku_h_value;
        d_stock_value = kioku_d_value;
        c_stock_value = kioku_c_value;
        if(TURN == PLAYER1 && P1_cash < 0){
            minus_check1 = 1;
        }else{
            minus_check1 = 0;
        }
    }
    // Same handling for minus_check2, checked against PLAYER2's turn and P2_cash.
    if(minus_check2 == 2){
        s_stock_value = kioku_s_value;
        h_stock_value = kioku_h_value;
        d_stock_value = kioku_d_value;
        c_stock_value = kioku_c_value;
        if(TURN == PLAYER2 && P2_cash < 0){
            minus_check2 = 1;
        }else{
            minus_check2 = 0;
        }
    }
	
    // If the current player's banmode is 1, ban2 is broadcast on tarotcardcontrol's PhotonView
    // instead of moving toshicheck. Otherwise toshicheck moves to menuposi.
    if(TURN == PLAYER1 && banmode1 == 1 || TURN == PLAYER2 && banmode2 == 1){
        tarotcardcontrol.photonView.RPC("ban2", PhotonTargets.All);
    }else{
        toshicheck.transform.localPosition = menuposi;
    }
}

/// <summary>
/// Sends tcancel to all clients, the same way trade_decide sends tdecide.
/// </summary>
void trade_cancel(){
    photonView.RPC("tcancel", PhotonTargets.All);
}
}
