/*
 * Moves the object back and forth between its starting local position and a target, picking the
 * target each frame from mode. Mode 1 uses a point 2.7 units below the origin, and every other
 * mode uses the origin. Outbound moves take 1 second and return moves take 1.5 seconds.
 */
using UnityEngine;

public class PVControl : MonoBehaviour
{
	private Vector3 posi;
	private Vector3 zero = new Vector3 (0.0f, 0.0f, 0.0f);
	private Vector3 spade = new Vector3 (0.0f, -2.7f, 0.0f);
	public int mode;

	// Use this for initialization
	void Start ()
	{
		// Captured once, so the return point is wherever the object sits at start.
		posi = gameObject.transform.localPosition;
	}
	
	void move ()
	{
		// A tween starts only at either end, since in-between positions match neither branch.
		if (gameObject.transform.localPosition == posi) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", 0, "y", 0, "z", 0, "islocal", true, "time", 1.0f));

		} else if (gameObject.transform.localPosition == zero) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", posi.x, "y", posi.y, "z", posi.z, "islocal", true, "time", 1.5f));
		}
	}

	void move2 ()
	{
		if (gameObject.transform.localPosition == posi) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", spade.x, "y", spade.y, "z", spade.z, "islocal", true, "time", 1.0f));
					
		} else if (gameObject.transform.localPosition == spade) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", posi.x, "y", posi.y, "z", posi.z, "islocal", true, "time", 1.5f));
		}
	}

	void move3 ()
	{
		if (gameObject.transform.localPosition == posi) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", 0, "y", 0, "z", 0, "islocal", true, "time", 1.0f));
			
		} else if (gameObject.transform.localPosition == zero) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", posi.x, "y", posi.y, "z", posi.z, "islocal", true, "time", 1.5f));
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (mode == 0) {
			move ();
		} else if (mode == 1) {
			move2 ();
		} else {
			// Any mode other than 0 or 1 ends here, and move3 gives the same motion as move.
			move3 ();
		}
	}
}
