/*
 * Handles tarot card selection in a networked two-player match through Photon RPCs. A click on a
 * card goes to tarotcard, which either starts an effect by broadcasting the selected slot code and
 * asking the master client to check it, or ends the effect already in progress. On the master
 * client, tcesb checks whether the chosen card is balance or mercy and whether the player on turn
 * has enough cash, then sends those effects and the highlight. The shared state is the selecttc
 * code, set on every client by tRPC, and the card objects and lists p1tc1–p1tc4, p2tc1–p2tc4, p1tc
 * and p2tc. drowmaxcheck turns clicking of all eight card objects on or off, depending on where
 * the drowturn_MAX panel sits.
 */
using UnityEngine;

public partial class TarotCardControl : Photon.MonoBehaviour {

    /// <summary>
    /// Enables or disables the Collider2D on each of the eight card objects that exists, so cards
    /// can be clicked only while the panel is away from menuposi.
    /// </summary>
    [PunRPC]
    public void drowmaxcheck()
    {
        // While REACHECK is set, the colliders keep whatever state they had before.
        if(REACHECK == true)
        {
            return;
        }
        // An exact Vector3 compare: the panel counts as shown only when it sits exactly at
        // menuposi.
        if (cardcontrol.drowturn_MAX.transform.localPosition == menuposi)
        {
            // p1
            if (p1tc1 != null)
            {
                p1tc1.GetComponent<Collider2D>().enabled = false;
            }
            if (p1tc2 != null)
            {
                p1tc2.GetComponent<Collider2D>().enabled = false;
            }
            if (p1tc3 != null)
            {
                p1tc3.GetComponent<Collider2D>().enabled = false;
            }
            if (p1tc4 != null)
            {
                p1tc4.GetComponent<Collider2D>().enabled = false;
            }

            // p2
            if (p2tc1 != null)
            {
                p2tc1.GetComponent<Collider2D>().enabled = false;
            }
            if (p2tc2 != null)
            {
                p2tc2.GetComponent<Collider2D>().enabled = false;
            }
            if (p2tc3 != null)
            {
                p2tc3.GetComponent<Collider2D>().enabled = false;
            }
            if (p2tc4 != null)
            {
                p2tc4.GetComponent<Collider2D>().enabled = false;
            }
        }
        else
        {
            // p1
            if (p1tc1 != null)
            {
                p1tc1.GetComponent<Collider2D>().enabled = true;
            }
            if (p1tc2 != null)
            {
                p1tc2.GetComponent<Collider2D>().enabled = true;
            }
            if (p1tc3 != null)
            {
                p1tc3.GetComponent<Collider2D>().enabled = true;
            }
            if (p1tc4 != null)
            {
                p1tc4.GetComponent<Collider2D>().enabled = true;
            }

            // p2
            if (p2tc1 != null)
            {
                p2tc1.GetComponent<Collider2D>().enabled = true;
            }
            if (p2tc2 != null)
            {
                p2tc2.GetComponent<Collider2D>().enabled = true;
            }
            if (p2tc3 != null)
            {
                p2tc3.GetComponent<Collider2D>().enabled = true;
            }
            if (p2tc4 != null)
            {
                p2tc4.GetComponent<Collider2D>().enabled = true;
            }
        }

    }

    /// <summary>
    /// Runs on all clients so each one has the same selecttc, which tarotcard and tcesb read later.
    /// </summary>
    [PunRPC]
    private void tRPC(int i)
    {
        selecttc = i;
    }

