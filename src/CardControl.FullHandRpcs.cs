/*
 * Photon RPC handlers that take a held card, either drawcard1 or drawcard2, and place it into one
 * fixed slot of player 1's or player 2's five-card hand. Each handler also derives that card's
 * rank and suit from Icard, resets the held value to -1, and starts the movetodrowMAX coroutine on
 * the matching slot object. dc_update6 and dc_update17 only reset their held value and animate dc.
 * The held value must be set before the RPC runs, because each handler reads it once and then
 * clears it.
 */
using UnityEngine;

public partial class CardControl : Photon.MonoBehaviour {

  /// <summary>
  /// Discards drawcard1 without storing it in any hand, then animates the dc object.
  /// </summary>
  [PunRPC]
  void dc_update6(){
		drawcard1 = -1;
		StartCoroutine("movetodrowMAX", dc);
	}

	[PunRPC]
	void dc_update7(){ //Draw player1's card
		// Stores an index into Icard, so drawcard1 must already hold a valid index here; at -1 the
		// Icard lookups below would throw.
		p1c[0] = drawcard1;
		// The reset comes after the copy so the slot keeps the card while the held value is freed
		// for the next draw.
		drawcard1 = -1;
		// For example, an Icard value of 27 gives rank 1 + 27 % 13 = 2 and suit 27 / 13 = 2.
		p1cn[0] = 1+(Icard[p1c[0]])%13;
		p1cs[0] = (Icard[p1c[0]])/13;
		// The coroutine is started by its string name, so renaming movetodrowMAX would stop this
		// call from finding it.
		StartCoroutine("movetodrowMAX", p1c1);
	}

	[PunRPC]
	void dc_update8(){
		p1c[1] = drawcard1;
		drawcard1 = -1;
		p1cn[1] = 1+(Icard[p1c[1]])%13;
		p1cs[1] = (Icard[p1c[1]])/13;
		StartCoroutine("movetodrowMAX", p1c2);
	}

	[PunRPC]
	void dc_update9(){
		p1c[2] = drawcard1;
		drawcard1 = -1;
		p1cn[2] = 1+(Icard[p1c[2]])%13;
		p1cs[2] = (Icard[p1c[2]])/13;
		StartCoroutine("movetodrowMAX", p1c3);
	}

	[PunRPC]
	void dc_update10(){
		p1c[3] = drawcard1;
		drawcard1 = -1;
		p1cn[3] = 1+(Icard[p1c[3]])%13;
		p1cs[3] = (Icard[p1c[3]])/13;
		StartCoroutine("movetodrowMAX", p1c4);
	}

	[PunRPC]
	void dc_update11(){
		p1c[4] = drawcard1;
		drawcard1 = -1;
		p1cn[4] = 1+(Icard[p1c[4]])%13;
		p1cs[4] = (Icard[p1c[4]])/13;
		StartCoroutine("movetodrowMAX", p1c5);
	}

	[PunRPC]
	void dc_update12(){ //Draw player2's card
		// Same steps as the player 1 handlers, but writing into p2c, p2cn and p2cs.
		p2c[0] = drawcard1;
		drawcard1 = -1;
		p2cn[0] = 1+(Icard[p2c[0]])%13;
		p2cs[0] = (Icard[p2c[0]])/13;
		StartCoroutine("movetodrowMAX", p2c1);
	}

	[PunRPC]
	void dc_update13(){
		p2c[1] = drawcard1;
		drawcard1 = -1;
		p2cn[1] = 1+(Icard[p2c[1]])%13;
		p2cs[1] = (Icard[p2c[1]])/13;
		StartCoroutine("movetodrowMAX", p2c2);
	}

	[PunRPC]
	void dc_update14(){
		p2c[2] = drawcard1;
		drawcard1 = -1;
		p2cn[2] = 1+(Icard[p2c[2]])%13;
		p2cs[2] = (Icard[p2c[2]])/13;
		StartCoroutine("movetodrowMAX", p2c3);
	}

