/*
 * When BattleSelect.BATTLEMODE is not 1, switches Photon to offline mode and creates one hidden,
 * closed, one-player room; otherwise none of these methods acts.
 */
using UnityEngine;

public class RandomMatchmaker : Photon.MonoBehaviour
{
	private int heya;

	// Use this for initialization
	void Start ()
	{
		if (BattleSelect.BATTLEMODE != 1) {
			PhotonNetwork.offlineMode = true;
			return;
		}
	}

	void OnPhotonRandomJoinFailed ()
	{
		var options = new RoomOptions ();
		if (BattleSelect.BATTLEMODE != 1) {
			options.isVisible = false;
			options.isOpen = false;
			options.maxPlayers = 1;
			PhotonNetwork.CreateRoom (string.Empty, options, null);
		}
	}

	// Joined a room. 
	void OnJoinedRoom ()
	{
	}


	// Update is called once per frame
	void Update ()
	{
		if (BattleSelect.BATTLEMODE != 1) {
			if (heya == 0) {
				var options = new RoomOptions ();
				PhotonNetwork.offlineMode = true;
				options.isVisible = false;
				options.isOpen = false;
				options.maxPlayers = 1;
				PhotonNetwork.CreateRoom (string.Empty, options, null);
				// Marking heya as 1 stops the room being created again on later frames.
				heya = 1;
			}
		}
		
	}
}