    /// <summary>
    /// Uses one of two paths. While tarotcarduse is at menuposi, clicking one of the turn player's
    /// cards starts its effect. Otherwise, or if obj matches none of those cards, the effect named
    /// by the current selecttc is ended on obj.
    /// </summary>
    public void tarotcard(GameObject obj)       // タロットカードのclick動作
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {
            // Cards of the other player never match here, so clicking them falls through to the
            // tceffectend branch below.
            if (tarotcarduse.transform.localPosition == menuposi)
            {
                if (obj == p1tc1)
                {
                    // For example, clicking p1tc1 sets selecttc to 1 everywhere, has the master
                    // check slot 0, and starts the effect for slot 0 on all clients; the return
                    // stops the end branch from running in the same click.
                    photonView.RPC("tRPC", PhotonTargets.All, 1);
                    photonView.RPC("tcesb", PhotonTargets.MasterClient, 0);
                    photonView.RPC("tceffectstart", PhotonTargets.All, 0);

                    return;
                }
                else if (obj == p1tc2)
                {
                    photonView.RPC("tRPC", PhotonTargets.All, 2);
                    photonView.RPC("tcesb", PhotonTargets.MasterClient, 1);
                    photonView.RPC("tceffectstart", PhotonTargets.All, 1);

                    return;
                }
                else if (obj == p1tc3)
                {
                    photonView.RPC("tRPC", PhotonTargets.All, 3);
                    photonView.RPC("tcesb", PhotonTargets.MasterClient, 2);
                    photonView.RPC("tceffectstart", PhotonTargets.All, 2);

                    return;
                }
                else if (obj == p1tc4)
                {
                    photonView.RPC("tRPC", PhotonTargets.All, 4);
                    photonView.RPC("tcesb", PhotonTargets.MasterClient, 3);
                    photonView.RPC("tceffectstart", PhotonTargets.All, 3);

                    return;
                }
            }

            // selecttc is compared with the P1TC constants. If it matches none of them, the click
            // does nothing.
            if (selecttc == P1TC1)
            {
                    tceffectend(obj,0);
            }

            else if (selecttc == P1TC2)
            {
                    tceffectend(obj,1);
            }

            else if (selecttc == P1TC3)
            {
                    tceffectend(obj,2);
            }

            else if (selecttc == P1TC4)
            {
                    tceffectend(obj,3);
            }
        }