	[PunRPC]
	void dc_update15(){
		p2c[3] = drawcard1;
		drawcard1 = -1;
		p2cn[3] = 1+(Icard[p2c[3]])%13;
		p2cs[3] = (Icard[p2c[3]])/13;
		StartCoroutine("movetodrowMAX", p2c4);
	}

	[PunRPC]
	void dc_update16(){
		p2c[4] = drawcard1;
		drawcard1 = -1;
		p2cn[4] = 1+(Icard[p2c[4]])%13;
		p2cs[4] = (Icard[p2c[4]])/13;
		StartCoroutine("movetodrowMAX", p2c5);
	}

	[PunRPC]
	void dc_update17(){
		// Same as dc_update6, but discards drawcard2.
		drawcard2 = -1;
		StartCoroutine("movetodrowMAX", dc);
	}

	[PunRPC]
	void dc_update18(){ //Draw player1's card
		// Handlers 18 to 27 repeat 7 to 16 slot for slot, but read and clear drawcard2 instead of
		// drawcard1.
		p1c[0] = drawcard2;
		drawcard2 = -1;
		p1cn[0] = 1+(Icard[p1c[0]])%13;
		p1cs[0] = (Icard[p1c[0]])/13;
		StartCoroutine("movetodrowMAX", p1c1);
	}

	[PunRPC]
	void dc_update19(){
		p1c[1] = drawcard2;
		drawcard2 = -1;
		p1cn[1] = 1+(Icard[p1c[1]])%13;
		p1cs[1] = (Icard[p1c[1]])/13;
		StartCoroutine("movetodrowMAX", p1c2);
	}

	[PunRPC]
	void dc_update20(){
		p1c[2] = drawcard2;
		drawcard2 = -1;
		p1cn[2] = 1+(Icard[p1c[2]])%13;
		p1cs[2] = (Icard[p1c[2]])/13;
		StartCoroutine("movetodrowMAX", p1c3);
	}

	[PunRPC]
	void dc_update21(){
		p1c[3] = drawcard2;
		drawcard2 = -1;
		p1cn[3] = 1+(Icard[p1c[3]])%13;
		p1cs[3] = (Icard[p1c[3]])/13;
		StartCoroutine("movetodrowMAX", p1c4);
	}

	[PunRPC]
	void dc_update22(){
		p1c[4] = drawcard2;
		drawcard2 = -1;
		p1cn[4] = 1+(Icard[p1c[4]])%13;
		p1cs[4] = (Icard[p1c[4]])/13;
		StartCoroutine("movetodrowMAX", p1c5);
	}

	[PunRPC]
	void dc_update23(){ //Draw player2's card
		p2c[0] = drawcard2;
		drawcard2 = -1;
		p2cn[0] = 1+(Icard[p2c[0]])%13;
		p2cs[0] = (Icard[p2c[0]])/13;
		StartCoroutine("movetodrowMAX", p2c1);
	}

	[PunRPC]
	void dc_update24(){
		p2c[1] = drawcard2;
		drawcard2 = -1;
		p2cn[1] = 1+(Icard[p2c[1]])%13;
		p2cs[1] = (Icard[p2c[1]])/13;
		StartCoroutine("movetodrowMAX", p2c2);
	}

	[PunRPC]
	void dc_update25(){
		p2c[2] = drawcard2;
		drawcard2 = -1;
		p2cn[2] = 1+(Icard[p2c[2]])%13;
		p2cs[2] = (Icard[p2c[2]])/13;
		StartCoroutine("movetodrowMAX", p2c3);
	}

	[PunRPC]
	void dc_update26(){
		p2c[3] = drawcard2;
		drawcard2 = -1;
		p2cn[3] = 1+(Icard[p2c[3]])%13;
		p2cs[3] = (Icard[p2c[3]])/13;
		StartCoroutine("movetodrowMAX", p2c4);
	}

	[PunRPC]
	void dc_update27(){
		// This fills the last player 2 slot, and p2c5 is the object it animates.
		p2c[4] = drawcard2;
		drawcard2 = -1;
		p2cn[4] = 1+(Icard[p2c[4]])%13;
		p2cs[4] = (Icard[p2c[4]])/13;
		StartCoroutine("movetodrowMAX", p2c5);
	}

}
