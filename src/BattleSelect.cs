/*
 * Runs the mode-selection screens. Each battle handler stores the chosen mode in the static
 * BATTLEMODE and checks the saved deck with DeckMake.decksaveMAX_check. If the check passes it
 * loads the "game" scene; otherwise it shows the default-deck panel and disables the buttons
 * behind it. The panel's yes and no handlers hide it, re-enable the button set of the current
 * scene ("battle_select" or "title") and store the defaultdeck preference; yes then loads "game".
 * Start hides CPU buttons according to the saved progress value, and Update shows a hover
 * description for the button under the cursor outside the title scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleSelect : Photon.MonoBehaviour
{
	/// <summary>
	/// The mode constants run from 1 to 7 and are the only values this class writes into
	/// BATTLEMODE, so 0 appears only as its starting value.
	/// </summary>
	private int ONLINEMODE = 1; //online対戦
	private int CPUMODE1 = 2; 	//cpu対戦1
	private int CPUMODE2 = 3;	//cpu対戦2
	private int CPUMODE3 = 4;	//cpu対戦3
	private int CPUMODE4 = 5;	//cpu対戦4
	private int CPUMODE5 = 6;	//cpu対戦5
	private int STORYMODE = 7;	//stryモード
	/// <summary>
	/// Static, so the mode set by a handler stays readable after Application.LoadLevel replaces the
	/// scene, since Unity static fields outlive scene loads.
	/// </summary>
	public static int BATTLEMODE = 0; //戦闘状態管理
	
	public GameObject defaultcheck; //デフォルトでデッキを作るかを確認する画像
	//defalutcheck表示用ポジション
	private Vector3 inposi = new Vector3(0f,1f,0f);
	/// <summary>
	/// The panel is hidden by moving it to outposi, far below the view, rather than by deactivating
	/// it; showing it moves it back to inposi.
	/// </summary>
	private Vector3 outposi = new Vector3(-0.18f,-15.364418f,0f);
	
	public GameObject display_menu; //何のメニューか表示する
	public GameObject cpu1; 	//cpuメニュー1ボタン
	public GameObject cpu2;		//cpuメニュー2ボタン
	public GameObject cpu3;		//cpuメニュー3ボタン
	public GameObject cpu4;		//cpuメニュー4ボタン
	public GameObject cpu5;		//cpuメニュー5ボタン
	public GameObject back;		//戻るメニューのボタン
	//表示用posi
	private Vector3 menuposi = new Vector3(0f,2f,0f);
	
	/// <summary>
	/// The label is looked up again before each write in displaymenu, so this field only holds
	/// whichever Text was found last.
	/// </summary>
	private Text dText; //ポジション決定用
	
	public InputField playername; //playername保存用フォーム
	
	void Start()
	{
		// Every load and play of a sound effect in this class is guarded by the "SE" preference
		// being 0.
		if(PlayerPrefs.GetInt("SE") == 0)
		{
			Sound.LoadSe("nyuzyo","se_nyuzyo");
			Sound.LoadSe("modoru","se_modoru");
		}
		//もしcpuの章までいってたら遷移させない
		if(Application.loadedLevelName == "battle_select")
		{
			// Example: progress 3 hides cpu3 to cpu5 and leaves cpu1 and cpu2; progress 1 and 2
			// both leave only cpu1; progress 0, 6 or above hides nothing, and cpu1 is never hidden
			// here.
			if(PlayerPrefs.GetInt("progress") == 1)
			{
				GameObject.Find("/Canvas/Image/cpu2").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu3").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu4").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu5").SetActive(false);
			}else if(PlayerPrefs.GetInt("progress") == 2)
			{
				GameObject.Find("/Canvas/Image/cpu2").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu3").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu4").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu5").SetActive(false);
			}else if(PlayerPrefs.GetInt("progress") == 3)
			{
				GameObject.Find("/Canvas/Image/cpu3").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu4").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu5").SetActive(false);
			}else if(PlayerPrefs.GetInt("progress") == 4)
			{
				GameObject.Find("/Canvas/Image/cpu4").SetActive(false);
				GameObject.Find("/Canvas/Image/cpu5").SetActive(false);
			}else if(PlayerPrefs.GetInt("progress") == 5)
			{
				GameObject.Find("/Canvas/Image/cpu5").SetActive(false);
			}
		}
	}
	
	void nameok()
	{
		// The player name is written straight from the input field's text, with no length or empty
		// check, and then read back for the log.
		PlayerPrefs.SetString("playername",playername.text);
		Debug.Log(PlayerPrefs.GetString("playername"));
	}
	
	void button_on()
	{
		GameObject.Find("/Canvas/Image/cpu1").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/Image/cpu2").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/Image/cpu3").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/Image/cpu4").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/Image/cpu5").GetComponent<Button>().enabled = true;
		GameObject.Find("/Canvas/Image/modoru").GetComponent<Button>().enabled = true;
	}
	
	void button_off()
	{
		// Only the Button component is disabled, so the buttons stay visible but stop reacting;
		// button_on re-enables exactly the same six.
		GameObject.Find("/Canvas/Image/cpu1").GetComponent<Button>().enabled = false;
		GameObject.Find("/Canvas/Image/cpu2").GetComponent<Button>().enabled = false;
		GameObject.Find("/Canvas/Image/cpu3").GetComponent<Button>().enabled = false;
		GameObject.Find("/Canvas/Image/cpu4").GetComponent<Button>().enabled = false;
		GameObject.Find("/Canvas/Image/cpu5").GetComponent<Button>().enabled = false;
		GameObject.Find("/Canvas/Image/modoru").GetComponent<Button>().enabled = false;
	}
	
	void modoru()
	{
		//modoruSE
		if(PlayerPrefs.GetInt("SE") == 0)
		{
			Sound.PlaySe("modoru",-1);
		}
		// The return sound is started just before the scene change, so it plays during the switch
		// to "title".
		Application.LoadLevel("title");
	}
	
	/// <summary>
	/// BATTLEMODE is set before the deck check so that, if the default-deck panel opens instead,
	/// defaultcheck_yes still loads "game" with this mode already stored.
	/// </summary>
	void cpu1_battle()
	{
		//cpu1を押したときの処理
		BATTLEMODE = CPUMODE1;
		DeckMake dm = new DeckMake();
		//空白があるかをチェック
		if(dm.decksaveMAX_check())
		{
			if(PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("nyuzyo",-1);
			}
			//データに問題がなければmatching開始
			BATTLEMODE = CPUMODE1;
			Application.LoadLevel("game");
			
		}else{
			//デッキセーブの中に空白があったらデフォルトで作るかを表示
			defaultcheck.transform.localPosition = inposi;
			// Only the battle_select buttons are locked here, which matches the button_on call
			// that the panel handlers make in that scene.
			button_off();
		}		
	}
	/// <summary>
	/// Same flow as cpu1_battle, storing CPUMODE2 (value 3).
	/// </summary>
	void cpu2_battle()
	{
		//cpu2を押したときの処理
		BATTLEMODE = CPUMODE2;
		DeckMake dm = new DeckMake();
		//空白があるかをチェック
		if(dm.decksaveMAX_check())
		{
			if(PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("nyuzyo",-1);
			}
			//データに問題がなければmatching開始
			BATTLEMODE = CPUMODE2;
			Application.LoadLevel("game");
			
		}else{
			//デッキセーブの中に空白があったらデフォルトで作るかを表示
			defaultcheck.transform.localPosition = inposi;
			button_off();
		}	
	}
	void cpu3_battle()
	{
		//cpu3を押したときの処理
		BATTLEMODE = CPUMODE3;
		DeckMake dm = new DeckMake();
		//空白があるかをチェック
		if(dm.decksaveMAX_check())
		{
			if(PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("nyuzyo",-1);
			}
			//データに問題がなければmatching開始
			BATTLEMODE = CPUMODE3;
			Application.LoadLevel("game");
			
		}else{
			//デッキセーブの中に空白があったらデフォルトで作るかを表示
			defaultcheck.transform.localPosition = inposi;
			button_off();
		}	
	}
	void cpu4_battle()
	{
		//cpu4を押したときの処理
		BATTLEMODE = CPUMODE4;
		DeckMake dm = new DeckMake();
		//空白があるかをチェック
		if(dm.decksaveMAX_check())
		{
			if(PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("nyuzyo",-1);
			}
			//データに問題がなければmatching開始
			BATTLEMODE = CPUMODE4;
			Application.LoadLevel("game");
			
		}else{
			//デッキセーブの中に空白があったらデフォルトで作るかを表示
			defaultcheck.transform.localPosition = inposi;
			button_off();
		}	
	}
	/// <summary>
	/// Same flow as cpu1_battle, storing CPUMODE5 (value 6); the other CPU handlers differ only in
	/// the constant they store.
	/// </summary>
	void cpu5_battle()
	{
		//cpu5を押したときの処理
		BATTLEMODE = CPUMODE5;
		DeckMake dm = new DeckMake();
		//空白があるかをチェック
		if(dm.decksaveMAX_check())
		{
			if(PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("nyuzyo",-1);
			}
			//データに問題がなければmatching開始
			BATTLEMODE = CPUMODE5;
			Application.LoadLevel("game");
			
		}else{
			//デッキセーブの中に空白があったらデフォルトで作るかを表示
			defaultcheck.transform.localPosition = inposi;
			button_off();
		}	
	}
	
	/// <summary>
	/// Accepting the default deck unlocks the buttons for the current scene, sets defaultdeck to 1
	/// and then loads "game" with whatever BATTLEMODE the earlier handler stored.
	/// </summary>
	void defaultcheck_yes()
	{
		//defalutcheckをYESにしたとしていたとき
		//パネルを非表示にして、処理をする
		defaultcheck.transform.localPosition = outposi;
		//もしbattle_selectになっていたらbattle_selectのボタンを
		//buttononにしてバトル以外の処理をできるようにする
		if(Application.loadedLevelName == "battle_select")
		{
			button_on();
		}else if(Application.loadedLevelName == "title"){
			GameObject.Find("/Canvas/story").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/deckmake").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/shop").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/online").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/cpu").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/option").GetComponent<Button>().enabled = true;
		}
		//PlayerPreafsにdefaltデッキフラグがたった状態を保存
		PlayerPrefs.SetInt("defaultdeck",1);
		//maching処理
		Application.LoadLevel("game");
	}
	/// <summary>
	/// Declining hides the panel, unlocks the buttons and resets defaultdeck to 0, and the player
	/// stays on the current screen.
	/// </summary>
	void defaultcheck_no()
	{
		//defalutcheckをNOにしたとしていたとき
		//パネルを非表示にし、ボタンを可能状態にする
		defaultcheck.transform.localPosition = outposi;
		
		if(Application.loadedLevelName == "battle_select")
		{
			button_on();
		}else if(Application.loadedLevelName == "title"){
			GameObject.Find("/Canvas/story").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/deckmake").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/shop").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/online").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/cpu").GetComponent<Button>().enabled = true;
			GameObject.Find("/Canvas/option").GetComponent<Button>().enabled = true;
		}
		
		PlayerPrefs.SetInt("defaultdeck",0);
	}
	
	/// <summary>
	/// Online selection is reached from the title scene, which is why its failure branch locks the
	/// title buttons rather than calling button_off.
	/// </summary>
	void online_battle()
	{
		//マッチングモードのENUM設定
		BATTLEMODE = ONLINEMODE;
		
		DeckMake dm = new DeckMake();
		if(dm.decksaveMAX_check())
		{
			if(PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("nyuzyo",-1);
			}
			//データに問題がなければmatching開始
			RoomOptions roomOptions = new RoomOptions();
			roomOptions.isVisible = true;
			roomOptions.isOpen = true;
			roomOptions.maxPlayers = 2;
			PhotonNetwork.CreateRoom(string.Empty,roomOptions,null);
			// "game" is loaded in the same call as CreateRoom, without waiting for any
			// room-creation callback.
			Application.LoadLevel("game");
			
		}else{
			//デッキセーブの中に空白があったらデフォルトで作るかを表示　
			defaultcheck.transform.localPosition = inposi;
			
			// These are the six title buttons that defaultcheck_yes and defaultcheck_no re-enable
			// when the loaded scene is "title".
			GameObject.Find("/Canvas/story").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/deckmake").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/shop").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/online").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/cpu").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/option").GetComponent<Button>().enabled = false;
		}
	}
	/// <summary>
	/// Same deck check as the CPU handlers, but it stores STORYMODE once and locks the title-scene
	/// buttons on failure.
	/// </summary>
	void story_battle()
	{
		//storyを押したときの処理
		BATTLEMODE = STORYMODE;
		DeckMake dm = new DeckMake();
		//空白があるかをチェック
		if(dm.decksaveMAX_check())
		{
			if(PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("nyuzyo",-1);
			}
			//データに問題がなければmatching開始
			Application.LoadLevel("game");
			
		}else{
			//デッキセーブの中に空白があったらデフォルトで作るかを表示
			defaultcheck.transform.localPosition = inposi;
			
			GameObject.Find("/Canvas/story").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/deckmake").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/shop").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/online").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/cpu").GetComponent<Button>().enabled = false;
			GameObject.Find("/Canvas/option").GetComponent<Button>().enabled = false;
		}	
	}
	
	void displaymenu()
	{
		//カーソルを合わせたときのメニュー表示画像
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		// Each branch moves the description box into view at menuposi and writes the matching
		// label; only the first matching button is used.
		if(hit.collider == cpu1.GetComponent<Collider2D>())
		{
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/Image/menu/Text").GetComponent<Text>();
			dText.text = string.Format("バランスタイプ");
		}else if(hit.collider == cpu2.GetComponent<Collider2D>()){
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/Image/menu/Text").GetComponent<Text>();
			dText.text = string.Format("ダイヤタイプ");
		}else if(hit.collider == cpu3.GetComponent<Collider2D>()){
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/Image/menu/Text").GetComponent<Text>();
			dText.text = string.Format("クラブタイプ");
		}else if(hit.collider == cpu4.GetComponent<Collider2D>()){
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/Image/menu/Text").GetComponent<Text>();
			dText.text = string.Format("スペードタイプ");
		}else if(hit.collider == cpu5.GetComponent<Collider2D>()){
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/Image/menu/Text").GetComponent<Text>();
			dText.text = string.Format("ハートタイプ");
		}else if(hit.collider == back.GetComponent<Collider2D>()){
			display_menu.transform.localPosition = menuposi;
			dText = GameObject.Find("/Canvas/Image/menu/Text").GetComponent<Text>();
			dText.text = string.Format("タイトルに戻ります");
		}else{
			dText = GameObject.Find("/Canvas/Image/menu/Text").GetComponent<Text>();
			dText.text = string.Format("");
		}
	}
	
	
	// Update is called once per frame
	void Update()
	{
		// The hover description is refreshed every frame in any scene except "title", which has no
		// /Canvas/Image/menu label lookups of its own.
		if(Application.loadedLevelName != "title")
		{
			displaymenu();
		}
	}
}
