/*
 * Drives a manual screen built from root-level panels. Each button handler plays a click sound
 * when the SE setting is 0, moves its own panel to the origin, and moves the "gamenonagare" panel
 * up out of place. On the next left click, Update sends the first panel it finds at the origin
 * back out and restores "gamenonagare". The panel positions alone record which one is showing, so
 * no other state is kept. modoru_b leaves for the title scene instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManualControl : MonoBehaviour{

	/// <summary>
	/// Shown position. Update compares each panel's local position against it with ==, so a panel
	/// counts as open only when it sits at this spot.
	/// </summary>
	private Vector3 inposi=new Vector3(0,0,0);
	/// <summary>
	/// Hidden position, 15 units up along y in local space.
	/// </summary>
	private Vector3 outposi=new Vector3(0,15,0);
	// Use this for initialization
	void Start(){

		// Sounds are loaded only when the SE setting reads 0, the same check each handler makes
		// before playing one, so with SE set to anything else nothing is loaded or played.
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.LoadSe("click","se_click");
			Sound.LoadSe("modoru","se_modoru");
		}
	}
	void senkokoko_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		// The leading slash makes Find match only a root object with that name, so each panel must
		// exist at the scene root.
		GameObject.Find("/senkokoko").transform.localPosition = inposi;
		// Moving the flow panel away leaves the chosen panel as the one at the origin, which
		// Update looks for on the next click.
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void drow_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/drow").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void tdrow_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/tdrow").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void tarot_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/tarot").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void inhu_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/inhu").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void kenzyo_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/kenzyo").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void gamen_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/gamen").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void syohai_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/syohai").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void level_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/level").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void season_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/season").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void kessan_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/kessan").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	void deck_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/deck").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	/// <summary>
	/// Every panel opened by a handler must also appear in Update's chain, or a click will not send
	/// it back out.
	/// </summary>
	void shop_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("click", -1);
		}
		GameObject.Find("/shop").transform.localPosition = inposi;
		GameObject.Find("/gamenonagare").transform.localPosition = outposi;
	}
	/// <summary>
	/// Unlike the other handlers, this one opens no panel; it plays the separate back sound and
	/// switches scene.
	/// </summary>
	void modoru_b(){
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.PlaySe ("modoru", -1);
		}
		// Loads the scene by name through the older Application API, so "title" must be in the
		// build's scene list.
		Application.LoadLevel("title");
	}
	// Update is called once per frame
	void Update () {
		// Any left press closes the open panel wherever it lands, so a click on the panel itself
		// dismisses it.
		if (Input.GetMouseButtonDown(0)) {
			// Checks run in this order and stop at the first panel found at the origin. For
			// example, if senkokoko and deck both sat there, only senkokoko would move out on that
			// click.
			if(GameObject.Find("/senkokoko").transform.localPosition == inposi) {
				GameObject.Find ("/senkokoko").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/drow").transform.localPosition == inposi) {
				GameObject.Find ("/drow").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/tdrow").transform.localPosition == inposi) {
				GameObject.Find ("/tdrow").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/tarot").transform.localPosition == inposi) {
				GameObject.Find ("/tarot").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/inhu").transform.localPosition == inposi) {
				GameObject.Find ("/inhu").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/kenzyo").transform.localPosition == inposi) {
				GameObject.Find ("/kenzyo").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/gamen").transform.localPosition == inposi) {
				GameObject.Find ("/gamen").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/syohai").transform.localPosition == inposi) {
				GameObject.Find ("/syohai").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/level").transform.localPosition == inposi) {
				GameObject.Find ("/level").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/season").transform.localPosition == inposi) {
				GameObject.Find ("/season").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/kessan").transform.localPosition == inposi) {
				GameObject.Find ("/kessan").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/deck").transform.localPosition == inposi) {
				GameObject.Find ("/deck").transform.localPosition = outposi;
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			} else if (GameObject.Find("/shop").transform.localPosition == inposi) {
				GameObject.Find ("/shop").transform.localPosition = outposi;
				// When no panel is at the origin, nothing moves and "gamenonagare" stays where it
				// is.
				GameObject.Find ("/gamenonagare").transform.localPosition = inposi;
			}
		}
	}
}
