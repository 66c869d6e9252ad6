/*
 * Manages the waiting room before a match: in online mode (BATTLEMODE 1) it shows the waiting
 * panel until a second player joins, and otherwise it switches straight to the main camera. Update
 * polls the room each frame while waittime is 0. startgame sends the sg RPC to both clients, which
 * sets waittime to 1 and ends the polling.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaitRoom : Photon.MonoBehaviour {
	public GameObject taiki;
	public GameObject result;
	public GameObject chat;
	public GameObject seisan;
	/// <summary>
	/// 0 means still waiting; any other value stops Update.
	/// </summary>
	public int waittime;
	/// <summary>
	/// Makes sure the entry sound plays once when the room fills.
	/// </summary>
	private int seon;
	private Text text;

	void Start () {
		if (BattleSelect.BATTLEMODE != 1) {
			waittime = 1;
			
			taiki.SetActive(false);
			GameObject.Find("Wait Camera").GetComponent<Camera> ().enabled = false;
			GameObject.Find("Main Camera").GetComponent<Camera> ().enabled = true;
			
		} else {
			seisan.SetActive(false);
		}
	}

	void startgame(){
		if (PhotonNetwork.room.playerCount == 2) {
			// Only acts with exactly two players; Update shows the start button only to the master
			// client.
			photonView.RPC ("sg",PhotonTargets.All);
		}
	}

	/// <summary>
	/// Runs on every client: hides the waiting and chat panels, swaps cameras and turns the BGM
	/// source on or off to match the saved setting.
	/// </summary>
	[PunRPC]
	void sg(){
		waittime = 1;
		
		taiki.SetActive (false);
		chat.SetActive (false);
		GameObject.Find ("Wait Camera").GetComponent<Camera> ().enabled = false;
		GameObject.Find ("Main Camera").GetComponent<Camera> ().enabled = true;

		if (PlayerPrefs.GetInt ("BGM") == 1) {
			GameObject.Find ("BGM").GetComponent<AudioSource> ().enabled = false;
		} else {
			GameObject.Find ("BGM").GetComponent<AudioSource> ().enabled = true;
		}

	}

	void cancel(){

		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.PlaySe ("modoru",-1);
		}

		// Leaves online play, switches Photon to offline mode and returns to the title scene.
		PhotonNetwork.Disconnect ();
		PhotonNetwork.offlineMode = true;
		Application.LoadLevel ("title");
	}

	void Update(){
		if (!PhotonNetwork.inRoom) {
			return;
		}
		if (waittime != 0) {
			return;
		}

		if (PhotonNetwork.room.playerCount == 2) {

			if(PhotonNetwork.isMasterClient){
				GameObject.Find("/taiki_menu/Image/start").SetActive(true);
			}else{
				GameObject.Find("/taiki_menu/Image/start").SetActive(false);
			}
			if(seon == 0){
				Sound.PlaySe("nyuzyo", -1);
				seon = 1;
			}

			text = GameObject.Find("/taiki_menu/Image/statas").GetComponent<Text> ();
			text.text = string.Format("対戦相手が揃いました!");
		} else {
			GameObject.Find("/taiki_menu/Image/start").SetActive(false);

			text = GameObject.Find("/taiki_menu/Image/statas").GetComponent<Text> ();
			text.text = string.Format("対戦相手募集中...");
		}
	}
}