		else if (cardcontrol.TURN == cardcontrol.PLAYER2) {
			if(tarotcarduse.transform.localPosition == menuposi)
			{
				if(obj == p2tc1)
				{
					// Player 2 cards use selecttc codes 5–8, but the slot index sent to tcesb and
					// tceffectstart is still 0–3, the same as for player 1.
					photonView.RPC("tRPC", PhotonTargets.All, 5);
					photonView.RPC("tcesb", PhotonTargets.MasterClient, 0);
					photonView.RPC("tceffectstart", PhotonTargets.All, 0);

					return;
				}
				else if(obj == p2tc2)
				{
					photonView.RPC("tRPC", PhotonTargets.All, 6);
					photonView.RPC("tcesb", PhotonTargets.MasterClient, 1);
					photonView.RPC("tceffectstart", PhotonTargets.All, 1);

					return;
				}
				else if(obj == p2tc3)
				{
					photonView.RPC("tRPC", PhotonTargets.All, 7);
					photonView.RPC("tcesb", PhotonTargets.MasterClient, 2);
					photonView.RPC("tceffectstart", PhotonTargets.All, 2);

					return;
				}
				else if(obj == p2tc4)
				{
					photonView.RPC("tRPC", PhotonTargets.All, 8);
					photonView.RPC("tcesb", PhotonTargets.MasterClient, 3);
					photonView.RPC("tceffectstart", PhotonTargets.All, 3);

					return;
				}
			}

			if(selecttc == P2TC1)
			{
                    tceffectend(obj,0);
			}
			
			else if(selecttc == P2TC2)
			{
                    tceffectend(obj,1);
			}
			
			else if(selecttc == P2TC3)
			{
                    tceffectend(obj,2);
			}
			
			else if(selecttc == P2TC4)
			{
                    tceffectend(obj,3);
			}
		}
    }

    /// <summary>
    /// Tints the turn player's card in slot i (1–4) with trump_select. Other values of i leave
    /// every card unchanged.
    /// </summary>
    [PunRPC]
    private void tcselect1(int i)
    {
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {
            if(i == 1)
            {
                p1tc1.GetComponent<UnityEngine.UI.Image>().color = cardcontrol.trump_select;
            }

            else if (i == 2)
            {
                p1tc2.GetComponent<UnityEngine.UI.Image>().color = cardcontrol.trump_select;
            }

            else if (i == 3)
            {
                p1tc3.GetComponent<UnityEngine.UI.Image>().color = cardcontrol.trump_select;
            }

            else if (i == 4)
            {
                p1tc4.GetComponent<UnityEngine.UI.Image>().color = cardcontrol.trump_select;
            }

        }

        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {
            if(i == 1)
            {
                p2tc1.GetComponent<UnityEngine.UI.Image>().color = cardcontrol.trump_select;
            }

            else if (i == 2)
            {
                p2tc2.GetComponent<UnityEngine.UI.Image>().color = cardcontrol.trump_select;
            }

            else if (i == 3)
            {
                p2tc3.GetComponent<UnityEngine.UI.Image>().color = cardcontrol.trump_select;
            }

            else if (i == 4)
            {
                p2tc4.GetComponent<UnityEngine.UI.Image>().color = cardcontrol.trump_select;
            }
        }
    }

    /// <summary>
    /// Runs on the master client. It reads the card in slot i of the turn player's list and sends
    /// that card's two effect calls, with the highlight between them, only if the card is balance
    /// or mercy and the player's cash is at least its cost.
    /// </summary>
    [PunRPC]
    private void tcesb(int i)
    {
        // i must be a valid index in both lists, even though only the list of the player on turn
        // is read.
        if (!IsCardIndex(p1tc, i) || !IsCardIndex(p2tc, i))
        {
            return;
        }
        // Only the slots of the player on turn are checked. The highlight is sent between the two
        // halves of the effect so that all clients see it.
        if (cardcontrol.TURN == cardcontrol.PLAYER1 && (p1tc[i] == BALANCE) && (cardcontrol.P1_cash >= balance_cost))
        {
            photonView.RPC("balance2", PhotonTargets.MasterClient);
            photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
            photonView.RPC("balance1", PhotonTargets.MasterClient);
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[i] == MERCY && cardcontrol.P1_cash >= mercy_cost)
        {
            // Reached only when the balance test fails. If the card is neither balance nor mercy,
            // or the cash is below its cost, no branch runs and no RPC is sent.
            photonView.RPC("mercy2", PhotonTargets.MasterClient);
            photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
            photonView.RPC("mercy1", PhotonTargets.MasterClient);
        }

        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && (p2tc[i] == BALANCE) && (cardcontrol.P2_cash >= balance_cost))
        {
            photonView.RPC("balance2", PhotonTargets.MasterClient);
            photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
            photonView.RPC("balance1", PhotonTargets.MasterClient);
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[i] == MERCY && cardcontrol.P2_cash >= mercy_cost)
        {
            photonView.RPC("mercy2", PhotonTargets.MasterClient);
            photonView.RPC("tcselect1", PhotonTargets.All, selecttc);
            photonView.RPC("mercy1", PhotonTargets.MasterClient);
        }
    }
    /// <summary>
    /// Returns false for a null collection. For example, with Count 4, indices 0–3 pass, while 4
    /// and -1 fail.
    /// </summary>
    private static bool IsCardIndex(System.Collections.ICollection cards, int i)
    {
        return cards != null && i >= 0 && i < cards.Count;
    }

    /// <summary>
    /// In every battle mode except 1, shows the costover object by moving it to menuposi and sets
    /// clickoff. In mode 1 it does nothing.
    /// </summary>
    private void cost_over()
    {
        if (BattleSelect.BATTLEMODE != 1)
        {
            // GameObject.Find looks up the object by name among active objects each time this
            // runs.
            GameObject.Find("costover").transform.localPosition = menuposi;
            clickoff = true;
        }
    }
}
