/*
 * Animates a card exchange between the two players' rows and advances the draw pointer to place
 * the next card on the table. The coroutine movetoswap uses tarotcardcontrol.iTweenMoving as a
 * lock. It sets the lock but does not clear it, and after a one-second wait it tells every client
 * through an RPC that the move is over. seven_do works on the shared carduse order and nowIcard
 * index. It can first pull one of four listed values forward, then steps the index and asks the
 * master client to run reuse_do when the end is passed. Finally it turns the drawn entry through
 * Icard into a named card object, places it, and shows one of two menus depending on whether the
 * current player's hand is full.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour {

	/// <summary>
	/// Runs as a coroutine. sc1 and sc2 are matched by reference: one must be among p1c1 to p1c5
	/// and the other among p2c1 to p2c5, in either order. If both come from the same row or match
	/// nothing, no tween starts, but clickoff is still set and the RPC is still sent after the
	/// wait.
	/// </summary>
	public IEnumerator movetoswap(GameObject sc1, GameObject sc2)
	{
		// If a move is already running, the coroutine ends at once without the RPC, so a second
		// request during a move is dropped rather than queued.
		if (!tarotcardcontrol.iTweenMoving) 
		{

			// Set before the tweens so that a call arriving during the one-second wait is refused.
			// Nothing in this method sets it back to false.
			tarotcardcontrol.iTweenMoving = true;

			// Every branch follows one pattern: sc1 tweens to the stored slot position of sc2
			// (here p1c1 goes to p2c1posi), and sc2 tweens to ptcposi. The targets are the
			// recorded posi fields, not the cards' current transforms. Only x and y are given with
			// islocal true, so each move is relative to the card's parent and leaves z alone.
			if (sc1 == p1c1 && sc2 == p2c1) {

				iTween.MoveTo (p1c1, iTween.Hash ("x", p2c1posi.x, "y", p2c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c1 && sc2 == p2c2) {

				iTween.MoveTo (p1c1, iTween.Hash ("x", p2c2posi.x, "y", p2c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c1 && sc2 == p2c3) {

				iTween.MoveTo (p1c1, iTween.Hash ("x", p2c3posi.x, "y", p2c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c1 && sc2 == p2c4) {

				iTween.MoveTo (p1c1, iTween.Hash ("x", p2c4posi.x, "y", p2c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c1 && sc2 == p2c5) {

				iTween.MoveTo (p1c1, iTween.Hash ("x", p2c5posi.x, "y", p2c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c2 && sc2 == p2c1) {

				iTween.MoveTo (p1c2, iTween.Hash ("x", p2c1posi.x, "y", p2c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c2 && sc2 == p2c2) {

				iTween.MoveTo (p1c2, iTween.Hash ("x", p2c2posi.x, "y", p2c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c2 && sc2 == p2c3) {

				iTween.MoveTo (p1c2, iTween.Hash ("x", p2c3posi.x, "y", p2c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c2 && sc2 == p2c4) {

				iTween.MoveTo (p1c2, iTween.Hash ("x", p2c4posi.x, "y", p2c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));


			} else if (sc1 == p1c2 && sc2 == p2c5) {

				iTween.MoveTo (p1c2, iTween.Hash ("x", p2c5posi.x, "y", p2c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));


			} else if (sc1 == p1c3 && sc2 == p2c1) {

				iTween.MoveTo (p1c3, iTween.Hash ("x", p2c1posi.x, "y", p2c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c3 && sc2 == p2c2) {

				iTween.MoveTo (p1c3, iTween.Hash ("x", p2c2posi.x, "y", p2c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c3 && sc2 == p2c3) {

				iTween.MoveTo (p1c3, iTween.Hash ("x", p2c3posi.x, "y", p2c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c3 && sc2 == p2c4) {

				iTween.MoveTo (p1c3, iTween.Hash ("x", p2c4posi.x, "y", p2c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c3 && sc2 == p2c5) {

				iTween.MoveTo (p1c3, iTween.Hash ("x", p2c5posi.x, "y", p2c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c4 && sc2 == p2c1) {

				iTween.MoveTo (p1c4, iTween.Hash ("x", p2c1posi.x, "y", p2c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c4 && sc2 == p2c2) {

				iTween.MoveTo (p1c4, iTween.Hash ("x", p2c2posi.x, "y", p2c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c4 && sc2 == p2c3) {

				iTween.MoveTo (p1c4, iTween.Hash ("x", p2c3posi.x, "y", p2c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c4 && sc2 == p2c4) {

				iTween.MoveTo (p1c4, iTween.Hash ("x", p2c4posi.x, "y", p2c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c4 && sc2 == p2c5) {

				iTween.MoveTo (p1c4, iTween.Hash ("x", p2c5posi.x, "y", p2c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c5 && sc2 == p2c1) {

				iTween.MoveTo (p1c5, iTween.Hash ("x", p2c1posi.x, "y", p2c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c5 && sc2 == p2c2) {

				iTween.MoveTo (p1c5, iTween.Hash ("x", p2c2posi.x, "y", p2c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c5 && sc2 == p2c3) {

				iTween.MoveTo (p1c5, iTween.Hash ("x", p2c3posi.x, "y", p2c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c5 && sc2 == p2c4) {

				iTween.MoveTo (p1c5, iTween.Hash ("x", p2c4posi.x, "y", p2c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p1c5 && sc2 == p2c5) {

				iTween.MoveTo (p1c5, iTween.Hash ("x", p2c5posi.x, "y", p2c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p2c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c1 && sc2 == p1c1) {

				// Mirror half of the table. A card from player two's row now takes the recorded
				// spot of a player-one slot, and that player-one card goes to ptcposi.
				iTween.MoveTo (p2c1, iTween.Hash ("x", p1c1posi.x, "y", p1c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c1 && sc2 == p1c2) {

				iTween.MoveTo (p2c1, iTween.Hash ("x", p1c2posi.x, "y", p1c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c1 && sc2 == p1c3) {

				iTween.MoveTo (p2c1, iTween.Hash ("x", p1c3posi.x, "y", p1c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c1 && sc2 == p1c4) {

				iTween.MoveTo (p2c1, iTween.Hash ("x", p1c4posi.x, "y", p1c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c1 && sc2 == p1c5) {

				iTween.MoveTo (p2c1, iTween.Hash ("x", p1c5posi.x, "y", p1c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c2 && sc2 == p1c1) {

				iTween.MoveTo (p2c2, iTween.Hash ("x", p1c1posi.x, "y", p1c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c2 && sc2 == p1c2) {

				iTween.MoveTo (p2c2, iTween.Hash ("x", p1c2posi.x, "y", p1c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c2 && sc2 == p1c3) {

				iTween.MoveTo (p2c2, iTween.Hash ("x", p1c3posi.x, "y", p1c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c2 && sc2 == p1c4) {

				iTween.MoveTo (p2c2, iTween.Hash ("x", p1c4posi.x, "y", p1c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c2 && sc2 == p1c5) {

				iTween.MoveTo (p2c2, iTween.Hash ("x", p1c5posi.x, "y", p1c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));
			
			} else if (sc1 == p2c3 && sc2 == p1c1) {

				iTween.MoveTo (p2c3, iTween.Hash ("x", p1c1posi.x, "y", p1c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c3 && sc2 == p1c2) {

				iTween.MoveTo (p2c3, iTween.Hash ("x", p1c2posi.x, "y", p1c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c3 && sc2 == p1c3) {

				iTween.MoveTo (p2c3, iTween.Hash ("x", p1c3posi.x, "y", p1c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c3 && sc2 == p1c4) {

				iTween.MoveTo (p2c3, iTween.Hash ("x", p1c4posi.x, "y", p1c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c3 && sc2 == p1c5) {

				iTween.MoveTo (p2c3, iTween.Hash ("x", p1c5posi.x, "y", p1c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c4 && sc2 == p1c1) {

				iTween.MoveTo (p2c4, iTween.Hash ("x", p1c1posi.x, "y", p1c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c4 && sc2 == p1c2) {

				iTween.MoveTo (p2c4, iTween.Hash ("x", p1c2posi.x, "y", p1c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c4 && sc2 == p1c3) {

				iTween.MoveTo (p2c4, iTween.Hash ("x", p1c3posi.x, "y", p1c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c4 && sc2 == p1c4) {

				iTween.MoveTo (p2c4, iTween.Hash ("x", p1c4posi.x, "y", p1c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c4 && sc2 == p1c5) {

				iTween.MoveTo (p2c4, iTween.Hash ("x", p1c5posi.x, "y", p1c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c5 && sc2 == p1c1) {

				iTween.MoveTo (p2c5, iTween.Hash ("x", p1c1posi.x, "y", p1c1posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c1, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c5 && sc2 == p1c2) {

				iTween.MoveTo (p2c5, iTween.Hash ("x", p1c2posi.x, "y", p1c2posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c2, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c5 && sc2 == p1c3) {

				iTween.MoveTo (p2c5, iTween.Hash ("x", p1c3posi.x, "y", p1c3posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c3, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c5 && sc2 == p1c4) {

				iTween.MoveTo (p2c5, iTween.Hash ("x", p1c4posi.x, "y", p1c4posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c4, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));

			} else if (sc1 == p2c5 && sc2 == p1c5) {

				iTween.MoveTo (p2c5, iTween.Hash ("x", p1c5posi.x, "y", p1c5posi.y, "islocal", true, "time", 1.0f));
				iTween.MoveTo (p1c5, iTween.Hash ("x", ptcposi.x, "y", ptcposi.y, "islocal", true, "time", 1.0f));
			}
			// Set even when no branch matched, so clicks are switched off for the wait in every
			// case that passed the lock check.
			clickoff = true;
			// The wait equals the tweens' time of 1.0f, so the completion RPC goes out once the
			// cards have reached their targets. If the tween time changes, this value must change
			// with it.
			yield return new WaitForSeconds(1.0f);

			// PhotonTargets.All includes the sending client, so this client runs OnCompleteHandler
			// as well. The call goes through tarotcardcontrol's PhotonView, not this object's.
			tarotcardcontrol.photonView.RPC ("OnCompleteHandler", PhotonTargets.All);
		}
	}

	public void seven_do()
	{
		// The pull-forward step runs only when sevenmode is exactly 1. Any other value draws the
		// next card in its current order.
		if (tarotcardcontrol.sevenmode == 1) 
		{
			// Scans from the slot after nowIcard to the end of carduse and swaps the first slot
			// holding 6, 19, 32 or 45 into nowIcard + 1, the index read next. For example, with
			// nowIcard 10 and the first match at carduse[14] == 19, carduse[14] takes the old
			// carduse[11] and carduse[11] becomes 19. A match at i = 1 swaps a slot with itself.
			// If nowIcard + 1 is already at or past the length, the loop never runs.
			for (int i = 1; i + nowIcard < carduse.Length; i++) {
				// Each slot holds one value, so the order of these checks does not matter. The
				// break stops at the first slot holding any of the four values, leaving later
				// matches where they are.
				if (carduse [i + nowIcard] == 6) {
					carduse [i + nowIcard] = carduse [nowIcard + 1];
					carduse [nowIcard + 1] = 6;
					break;
				} else if (carduse [i + nowIcard] == 19) {
					carduse [i + nowIcard] = carduse [nowIcard + 1];
					carduse [nowIcard + 1] = 19;
					break;
				} else if (carduse [i + nowIcard] == 32) {
					carduse [i + nowIcard] = carduse [nowIcard + 1];
					carduse [nowIcard + 1] = 32;
					break;
				} else if (carduse [i + nowIcard] == 45) {
					carduse [i + nowIcard] = carduse [nowIcard + 1];
					carduse [nowIcard + 1] = 45;
					break;
				}
			}
		}

		// The index is advanced before the read, so nowIcard always names the card just drawn.
		nowIcard += 1;

		// Once the index reaches the array length, the master client is asked to run reuse_do.
		// That leaves nowIcard on the last card still held, so it is moved on one before the read.
		// On a guest the reshuffle comes later, so the index wraps into the deck instead.
		if(nowIcard == carduse.Length)
		{
			// Worked case with a length of 52: nowIcard goes from 51 to 52 and the request goes to
			// the master client. The next two lines then give 53 % 52 = 1, so carduse[1] is read
			// and carduse[0] is passed over in this step.
			photonView.RPC ("reuse_do", PhotonTargets.MasterClient);
			nowIcard++;
			nowIcard %= carduse.Length;
		}

		// drawcard2 is an index into Icard, not a card code itself. The card's identity comes from
		// the value stored in Icard.
		drawcard2 = carduse [nowIcard];
		// For a non-negative Icard value, dcn falls in 1 to 13 and dcs is the quotient by 13. For
		// example, a value of 27 gives dcn 1 + 1 = 2 and dcs 2, selecting "/Cards/d/d02". A value
		// of 13 gives dcn 1 and dcs 1, selecting "/Cards/h/h01".
		dcn = 1 + Icard[drawcard2] % 13;
		dcs = Icard [drawcard2] / 13;

		// dcs 0 to 3 picks the s, h, d or c folder. For any other dcs, or a dcn outside 1 to 13,
		// no branch assigns, so dc keeps the object it held before and that object is moved again
		// below.
		if (dcs == 0) {

			if (dcn == 1) {
				// GameObject.Find returns null for a missing or inactive object. The card objects
				// must therefore be active at these paths, or the transform access after the
				// lookup throws.
				dc = GameObject.Find ("/Cards/s/s01");
			} else if (dcn == 2) {
				dc = GameObject.Find ("/Cards/s/s02");
			} else if (dcn == 3) {
				dc = GameObject.Find ("/Cards/s/s03");
			} else if (dcn == 4) {
				dc = GameObject.Find ("/Cards/s/s04");
			} else if (dcn == 5) {
				dc = GameObject.Find ("/Cards/s/s05");
			} else if (dcn == 6) {
				dc = GameObject.Find ("/Cards/s/s06");
			} else if (dcn == 7) {
				dc = GameObject.Find ("/Cards/s/s07");
			} else if (dcn == 8) {
				dc = GameObject.Find ("/Cards/s/s08");
			} else if (dcn == 9) {
				dc = GameObject.Find ("/Cards/s/s09");
			} else if (dcn == 10) {
				dc = GameObject.Find ("/Cards/s/s10");
			} else if (dcn == 11) {
				dc = GameObject.Find ("/Cards/s/s11");
			} else if (dcn == 12) {
				dc = GameObject.Find ("/Cards/s/s12");
			} else if (dcn == 13) {
				dc = GameObject.Find ("/Cards/s/s13");
			}

		} else if (dcs == 1) {

			if (dcn == 1) {
				dc = GameObject.Find ("/Cards/h/h01");
			} else if (dcn == 2) {
				dc = GameObject.Find ("/Cards/h/h02");
			} else if (dcn == 3) {
				dc = GameObject.Find ("/Cards/h/h03");
			} else if (dcn == 4) {
				dc = GameObject.Find ("/Cards/h/h04");
			} else if (dcn == 5) {
				dc = GameObject.Find ("/Cards/h/h05");
			} else if (dcn == 6) {
				dc = GameObject.Find ("/Cards/h/h06");
			} else if (dcn == 7) {
				dc = GameObject.Find ("/Cards/h/h07");
			} else if (dcn == 8) {
				dc = GameObject.Find ("/Cards/h/h08");
			} else if (dcn == 9) {
				dc = GameObject.Find ("/Cards/h/h09");
			} else if (dcn == 10) {
				dc = GameObject.Find ("/Cards/h/h10");
			} else if (dcn == 11) {
				dc = GameObject.Find ("/Cards/h/h11");
			} else if (dcn == 12) {
				dc = GameObject.Find ("/Cards/h/h12");
			} else if (dcn == 13) {
				dc = GameObject.Find ("/Cards/h/h13");
			}

		} else if (dcs == 2) {

			if (dcn == 1) {
				dc = GameObject.Find ("/Cards/d/d01");
			} else if (dcn == 2) {
				dc = GameObject.Find ("/Cards/d/d02");
			} else if (dcn == 3) {
				dc = GameObject.Find ("/Cards/d/d03");
			} else if (dcn == 4) {
				dc = GameObject.Find ("/Cards/d/d04");
			} else if (dcn == 5) {
				dc = GameObject.Find ("/Cards/d/d05");
			} else if (dcn == 6) {
				dc = GameObject.Find ("/Cards/d/d06");
			} else if (dcn == 7) {
				dc = GameObject.Find ("/Cards/d/d07");
			} else if (dcn == 8) {
				dc = GameObject.Find ("/Cards/d/d08");
			} else if (dcn == 9) {
				dc = GameObject.Find ("/Cards/d/d09");
			} else if (dcn == 10) {
				dc = GameObject.Find ("/Cards/d/d10");
			} else if (dcn == 11) {
				dc = GameObject.Find ("/Cards/d/d11");
			} else if (dcn == 12) {
				dc = GameObject.Find ("/Cards/d/d12");
			} else if (dcn == 13) {
				dc = GameObject.Find ("/Cards/d/d13");
			}

		} else if (dcs == 3) {

			if (dcn == 1) {
				dc = GameObject.Find ("/Cards/c/c01");
			} else if (dcn == 2) {
				dc = GameObject.Find ("/Cards/c/c02");
			} else if (dcn == 3) {
				dc = GameObject.Find ("/Cards/c/c03");
			} else if (dcn == 4) {
				dc = GameObject.Find ("/Cards/c/c04");
			} else if (dcn == 5) {
				dc = GameObject.Find ("/Cards/c/c05");
			} else if (dcn == 6) {
				dc = GameObject.Find ("/Cards/c/c06");
			} else if (dcn == 7) {
				dc = GameObject.Find ("/Cards/c/c07");
			} else if (dcn == 8) {
				dc = GameObject.Find ("/Cards/c/c08");
			} else if (dcn == 9) {
				dc = GameObject.Find ("/Cards/c/c09");
			} else if (dcn == 10) {
				dc = GameObject.Find ("/Cards/c/c10");
			} else if (dcn == 11) {
				dc = GameObject.Find ("/Cards/c/c11");
			} else if (dcn == 12) {
				dc = GameObject.Find ("/Cards/c/c12");
			} else if (dcn == 13) {
				dc = GameObject.Find ("/Cards/c/c13");
			}
		}

		// The drawn card is placed at dcposi and moved into the _sortingLayerName2 sorting layer,
		// so it renders in that layer rather than its previous one.
		dc.transform.localPosition = dcposi;
		dc.GetComponent<Renderer> ().sortingLayerName = _sortingLayerName2;

		// && binds before ||, so only the current player's array is checked. A last slot holding
		// anything other than -1 selects drowturn_MAX; otherwise drowturn is moved to menuposi.
		// The menu not chosen is left where it is.
		if (TURN == PLAYER1 && p1c[p1c.Length - 1] != -1 || TURN == PLAYER2 && p2c[p2c.Length - 1] != -1) 
		{
			drowturn_MAX.transform.localPosition = menuposi;
		} else {
			drowturn.transform.localPosition = menuposi;
		}
	}
}
