/*
 * Resolves a pick the current player makes while a tarot card's effect is in progress, for
 * whichever player cardcontrol.TURN names. tceffectend reads the kind of the card at index i in
 * that player's list (p1tc or p2tc). It then uses the shared mode fields exchangemode, swapmode
 * and sevenmode, the picked obj, and whether the taroteffect panel sits at menuposi to choose one
 * branch of an else-if chain. Some branches act only on this client, through cardcontrol or local
 * helpers; the others send Photon RPCs, with ee* calls mostly going to the master client and
 * teposi and destroytc going to every client. Cards worked over several calls send destroytc only
 * once their mode field reaches its finishing value, and the EXCHANGE and SWAPHAND branches never
 * send it here.
 */
using UnityEngine;

public partial class TarotCardControl : Photon.MonoBehaviour {
  /// <summary>
  /// obj is the object just picked and i indexes p1tc or p2tc; nothing here checks i, so it must be
  /// a valid index into the list of the player whose turn it is. The method returns nothing. It
  /// does nothing when TURN is neither PLAYER1 nor PLAYER2, or when the card's branch finds a mode
  /// value, panel position or obj it does not test for.
  /// </summary>
  private void tceffectend(GameObject obj, int i) {
    // Every branch below compares p1tc[i] with one card kind, so at most one branch runs per call.
    // Once a kind matches, the else-if chain stops there even if that branch's inner tests then do
    // nothing.
    if(cardcontrol.TURN == cardcontrol.PLAYER1) {
      // Unity's Vector3 == allows a small tolerance, so this holds only with the taroteffect panel
      // at menuposi. EXCHANGE, SEVEN, the four suit cards, IMPORT and REALIZATION's first step
      // skip this test and act wherever the panel is.
      if(taroteffect.transform.localPosition == menuposi && p1tc[i] == SALARY) {
        // SALARY resolves in one call: salary2 runs on every client, eeSa goes to the host only,
        // and destroytc with i is sent after both.
        photonView.RPC("salary2", PhotonTargets.All);
        photonView.RPC("eeSa", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(exchangemode == 1 && p1tc[i] == EXCHANGE 
                                 && (obj == cardcontrol.p1c1 || obj == cardcontrol.p1c2 
                                     || obj == cardcontrol.p1c3 || obj == cardcontrol.p1c4
                                     || obj == cardcontrol.p1c5 || obj == cardcontrol.p2c1
                                     || obj == cardcontrol.p2c2 || obj == cardcontrol.p2c3
                                     || obj == cardcontrol.p2c4 || obj == cardcontrol.p2c5)) {
        // EXCHANGE needs exchangemode 1 and obj to be one of cardcontrol's ten hand objects, p1c1
        // to p1c5 or p2c1 to p2c5, so a card from either hand is accepted. drow_exchange runs on
        // this client only, not as an RPC; eeEx then goes to the host, and this branch sends no
        // destroytc.
        cardcontrol.drow_exchange(obj);
        photonView.RPC("eeEx", PhotonTargets.MasterClient);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == SWAPHAND) { 
        // SWAPHAND takes two picks with the panel at menuposi. With swapmode 1 and player 1's
        // turn, the pick must be one of p1c1 to p1c5. With swapmode 2 it must be one of p2c1 to
        // p2c5, the opponent's hand. A card from the wrong hand, or any other swapmode, passes no
        // test and nothing happens.
        if(swapmode == 1 && cardcontrol.TURN == cardcontrol.PLAYER1 
           && (obj == cardcontrol.p1c1 || obj == cardcontrol.p1c2 || obj == cardcontrol.p1c3
               || obj == cardcontrol.p1c4 || obj == cardcontrol.p1c5)) {
          // swap_select and target_Player2 run only on this client, and both are called before
          // swaphand2 is broadcast.
          cardcontrol.swap_select(obj);
          target_Player2();
          photonView.RPC("swaphand2", PhotonTargets.All);
        }else if(swapmode == 1 && cardcontrol.TURN == cardcontrol.PLAYER2 
                 && (obj == cardcontrol.p2c1 || obj == cardcontrol.p2c2 || obj == cardcontrol.p2c3
                     || obj == cardcontrol.p2c4 || obj == cardcontrol.p2c5)) {
          cardcontrol.swap_select(obj);
          target_Player1();
          photonView.RPC("swaphand2", PhotonTargets.All);
        }else if(swapmode == 2 && cardcontrol.TURN == cardcontrol.PLAYER1 
                 && (obj == cardcontrol.p2c1 || obj == cardcontrol.p2c2 || obj == cardcontrol.p2c3
                     || obj == cardcontrol.p2c4 || obj == cardcontrol.p2c5)) {
          cardcontrol.swap_do(obj);
          // The finishing swap sends teposi and eeSw but, unlike the menu cards further down,
          // neither stocks_trade_menu nor destroytc.
          photonView.RPC("teposi", PhotonTargets.All);
          photonView.RPC("eeSw", PhotonTargets.MasterClient);
        }else if(swapmode == 2 && cardcontrol.TURN == cardcontrol.PLAYER2 
                 && (obj == cardcontrol.p1c1 || obj == cardcontrol.p1c2 || obj == cardcontrol.p1c3
                     || obj == cardcontrol.p1c4 || obj == cardcontrol.p1c5)) {
          cardcontrol.swap_do(obj);
          photonView.RPC("teposi", PhotonTargets.All);
          photonView.RPC("eeSw", PhotonTargets.MasterClient);
        }
      }else if(sevenmode == 1 && p1tc[i] == SEVEN) {
        // SEVEN needs sevenmode 1 and tests neither the panel position nor obj. seven_do2(obj)
        // runs on this client, eeSe goes to the host and destroytc is sent with i, all in one
        // call.
        cardcontrol.seven_do2(obj);
        photonView.RPC("eeSe", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(p1tc[i] == SWORD) {
        // The four suit cards share a two-step flow keyed on sevenmode. At 1, seven_do2 runs and
        // the suit's _1 RPC goes to every client, with no destroytc. At 3, seven_do2 runs again,
        // the suit's host RPC goes to the master client, and destroytc follows. Any other value, 2
        // included, does nothing, and later branches are not tried because the kind test has
        // already matched.
        if(sevenmode == 1) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeSwo_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeSwo", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p1tc[i] == CUP) {
        // For example, with TURN at PLAYER1, p1tc[2] equal to CUP and sevenmode 1, a call runs
        // seven_do2(obj) and sends eeCu_1. A later call with sevenmode 3 runs seven_do2 again and
        // sends eeCu and then destroytc with 2.
        if(sevenmode == 1) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeCu_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeCu", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p1tc[i] == COIN) {
        // COIN follows the same two steps with eeCo_1 to every client and then eeCo to the host.
        if(sevenmode == 1) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeCo_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeCo", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p1tc[i] == WAND) {
        // WAND follows the same two steps with eeWa_1 to every client and then eeWa to the host.
        if(sevenmode == 1) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeWa_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeWa", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p1tc[i] == IMPORT) {
        // IMPORT's first step is at sevenmode 2 rather than 1, and its finishing host call is
        // eeIm_2. With sevenmode 1 an IMPORT card does nothing here.
        if(sevenmode == 2) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeIm_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeIm_2", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p1tc[i] == REALIZATION) {
        // REALIZATION's first stage needs swapmode 3 and obj to be one of the eight tarot card
        // objects p1tc1 to p1tc4 or p2tc1 to p2tc4, from either player. realization_do runs on
        // this client only and no RPC is sent. With swapmode 3 and any other obj, the second test
        // also fails, since swapmode is neither 4 nor 5, so nothing happens.
        if(swapmode == 3 && cardcontrol.TURN == cardcontrol.PLAYER1 
           && (obj == p1tc1 || obj == p1tc2 || obj == p1tc3 || obj == p1tc4 || obj == p2tc1
               || obj == p2tc2 || obj == p2tc3 || obj == p2tc4)) {
          realization_do(obj);
        }else if(taroteffect.transform.localPosition == menuposi 
                 && (swapmode == 4 || swapmode == 5)) {
          // The final stage needs the panel at menuposi and swapmode 4 or 5. realization2 goes to
          // every client, eeRea goes to the host, and destroytc with i comes last.
          photonView.RPC("realization2", PhotonTargets.All);
          photonView.RPC("eeRea", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == RENEWAL) {
        // The menu cards from here on share one pattern. teposi puts the effect panel away first,
        // so a suspension notice that stocks_trade_menu puts on it stays up. stocks_trade_menu is
        // sent through cardcontrol's own photonView, so the RPC runs on that component on every
        // client, not on this one. The card's host-side ee* call follows, and destroytc comes last.
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeRen", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == REUSE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeReu", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == OVERSUPPLY) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeOv", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == SELECTION) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSel", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == DEDICATION) {
        // DEDICATION also sends eeDe_2 to the host before teposi, so eeDe_2 is sent ahead of the
        // shared sequence, and eeDe keeps its usual place after stocks_trade_menu.
        photonView.RPC("eeDe_2", PhotonTargets.MasterClient);
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeDe", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == RETURN1) {
        // RETURN1 likewise sends eeRetu_2 to the host first, ahead of teposi, and eeRetu after
        // stocks_trade_menu.
        photonView.RPC("eeRetu_2", PhotonTargets.MasterClient);
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeRetu", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == RETENTION) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeRete", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == ADVANCE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeAd", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == SALE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSale", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == SURGE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSu", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == SUSPENSION) {
        // Suspension also sends eeSus_2 to All, after eeSus, which goes to the host.
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSus", PhotonTargets.MasterClient);
        photonView.RPC("eeSus_2", PhotonTargets.All);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == BAN) {
        // For player 1, BAN sends its effect calls first, eeBan to the host and eeBan_2 to every
        // client, and only then teposi and stocks_trade_menu. The panel is put away after the
        // effect calls are sent.
        photonView.RPC("eeBan", PhotonTargets.MasterClient);
        photonView.RPC("eeBan_2", PhotonTargets.All);
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == BALANCE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeBal", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == MERCY) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeMe", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == CALM) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeCa", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == PLUNDER) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eePl", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == DOUBLE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeDo", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == SEIZURE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSei", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p1tc[i] == HARVEST) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeHa", PhotonTargets.MasterClient);
        // HARVEST is the last kind tested for player 1. A menu card picked while the panel is away
        // from menuposi, or a card whose kind is not listed, matches no branch and nothing
        // happens.
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }
    }else if(cardcontrol.TURN == cardcontrol.PLAYER2) {
      if(taroteffect.transform.localPosition == menuposi && p2tc[i] == SALARY) {
        photonView.RPC("salary2", PhotonTargets.All);
        photonView.RPC("eeSa", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(exchangemode == 1 && p2tc[i] == EXCHANGE 
                                 && (obj == cardcontrol.p1c1 || obj == cardcontrol.p1c2 
                                     || obj == cardcontrol.p1c3 || obj == cardcontrol.p1c4
                                     || obj == cardcontrol.p1c5 || obj == cardcontrol.p2c1
                                     || obj == cardcontrol.p2c2 || obj == cardcontrol.p2c3
                                     || obj == cardcontrol.p2c4 || obj == cardcontrol.p2c5)) {
        // As for player 1, obj may come from either hand. drow_exchange runs locally, only eeEx is
        // sent, and no destroytc is sent.
        cardcontrol.drow_exchange(obj);
        photonView.RPC("eeEx", PhotonTargets.MasterClient);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == SWAPHAND) { 
        // On player 2's turn, swapmode 1 takes one of p2c1 to p2c5, the player's own hand, and
        // calls target_Player1. swapmode 2 takes one of p1c1 to p1c5 and finishes with swap_do,
        // teposi and eeSw.
        if(swapmode == 1 && cardcontrol.TURN == cardcontrol.PLAYER1 
           && (obj == cardcontrol.p1c1 || obj == cardcontrol.p1c2 || obj == cardcontrol.p1c3
               || obj == cardcontrol.p1c4 || obj == cardcontrol.p1c5)) {
          cardcontrol.swap_select(obj);
          target_Player2();
          photonView.RPC("swaphand2", PhotonTargets.All);
        }else if(swapmode == 1 && cardcontrol.TURN == cardcontrol.PLAYER2 
                 && (obj == cardcontrol.p2c1 || obj == cardcontrol.p2c2 || obj == cardcontrol.p2c3
                     || obj == cardcontrol.p2c4 || obj == cardcontrol.p2c5)) {
          cardcontrol.swap_select(obj);
          target_Player1();
          photonView.RPC("swaphand2", PhotonTargets.All);
        }else if(swapmode == 2 && cardcontrol.TURN == cardcontrol.PLAYER1 
                 && (obj == cardcontrol.p2c1 || obj == cardcontrol.p2c2 || obj == cardcontrol.p2c3
                     || obj == cardcontrol.p2c4 || obj == cardcontrol.p2c5)) {
          cardcontrol.swap_do(obj);
          photonView.RPC("teposi", PhotonTargets.All);
          photonView.RPC("eeSw", PhotonTargets.MasterClient);
        }else if(swapmode == 2 && cardcontrol.TURN == cardcontrol.PLAYER2 
                 && (obj == cardcontrol.p1c1 || obj == cardcontrol.p1c2 || obj == cardcontrol.p1c3
                     || obj == cardcontrol.p1c4 || obj == cardcontrol.p1c5)) {
          cardcontrol.swap_do(obj);
          photonView.RPC("teposi", PhotonTargets.All);
          photonView.RPC("eeSw", PhotonTargets.MasterClient);
        }
      }else if(sevenmode == 1 && p2tc[i] == SEVEN) {
        cardcontrol.seven_do2(obj);
        photonView.RPC("eeSe", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(p2tc[i] == SWORD) {
        // Same two-step flow as player 1's suit cards. sevenmode 1 sends the _1 call to every
        // client and keeps the card; sevenmode 3 sends the host call and then destroytc.
        if(sevenmode == 1) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeSwo_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeSwo", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p2tc[i] == CUP) {
        if(sevenmode == 1) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeCu_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeCu", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p2tc[i] == COIN) {
        if(sevenmode == 1) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeCo_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeCo", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p2tc[i] == WAND) {
        if(sevenmode == 1) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeWa_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeWa", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p2tc[i] == IMPORT) {
        // As on player 1's side, IMPORT starts at sevenmode 2, finishes at sevenmode 3 with
        // eeIm_2, and ignores sevenmode 1.
        if(sevenmode == 2) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeIm_1", PhotonTargets.All);
        }else if(sevenmode == 3) {
          cardcontrol.seven_do2(obj);
          photonView.RPC("eeIm_2", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(p2tc[i] == REALIZATION) {
        // The first stage here needs player 2's turn, but the eight tarot objects it accepts still
        // come from both players' lists.
        if(swapmode == 3 && cardcontrol.TURN == cardcontrol.PLAYER2 
           && (obj == p1tc1 || obj == p1tc2 || obj == p1tc3 || obj == p1tc4 || obj == p2tc1
               || obj == p2tc2 || obj == p2tc3 || obj == p2tc4)) {
          realization_do(obj);
        }else if(taroteffect.transform.localPosition == menuposi 
                 && (swapmode == 4 || swapmode == 5)) {
          photonView.RPC("realization2", PhotonTargets.All);
          photonView.RPC("eeRea", PhotonTargets.MasterClient);
          photonView.RPC("destroytc", PhotonTargets.All, i);
        }
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == RENEWAL) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeRen", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == REUSE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeReu", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == OVERSUPPLY) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeOv", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == SELECTION) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSel", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == DEDICATION) {
        photonView.RPC("eeDe_2", PhotonTargets.MasterClient);
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeDe", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == RETURN1) {
        photonView.RPC("eeRetu_2", PhotonTargets.MasterClient);
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeRetu", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == RETENTION) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeRete", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == ADVANCE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeAd", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == SALE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSale", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == SURGE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSu", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == SUSPENSION) {
        // eeSus_2 goes to All after eeSus goes to the host, as on player 1's side.
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSus", PhotonTargets.MasterClient);
        photonView.RPC("eeSus_2", PhotonTargets.All);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == BAN) {
        // For player 2, BAN sends teposi and stocks_trade_menu before eeBan and eeBan_2. Player
        // 1's half sends these in the reverse order.
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeBan", PhotonTargets.MasterClient);
        photonView.RPC("eeBan_2", PhotonTargets.All);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == BALANCE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeBal", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == MERCY) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeMe", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == CALM) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeCa", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == PLUNDER) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eePl", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == DOUBLE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeDo", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == SEIZURE) {
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeSei", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }else if(taroteffect.transform.localPosition == menuposi && p2tc[i] == HARVEST) {
        // HARVEST closes player 2's chain. As for player 1, a menu card picked with the panel away
        // from menuposi matches nothing and nothing happens.
        photonView.RPC("teposi", PhotonTargets.All);
        cardcontrol.photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        photonView.RPC("eeHa", PhotonTargets.MasterClient);
        photonView.RPC("destroytc", PhotonTargets.All, i);
      }
    }
  }
}
