/*
 * Runs the title screen: on first launch it writes a starting save to PlayerPrefs and walks the
 * player through a name prompt, then serves the main menu, the option panel and the Photon online
 * lobby. Panels are shown and hidden mostly by moving them between inposi and outposi instead of
 * deactivating them. PlayerPrefs is the shared state throughout, where "BGM" and "SE" equal to 0
 * mean sound is on and "progress" 0 means first-run setup is unfinished. Update runs every frame
 * to refresh the hover description, the lobby room count and the title music. The lobby path is
 * lobby_button, then Photon's callbacks, then make_new_room or join.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleMenu : Photon.MonoBehaviour {
	/// <summary>
	/// Warning panel moved into view when the saved deck fails decksaveMAX_check; Start puts it
	/// last among its siblings so it draws over the other UI.
	/// </summary>
	public GameObject defaultcheck;
	public GameObject story;
	public GameObject free;
	public GameObject net;
	public GameObject manual;
	public GameObject deck;
	public GameObject option;
	public GameObject display_menu;

	public GameObject reset_menu;
	public GameObject OPTION;
	public GameObject credit;
	public GameObject LOBBY;
	/// <summary>
	/// Ten fixed room slots; room_display turns on the first N of them for N listed rooms.
	/// </summary>
	public GameObject room1;
	public GameObject room2;
	public GameObject room3;
	public GameObject room4;
	public GameObject room5;
	public GameObject room6;
	public GameObject room7;
	public GameObject room8;
	public GameObject room9;
	public GameObject room10;
	public GameObject makeroom;
	public InputField playername;
	public InputField playername_initial;
	/// <summary>
	/// Panels are placed at inposi to show them and at outposi to move them off screen.
	/// </summary>
	Vector3 inposi = new Vector3(0, 1, 0);
	Vector3 outposi = new Vector3(-0.18f, -15.364418f, 0);
	Vector3 menuposi = new Vector3(0, 2, 0);
	/// <summary>
	/// Update compares the credit panel's position to this value exactly, so the panel must be
	/// placed at creditposi for a click to close it.
	/// </summary>
	Vector3 creditposi = new Vector3(0, 0, 0);
	private Text dText;
	public Toggle bgmtoggle;
	public Toggle setoggle;

	void Start () {
		// GetInt gives 0 for a missing key, so on a fresh install SE counts as on and the click
		// sound is loaded.
		if (PlayerPrefs.GetInt("SE") == 0) {
			Sound.LoadSe ("click", "se_click");
		}

		///初期データの作成
		if (PlayerPrefs.GetInt ("progress") == 0) {
			// First run: the name prompt is shown and the six main menu buttons are disabled until
			// initial_ok turns them back on.
			GameObject initial = GameObject.Find ("/Canvas/namedicide");
			initial.transform.localPosition = inposi;
			
			GameObject.Find ("/Canvas/story").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/deckmake").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/shop").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/online").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/cpu").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/option").GetComponent<Button> ().enabled = false;			
		
			// initial_card writes the starting cards, deck, money and sound settings, and sets
			// progress to 1.
			this.initial_card ();
		
			// This puts progress back to 0 after initial_card wrote 1, so this setup runs again on
			// every start until namedicide_ok stores 1.
			PlayerPrefs.SetInt ("progress", 0);
		}

		OPTION.SetActiveRecursively (false);
		LOBBY.SetActiveRecursively (false);
		PlayerPrefs.SetInt ("defaultdeck", 0);
		defaultcheck.transform.SetAsLastSibling ();
		// Fills the name field from the saved name; the value is empty until a name has been
		// confirmed.
		playername.GetComponent<InputField> ().text = PlayerPrefs.GetString ("playername");//名前データ読み込み

		// The toggles are only switched on here; when BGM or SE is 1 they keep the state they have
		// in the scene.
		if (PlayerPrefs.GetInt ("BGM") == 0) {
			bgmtoggle.isOn = true;
		}
		if (PlayerPrefs.GetInt ("SE") == 0) {
			setoggle.isOn = true;
		}
	}

	/// <summary>
	/// Writes the starting save: owned counts per card, money, progress, story and sound flags,
	/// plus a 20-card deck. The owned counts add up to 20 (for example exchange, import, salary and
	/// swaphand at 2 each), matching the 20 deck slots, so every starting card is in the deck.
	/// </summary>
	void initial_card (){
		PlayerPrefs.SetInt ("advance_own", 0);
		PlayerPrefs.SetInt ("balance_own", 1);
		PlayerPrefs.SetInt ("ban_own", 0);
		PlayerPrefs.SetInt ("calm_own", 1);
		PlayerPrefs.SetInt ("coin_own", 1);
		PlayerPrefs.SetInt ("cup_own", 1);
		PlayerPrefs.SetInt ("dedication_own", 0);
		PlayerPrefs.SetInt ("double_own", 0);
		PlayerPrefs.SetInt ("exchange_own", 2);
		PlayerPrefs.SetInt ("harvest_own", 0);
		PlayerPrefs.SetInt ("import_own", 2);
		PlayerPrefs.SetInt ("mercy_own", 1);
		PlayerPrefs.SetInt ("oversupply_own", 0);
		PlayerPrefs.SetInt ("plunder_own", 0);
		PlayerPrefs.SetInt ("realization_own", 1);
		PlayerPrefs.SetInt ("renewal_own", 0);
		PlayerPrefs.SetInt ("retention_own", 0);
		PlayerPrefs.SetInt ("return_own", 0);
		PlayerPrefs.SetInt ("reuse_own", 1);
		PlayerPrefs.SetInt ("salary_own", 2);
		PlayerPrefs.SetInt ("sale_own", 1);
		PlayerPrefs.SetInt ("seizure_own", 0);
		PlayerPrefs.SetInt ("selection_own", 0);
		PlayerPrefs.SetInt ("seven_own", 1);
		PlayerPrefs.SetInt ("surge_own", 1);
		PlayerPrefs.SetInt ("suspension_own", 0);
		PlayerPrefs.SetInt ("swaphand_own", 2);
		PlayerPrefs.SetInt ("sword_own", 1);
		PlayerPrefs.SetInt ("wand_own", 1);
		PlayerPrefs.SetInt ("money", 300);
		PlayerPrefs.SetInt ("progress", 1);
		
		PlayerPrefs.SetInt ("story", 0);
		// Sound is switched on here, and the reset option reuses this method, so a reset also
		// turns sound back on.
		PlayerPrefs.SetInt ("BGM", 0);
		PlayerPrefs.SetInt ("SE", 0);
		
		// The counters mirror the nonzero owned counts above, one card name at a time.
		DeckMake deckmake = new DeckMake ();
		deckmake.balance_counter = 1;
		deckmake.calm_counter = 1;
		deckmake.coin_counter = 1;
		deckmake.cup_counter = 1;
		deckmake.exchange_counter = 2;
		deckmake.import_counter = 2;
		deckmake.mercy_counter = 1;
		deckmake.realization_counter = 1;
		deckmake.reuse_counter = 1;
		deckmake.salary_counter = 2;
		deckmake.sale_counter = 1;
		deckmake.seven_counter = 1;
		deckmake.surge_counter = 1;
		deckmake.swaphand_counter = 2;
		deckmake.sword_counter = 1;
		deckmake.wand_counter = 1;

		TarotCardControl card = new TarotCardControl();
		// Deck keys are "p1tc_deck" plus a slot number; 1.ToString() gives "1", so this key is
		// "p1tc_deck1".
		PlayerPrefs.SetInt ("p1tc_deck"+1.ToString(),card.BALANCE);
		PlayerPrefs.SetInt ("p1tc_deck"+2.ToString(),card.CALM);
		PlayerPrefs.SetInt ("p1tc_deck"+3.ToString(),card.COIN);
		PlayerPrefs.SetInt ("p1tc_deck"+4.ToString(),card.CUP);
		PlayerPrefs.SetInt ("p1tc_deck"+5.ToString(),card.EXCHANGE);
		PlayerPrefs.SetInt ("p1tc_deck"+6.ToString(),card.EXCHANGE);
		PlayerPrefs.SetInt ("p1tc_deck"+7.ToString(),card.IMPORT);
		PlayerPrefs.SetInt ("p1tc_deck"+8.ToString(),card.IMPORT);
		PlayerPrefs.SetInt ("p1tc_deck"+9.ToString(),card.MERCY);
		PlayerPrefs.SetInt ("p1tc_deck"+10.ToString(),card.REALIZATION);
		PlayerPrefs.SetInt ("p1tc_deck"+11.ToString(),card.REUSE);
		PlayerPrefs.SetInt ("p1tc_deck"+12.ToString(),card.SALARY);
		PlayerPrefs.SetInt ("p1tc_deck"+13.ToString(),card.SALARY);
		PlayerPrefs.SetInt ("p1tc_deck"+14.ToString(),card.SALE);
		PlayerPrefs.SetInt ("p1tc_deck"+15.ToString(),card.SEVEN);
		PlayerPrefs.SetInt ("p1tc_deck"+16.ToString(),card.SURGE);
		PlayerPrefs.SetInt ("p1tc_deck"+17.ToString(),card.SWAPHAND);
		PlayerPrefs.SetInt ("p1tc_deck"+18.ToString(),card.SWAPHAND);
		PlayerPrefs.SetInt ("p1tc_deck"+19.ToString(),card.SWORD);
		// Slot 0 holds the twentieth card, so the deck fills slots 0 through 19.
		PlayerPrefs.SetInt ("p1tc_deck"+0.ToString(),card.WAND);
	}


	/// <summary>
	/// Last step of first-run setup: hides the intro panel that namedicide_ok showed and re-enables
	/// the menu buttons that Start disabled.
	/// </summary>
	void initial_ok(){
		GameObject initial = GameObject.Find("/Canvas/initial");
		initial.transform.localPosition = outposi;
		
		GameObject.Find("/Canvas/story").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/deckmake").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/shop").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/online").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/cpu").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/option").GetComponent<Button>().enabled = true;
	}

	/// <summary>
	/// Saves the name typed in the first-run prompt, copies it to the option panel's name field,
	/// and replaces the name prompt with the intro panel.
	/// </summary>
	void namedicide_ok(){
		Sound.PlaySe ("click", -1);

		PlayerPrefs.SetString ("playername", playername_initial.text);
		Debug.Log (PlayerPrefs.GetString("playername"));
		playername.GetComponent<InputField> ().text = PlayerPrefs.GetString ("playername");

		GameObject initial = GameObject.Find("/Canvas/initial");
		initial.transform.localPosition = inposi;
		
		GameObject namedicide = GameObject.Find("/Canvas/namedicide");
		namedicide.transform.localPosition = outposi;
		
		//セーブデータで判別
		if (PlayerPrefs.GetInt ("progress") == 0) {
			// Once progress is 1, the next Start skips first-run setup and leaves the saved cards
			// alone.
			PlayerPrefs.SetInt ("progress", 1);
		}
	}

	/// <summary>
	/// Photon callback; only logs the current room list.
	/// </summary>
	void OnJoinedRoom() {
		Debug.Log (9);
		m_GetRoomList ();
	}

	/// <summary>
	/// Photon callback; the create-room button stays hidden from lobby_button until the client is
	/// in the lobby.
	/// </summary>
	void OnJoinedLobby() {
		makeroom.SetActive(true);
	}

	void OnReceivedRoomListUpdate()
	{
		Debug.Log("OnReceivedRoomListUpdate");
		m_GetRoomList();
	}
	/// <summary>
	/// Reads Photon's cached room list and logs each room name; an empty or null list returns
	/// early.
	/// </summary>
	private void m_GetRoomList()
	{
		RoomInfo[] roomlist = PhotonNetwork.GetRoomList();
		
		if( roomlist == null || roomlist.Length == 0 )
		{
			return;
		}		
		for (int i = 0; i < roomlist.Length; i++)
		{
			Debug.Log( i.ToString() + " : " + roomlist[i].name);
		}
	}

	/// <summary>
	/// Sets BATTLEMODE to 1, which WaitRoom reads as online play, then joins a random room if the
	/// saved deck passes the check. Otherwise it shows the warning panel and disables the menu
	/// buttons.
	/// </summary>
	void join(){
		BattleSelect.BATTLEMODE = 1;
		DeckMake deckmake = new DeckMake ();
		if (deckmake.decksaveMAX_check ()) {
			if (PlayerPrefs.GetInt ("SE") == 0) {
				Sound.PlaySe("nyuzyo",-1);
			}
			
			// The "game" scene is loaded straight after the join request, without waiting for
			// OnJoinedRoom.
			PhotonNetwork.JoinRandomRoom ();
			
			Application.LoadLevel ("game");
		} else {
			defaultcheck.transform.localPosition = inposi;
			
			GameObject.Find ("/Canvas/story").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/deckmake").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/shop").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/online").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/cpu").GetComponent<Button> ().enabled = false;
			GameObject.Find ("/Canvas/option").GetComponent<Button> ().enabled = false;
		}
	}
	void make_new_room(){
		RoomOptions roomoption = new RoomOptions ();
		roomoption.isVisible = true;
		roomoption.isOpen = true;
		roomoption.maxPlayers = 2;
		
		// Lets the server assign a unique room name, visible, open, with at most 2 players.
		PhotonNetwork.CreateRoom (string.Empty, roomoption, null);
	}

	void credit_button(){
		Sound.PlaySe ("click", -1);
		credit.transform.localPosition = creditposi;
	}

	/// <summary>
	/// Hides the lobby and drops the Photon connection that lobby_button opened.
	/// </summary>
	void lobby_modoru(){
		LOBBY.SetActiveRecursively (false);
		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.PlaySe("modoru",-1);
		}
		PhotonNetwork.Disconnect ();

	}
	void option_modoru(){
		OPTION.SetActiveRecursively (false);
		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.PlaySe("modoru",-1);
		}
	}

	void click_shop(){
		Sound.PlaySe ("click", -1);
		Application.LoadLevel ("shop");
	}

	void option_button(){
		Sound.PlaySe ("click", -1);
		OPTION.SetActiveRecursively (true);
	}
	/// <summary>
	/// With a deck that passes the check, opens the lobby with every room slot and the create
	/// button hidden, then connects to Photon. OnJoinedLobby and Update reveal the controls as
	/// lobby data comes in.
	/// </summary>
	void lobby_button(){
		DeckMake deckmake = new DeckMake ();
		if (deckmake.decksaveMAX_check ()) {
			Sound.PlaySe ("click", -1);
			LOBBY.SetActiveRecursively (true);
			room1.SetActive (false);
			room2.SetActive (false);
			room3.SetActive (false);
			room4.SetActive (false);
			room5.SetActive (false);
			room6.SetActive (false);
			room7.SetActive (false);
			room8.SetActive (false);
			room9.SetActive (false);
			room10.SetActive (false);
			makeroom.SetActive(false);

			// Both rates are set before connecting so they apply to this session.
			PhotonNetwork.sendRate = 60;
			PhotonNetwork.sendRateOnSerialize = 60;
			PhotonNetwork.ConnectUsingSettings ("0.1");
			
			if (string.IsNullOrEmpty (PhotonNetwork.playerName)) {
				// Random.Range with ints excludes the upper bound, so guest numbers run from 1 to
				// 99998.
				PhotonNetwork.playerName = "guest" + Random.Range (1, 99999);
			}
		} else {
			defaultcheck.transform.localPosition = inposi;
		}
	}

	/// <summary>
	/// Stores the toggle state, with on written as 0 and off as 1; the title music check in Update
	/// reads this value.
	/// </summary>
	void bgmonoff(){
		Sound.PlaySe ("click", -1);
		if (bgmtoggle.isOn) {
			PlayerPrefs.SetInt("BGM",0);
		} else {
			PlayerPrefs.SetInt("BGM",1);
		}
	}
	void seonoff(){
		Sound.PlaySe ("click", -1);
		if (setoggle.isOn) {
			PlayerPrefs.SetInt("SE",0);
		} else {
			PlayerPrefs.SetInt("SE",1);
		}
	}

	void name_ok(){
		Sound.PlaySe ("click", -1);
		PlayerPrefs.SetString ("playername", playername.text);
		Debug.Log (PlayerPrefs.GetString("playername"));
	}

	/// <summary>
	/// Shows the reset confirmation and disables the option panel's back, credit and manual buttons
	/// until yes or no is chosen.
	/// </summary>
	void reset_button(){
		Sound.PlaySe ("click", -1);
		reset_menu.transform.localPosition = inposi;
		GameObject.Find ("/OPTION/modoru").GetComponent<Button>().enabled = false;
		GameObject.Find ("/OPTION/credit").GetComponent<Button>().enabled = false;
		GameObject.Find ("/OPTION/manual").GetComponent<Button>().enabled = false;

	}

	void reset_button_yes(){
		Sound.PlaySe ("click", -1);
		// Overwrites the whole starting save, including cards, deck, money, progress and sound
		// flags; the saved player name is not touched.
		this.initial_card ();
		reset_menu.transform.localPosition = outposi;
		GameObject.Find ("/OPTION/modoru").GetComponent<Button>().enabled = true;
		GameObject.Find ("/OPTION/credit").GetComponent<Button>().enabled = true;
		GameObject.Find ("/OPTION/manual").GetComponent<Button>().enabled = true;

	}
	/// <summary>
	/// Closes the confirmation without changing the save.
	/// </summary>
	void reset_button_no(){
		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.PlaySe("modoru",-1);
		}
		reset_menu.transform.localPosition = outposi;
		GameObject.Find ("/OPTION/modoru").GetComponent<Button>().enabled = true;
		GameObject.Find ("/OPTION/credit").GetComponent<Button>().enabled = true;
		GameObject.Find ("/OPTION/manual").GetComponent<Button>().enabled = true;
	
	}

	void click_battle(){
		Sound.PlaySe ("click", -1);
		Application.LoadLevel ("battle_select");
	}
	void click_deckmake(){
		Sound.PlaySe ("click", -1);
		Application.LoadLevel ("edit_deck");
	}
	void click_manual(){
		Sound.PlaySe ("click", -1);
		Application.LoadLevel ("manual");
	}

	/// <summary>
	/// Every frame, casts a zero-length 2D ray at the mouse position and sets the description text
	/// for whichever menu collider is under the cursor.
	/// </summary>
	void displaymenu(){
		RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
		
		if (hit.collider == story.GetComponent<Collider2D>()) {
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/menu/Text").GetComponent<Text> ();
			dText.text = string.Format("トーナメントに出場し優勝を目指します");

		} else if (hit.collider == free.GetComponent<Collider2D>()) {
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/menu/Text").GetComponent<Text> ();
			dText.text = string.Format("今まで戦った相手と対戦します");
		} else if (hit.collider == net.GetComponent<Collider2D>()) {
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/menu/Text").GetComponent<Text> ();
			dText.text = string.Format("オンラインで対戦相手を探し対戦します");
		} else if (hit.collider == manual.GetComponent<Collider2D>()) {
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/menu/Text").GetComponent<Text> ();
			dText.text = string.Format("新しいタロットカードを購入します");
		} else if (hit.collider == deck.GetComponent<Collider2D>()) {
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/menu/Text").GetComponent<Text> ();
			dText.text = string.Format("対戦で使うデッキを編集します");
		} else if (hit.collider == option.GetComponent<Collider2D>()) {
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/menu/Text").GetComponent<Text> ();
			dText.text = string.Format("マニュアルを見たり設定を行います");
		} else {
			// With no match only the text is cleared; display_menu stays where it was last moved.
			dText = GameObject.Find("/Canvas/menu/Text").GetComponent<Text> ();
			dText.text = string.Format("");
		}
	}

	/// <summary>
	/// Shows the first N room slots when Photon lists N rooms, for example 3 rooms turn on room1 to
	/// room3 and turn off the rest. With more than 10 rooms no branch matches and the slots keep
	/// their previous state.
	/// </summary>
	void room_display(){
		RoomInfo[] roomlist = PhotonNetwork.GetRoomList();

		if (roomlist.Length == 0) {
			room1.SetActive(false);
			room2.SetActive(false);
			room3.SetActive(false);
			room4.SetActive(false);
			room5.SetActive(false);
			room6.SetActive(false);
			room7.SetActive(false);
			room8.SetActive(false);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 1) {
			room1.SetActive(true);
			room2.SetActive(false);
			room3.SetActive(false);
			room4.SetActive(false);
			room5.SetActive(false);
			room6.SetActive(false);
			room7.SetActive(false);
			room8.SetActive(false);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 2) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(false);
			room4.SetActive(false);
			room5.SetActive(false);
			room6.SetActive(false);
			room7.SetActive(false);
			room8.SetActive(false);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 3) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(true);
			room4.SetActive(false);
			room5.SetActive(false);
			room6.SetActive(false);
			room7.SetActive(false);
			room8.SetActive(false);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 4) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(true);
			room4.SetActive(true);
			room5.SetActive(false);
			room6.SetActive(false);
			room7.SetActive(false);
			room8.SetActive(false);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 5) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(true);
			room4.SetActive(true);
			room5.SetActive(true);
			room6.SetActive(false);
			room7.SetActive(false);
			room8.SetActive(false);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 6) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(true);
			room4.SetActive(true);
			room5.SetActive(true);
			room6.SetActive(true);
			room7.SetActive(false);
			room8.SetActive(false);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 7) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(true);
			room4.SetActive(true);
			room5.SetActive(true);
			room6.SetActive(true);
			room7.SetActive(true);
			room8.SetActive(false);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 8) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(true);
			room4.SetActive(true);
			room5.SetActive(true);
			room6.SetActive(true);
			room7.SetActive(true);
			room8.SetActive(true);
			room9.SetActive(false);
			room10.SetActive(false);
		}else if (roomlist.Length == 9) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(true);
			room4.SetActive(true);
			room5.SetActive(true);
			room6.SetActive(true);
			room7.SetActive(true);
			room8.SetActive(true);
			room9.SetActive(true);
			room10.SetActive(false);
		}else if (roomlist.Length == 10) {
			room1.SetActive(true);
			room2.SetActive(true);
			room3.SetActive(true);
			room4.SetActive(true);
			room5.SetActive(true);
			room6.SetActive(true);
			room7.SetActive(true);
			room8.SetActive(true);
			room9.SetActive(true);
			room10.SetActive(true);
		}
	}

	void Update () {
		displaymenu ();

		// While the lobby is open, the room slots and the room count text are refreshed every
		// frame after the client joins the lobby; before that a connecting message is shown.
		if(LOBBY.activeSelf && PhotonNetwork.insideLobby){
			this.room_display ();

			RoomInfo[] roomlist = PhotonNetwork.GetRoomList();
			
			if (roomlist.Length == 0) {
				dText = GameObject.Find("/LOBBY/Image/Text").GetComponent<Text> ();
				dText.text = string.Format("今部屋はありません");
			}else{
				dText = GameObject.Find("/LOBBY/Image/Text").GetComponent<Text> ();
				dText.text = string.Format("今{0}部屋あります", roomlist.Length);
			}
		}else if(LOBBY.activeSelf && !PhotonNetwork.insideLobby ){
			dText = GameObject.Find("/LOBBY/Image/Text").GetComponent<Text> ();
			dText.text = string.Format ("ロビーに入室しています...");
		}

		// Creates the title music only when none exists and BGM is on; naming the copy "BGM_title"
		// lets the next frame's Find see it, so only one copy is made.
		if (GameObject.Find ("/BGM_title") == null) {
			if(PlayerPrefs.GetInt("BGM") == 0){
				Instantiate(Resources.Load("BGM_title")).name = "BGM_title";
			}
		}

		if (Input.GetMouseButtonDown (0)) {
			// Any left click closes the credit panel while it sits exactly at creditposi.
			if(credit.transform.localPosition == creditposi){
				credit.transform.localPosition = outposi;
			}
			
			Vector3 position = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			
			Collider2D collider = Physics2D.OverlapPoint (position);
			
			if (collider) {
				GameObject data = collider.transform.gameObject;
			}
		}
	}
}
