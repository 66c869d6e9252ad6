/*
 * Holds the whole shared state of a two-player card and stock game run over Photon, from hand
 * slots and a 52-entry card table to four suit stock prices, cash, holdings and many per-player
 * mode counters. Start caches the season effects and the helper components found on NP.
 * OnJoinedRoom then resets state through syokikaPV and starts the deck and hand setup by RPC. In
 * BATTLEMODE 1 that setup is split between the master and the non-master client, and in every
 * other mode one client does all of it. OnPhotonSerializeView streams almost every state field in
 * one fixed order, so its write and read branches must stay in step. Goal changes are sent to the
 * master client as RPCs.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon;

public partial class CardControl : Photon.MonoBehaviour {

	/// <summary>
	/// p1c, p1cn and p1cs are parallel five-slot arrays for player 1, and the p2 arrays are the
	/// same for player 2. syokikaPV fills every slot with -1. OnPhotonSerializeView loops over
	/// p1c.Length for all six, so all six arrays must keep the same length.
	/// </summary>
	public int[] p1c = new int[5];
	public int[] p2c = new int[5];
	public int[] p1cn = new int[5];
	public int[] p2cn = new int[5];
	public int[] p1cs = new int[5];
	public int[] p2cs = new int[5];

	/// <summary>
	/// Scene objects assigned in the Unity inspector. Start, OnJoinedRoom, touchtostart_S and
	/// syokikaPV reach these directly and throw if one is left unassigned.
	/// </summary>
	public GameObject p1c1;
	public GameObject p1c2;
	public GameObject p1c3;
	public GameObject p1c4;
	public GameObject p1c5;
	public GameObject p2c1;
	public GameObject p2c2;
	public GameObject p2c3;
	public GameObject p2c4;
	public GameObject p2c5;

	public GameObject dummy;
	public GameObject dc;
	public GameObject z1;
	public GameObject z2;
	public GameObject z3;
	public GameObject z4;
	public GameObject z5;
	public GameObject z6;
	public GameObject drowturn;
	public GameObject drowturn_MAX;
	public GameObject turnselect;

	public GameObject Waku1_Turn;
	public GameObject Waku2_Turn;
	public GameObject yazirushi1_Turn;
	public GameObject yazirushi2_Turn;
	public GameObject tradingcheck;
	public GameObject buyandsell;
	public GameObject buyandsell_cancel;
	public GameObject toshicheck_buy_S;
	public GameObject toshicheck_sell_S;
	public GameObject buying;
	public GameObject saling;
	public GameObject investing;
	public GameObject toshicheck;
	public GameObject toshiselect_S;
	public GameObject suitselect_s;
	public GameObject suitselect_h;
	public GameObject suitselect_d;
	public GameObject suitselect_c;
	public GameObject _suit_s_b;
	public GameObject _suit_h_b;
	public GameObject _suit_d_b;
	public GameObject _suit_c_b;
	public GameObject turn_display;
	public GameObject kessan_display;
	public GameObject kessan_S;
	public GameObject game_clear;
	public GameObject snow1;
	public GameObject snow2;
	public GameObject sakura1;
	public GameObject sakura2;
	public GameObject momizi1;
	public GameObject momizi2;
	public GameObject hanabi1;
	public GameObject hanabi2;
	public GameObject NP;
	public GameObject buy_s;
	public GameObject buy_h;
	public GameObject buy_d;
	public GameObject buy_c;
	public GameObject sale_s;
	public GameObject sale_h;
	public GameObject sale_d;
	public GameObject sale_c;
	public GameObject touchtostart;
	public GameObject replay;
	public GameObject minus_cash;
	public GameObject taiki;
	public GameObject result;
	public GameObject result_snow;
	public GameObject chat;
	public GameObject seisan;

	/// <summary>
	/// Local-position presets. The p1 and p2 tables hold identical coordinates, so both players'
	/// cards share the same layout spots.
	/// </summary>
	Vector3 ptcposi = new Vector3(-0.21f,12.20f,0f);

	Vector3 p1c1posi = new Vector3(-6.95f,-7.65f,0f);
	Vector3 p1c2posi = new Vector3(-5.40f,-7.65f,0f);
	Vector3 p1c3posi = new Vector3(-3.85f,-7.65f,0f);
	Vector3 p1c4posi = new Vector3(-6.95f,-10.40f,0f);
	Vector3 p1c5posi = new Vector3(-5.40f,-10.40f,0f);

	Vector3 p2c1posi = new Vector3(-6.95f,-7.65f,0f);
	Vector3 p2c2posi = new Vector3(-5.40f,-7.65f,0f);
	Vector3 p2c3posi = new Vector3(-3.85f,-7.65f,0f);
	Vector3 p2c4posi = new Vector3(-6.95f,-10.40f,0f);
	Vector3 p2c5posi = new Vector3(-5.40f,-10.40f,0f);

	/// <summary>
	/// Each underscore preset sits 0.5 higher in y than its plain twin, for example -7.15 against
	/// -7.65.
	/// </summary>
	Vector3 _p1c1posi = new Vector3(-6.95f,-7.15f,0);
	Vector3 _p1c2posi = new Vector3(-5.40f,-7.15f,0);
	Vector3 _p1c3posi = new Vector3(-3.85f,-7.15f,0);
	Vector3 _p1c4posi = new Vector3(-6.95f,-9.90f,0);
	Vector3 _p1c5posi = new Vector3(-5.40f,-9.90f,0);

	Vector3 _p2c1posi = new Vector3(-6.95f,-7.15f,0);
	Vector3 _p2c2posi = new Vector3(-5.40f,-7.15f,0);
	Vector3 _p2c3posi = new Vector3(-3.85f,-7.15f,0);
	Vector3 _p2c4posi = new Vector3(-6.95f,-9.90f,0);
	Vector3 _p2c5posi = new Vector3(-5.40f,-9.9f,0);

	Vector3 dcposi = new Vector3(-3.81f,-10.40f,0);

	Vector3 yamahudaposi = new Vector3(-2.80f,33.5f,0);

	/// <summary>
	/// touchtostart_S moves the start prompt to menuposi, and a disconnect moves the "disconect"
	/// object to menuposi3, the origin.
	/// </summary>
	Vector3 menuposi = new Vector3(2.33f,0.17f,0);
	Vector3 menuposi2 = new Vector3(0.00f,3.07f,0);
	Vector3 menuposi3 = new Vector3(0.00f,0.00f,0);

	public Vector3 drowturnposi = new Vector3(-0.18f,-15.364418f,0);
	Vector3 kessanposi = new Vector3(-10.19f,-15.364418f,0);
	public Vector3 menuokibaposi = new Vector3(-20.18f,-15.364418f,0);
    /// <summary>
    /// Per-suit levels start at 1 and are carried by the serialization stream.
    /// </summary>
    public int Level_s = 1;
    public int Level_h = 1;
    public int Level_d = 1;
    public int Level_c = 1;

    public int now_turn = 1;
    int season_turn = 1;

	/// <summary>
	/// Both players begin with 600 in assets and 600 in cash. All four values are streamed to the
	/// other client.
	/// </summary>
	int P1_assets = 600;
	int P2_assets = 600;
	public int P1_cash = 600;
	public int P2_cash = 600;

	/// <summary>
	/// Starting prices for the four suits. Unlike the current prices below, these are not part of
	/// the serialized stream.
	/// </summary>
	int s_stock_value_pri = 40;
	int h_stock_value_pri = 40;
	int d_stock_value_pri = 40;
	int c_stock_value_pri = 40;

	/// <summary>
	/// Current suit prices. syokikaPV scales each one by its multiplier and truncates toward zero:
	/// 40 × 1.5 gives 60, and 40 × 0.99 = 39.6 gives 39.
	/// </summary>
	public int s_stock_value = 40;
	public int h_stock_value = 40;
	public int d_stock_value = 40;
	public int c_stock_value = 40;

	int L2 = 10;
	int L3 = 20;
	int L4 = 35;
	int L5 = 50;
	int L6 = 70;
	int L7 = 90;

	double L1_rate = 0.2;
	double L2_rate = 0.2;
	double L3_rate = 0.2;
	double L4_rate = 0.2;
	double L5_rate = 0.2;
	double L6_rate = 0.2;
	double L7_rate = 0.2;

	/// <summary>
	/// goal starts at 3000 and only moves in 500 steps through send_goal1 and send_goal2. That
	/// keeps it between 2000 and 10000.
	/// </summary>
	int bonus = 300;
	int goal = 3000;

	/// <summary>
	/// Price multipliers start at 1, so the first syokikaPV call leaves every price at 40.
	/// </summary>
	public double s_multiply = 1;
	public double h_multiply = 1;
	public double d_multiply = 1;
	public double c_multiply = 1;

	public int PLAYER1 = 1;
	public int PLAYER2 = 2;

	/// <summary>
	/// Suit codes run from 1 to 4, and the season codes follow the same pattern. SEASON starts at
	/// 1, the same value as SPRING.
	/// </summary>
	int SPADE = 1;
	int HEART = 2;
	int DIA = 3;
	int CLOVER = 4;

	public bool inroom;

	public int BUYING = 1;
	public int SALING = 2;
	public int INVESTING = 3;

	public int SEASON = 1;

	int SPRING = 1;
	int SUMMER = 2;
	int AUTUMN = 3;
	int WINTER = 4;

	[SerializeField]
	public string _sortingLayerName1="Default";
	string _sortingLayerName2="front";

	/// <summary>
	/// syokikaPV sets drawcard1, drawcard2 and R to -1. dcn, dcs and randomflag keep their default
	/// 0 until other code sets them.
	/// </summary>
	public int drawcard1;
	public int drawcard2;
	public int dcn;
	public int dcs;
	public int R;
	int randomflag;

	public int Invent_s;
	public int Invent_h;
	public int Invent_d;
	public int Invent_c;

	public int P1_s_stock;
	public int P1_h_stock;
	public int P1_d_stock;
	public int P1_c_stock;

	public int P2_s_stock;
	public int P2_h_stock;
	public int P2_d_stock;
	public int P2_c_stock;

	public int inventment_s;
	public int inventment_h;
	public int inventment_d;
	public int inventment_c;

	int trade_maisu;

	public int turn_count;

	/// <summary>
	/// These eight values are written and read as double in OnPhotonSerializeView. Changing their
	/// type needs matching cast changes there, or the read fails.
	/// </summary>
	double kessan1_s;
	double kessan1_h;
	double kessan1_d;
	double kessan1_c;
	double kessan2_s;
	double kessan2_h;
	double kessan2_d;
	double kessan2_c;


	/// <summary>
	/// The swap and kioku fields are local only. They are never streamed, so each client keeps its
	/// own copy.
	/// </summary>
	GameObject swapcard1;
	GameObject swapcard2;
	int swapdummy;
	int swapdummyn;
	int swapdummys;

	int kioku_s_value;
	int kioku_h_value;
	int kioku_d_value;
	int kioku_c_value;


	/// <summary>
	/// Event mode flags and counters, kept as ints for each player or for both. All of them are
	/// streamed in the order they are declared here.
	/// </summary>
	public int advancemode;
	public int salemode;
	public int surgemode;
	public int suspensionmode1;
	public int suspensionmode2;
	public int oversupplymode1;
	public int oversupplymode2;
	public int oversupply_end;
	public int banmode1;
	public int banmode2;
	public int doublemode1;
	public int doublemode2;
	public int oscount1;
	public int oscount2;

	public int investmaisu_P1;
	public int investmaisu_P2;
	public int nowIcard;

	public int minus_check1;
	public int minus_check2;


	public int TURN;
	public int SUIT;
	public int STOCK_MODE;

	SeasonEffect seasoneffect_spring1;
	SeasonEffect seasoneffect_spring2;
	SeasonEffect seasoneffect_summer1;
	SeasonEffect seasoneffect_summer2;
	SeasonEffect seasoneffect_autumn1;
	SeasonEffect seasoneffect_autumn2;
	SeasonEffect seasoneffect_winter1;
	SeasonEffect seasoneffect_winter2;
	SeasonEffect winnereffect;
	NaturalPhenomenon naturalphenomenon;
	TarotCardControl tarotcardcontrol;
    CPU1 cpu1;
    CPU2 cpu2;

	public string playername1 = "Player1";
	public string playername2 = "Player2";
	public Color trump_select = new Color(1f, 1f, 0.44313726f, 1f);
	public Color trump_select2 = new Color(1f, 1f, 0f, 1f);
	public Color trump_white = new Color(1f, 1f, 1f, 1f);
	Text P1_stock_s;
	Text P1_stock_h;
	Text P1_stock_d;
	Text P1_stock_c;
	Text P2_stock_s;
	Text P2_stock_h;
	Text P2_stock_d;
	Text P2_stock_c;
	Text Player_Name_S;

	Text stock_total;
	Text stock_cash;
	Text stock_cashmaisu;

	/// <summary>
	/// Card tables indexed 0 to 51. syokikaPV sets Icard[i] = i and carduse[i] = 0. They are
	/// streamed as interleaved pairs, Icard then carduse for each index.
	/// </summary>
	public int[] Icard = new int[52];
	public int[] carduse = new int[52];

	float time;
	/// <summary>
	/// Both flags start true. In BATTLEMODE 1, OnJoinedRoom clears GUEST on the master client and
	/// MASTER on the non-master client. In every other mode both stay true.
	/// </summary>
	public bool MASTER = true;
	public bool GUEST = true;
	public bool clickoff;

	// Use this for initialization
	void Start () {
		// Skipped in BATTLEMODE 1. A stored "BGM" of 1 disables the music source, and any other
		// value enables it, including a missing key, which reads as 0.
		if (BattleSelect.BATTLEMODE != 1)
		{
			if (PlayerPrefs.GetInt("BGM") == 1){
				GameObject.Find("BGM").GetComponent<AudioSource>().enabled = false;
			}else{
				GameObject.Find("BGM").GetComponent<AudioSource>().enabled = true;
			}
		}
		// The help overlay starts hidden by disabling both its Canvas and its Camera.
		GameObject.Find("Help_menu").GetComponent<Canvas>().enabled = false;
		GameObject.Find("Help_menu").GetComponent<Camera>().enabled = false;
		// Modes 1 and 7 also deactivate the Help entry on the central menu.
		if (BattleSelect.BATTLEMODE == 1 || BattleSelect.BATTLEMODE == 7)
		{
			GameObject.Find("/Central_menu/Help").SetActive(false);
		}
		// NP must carry NaturalPhenomenon, TarotCardControl, CPU1 and CPU2. OnJoinedRoom uses
		// tarotcardcontrol, so it depends on this lookup having already run.
		seasoneffect_spring1 = sakura1.GetComponent<SeasonEffect>();
		seasoneffect_spring2 = sakura2.GetComponent<SeasonEffect>();
		seasoneffect_summer1 = hanabi1.GetComponent<SeasonEffect>();
		seasoneffect_summer2 = hanabi2.GetComponent<SeasonEffect>();
		seasoneffect_autumn1 = momizi1.GetComponent<SeasonEffect>();
		seasoneffect_autumn2 = momizi2.GetComponent<SeasonEffect>();
		seasoneffect_winter1 = snow1.GetComponent<SeasonEffect>();
		seasoneffect_winter2 = snow2.GetComponent<SeasonEffect>();
		winnereffect = result_snow.GetComponent<SeasonEffect>();
		naturalphenomenon = NP.GetComponent<NaturalPhenomenon>();
		tarotcardcontrol = NP.GetComponent<TarotCardControl>();
		cpu1 = NP.GetComponent<CPU1>();
		cpu2 = NP.GetComponent<CPU2>();
    }

    void goal_up()
    {
        
		// Only the master client changes goal. goal is also the last value sent by
		// OnPhotonSerializeView.
		photonView.RPC("send_goal1", PhotonTargets.MasterClient);
    }

	/// <summary>
	/// Raises goal by 500 while it is under 10000. From 3000, fourteen calls reach 10000, and the
	/// next call has no effect.
	/// </summary>
	[PunRPC]
	void send_goal1()
	{
		if(goal < 10000)goal += 500;
	}

	void goal_down()
    {
        
		photonView.RPC("send_goal2", PhotonTargets.MasterClient);
    }

	/// <summary>
	/// Lowers goal by 500 while it is above 2000. From 3000: 2500, then 2000, and a third call is
	/// ignored.
	/// </summary>
	[PunRPC]
	void send_goal2()
	{
		if(goal > 2000)goal -= 500;
	}

	/// <summary>
	/// Moves the start prompt into view and sets its label from BATTLEMODE. Modes 2 to 6 each get a
	/// fixed opponent label. Mode 7 reads the "story" key: values 0 to 4 give round-prefixed labels
	/// for the same opponents in the same order as modes 2 to 6. Mode 1, any other mode, and mode 7
	/// with a story value outside 0 to 4 leave the label as it was. string.Format is called with no
	/// arguments, so it returns the text unchanged.
	/// </summary>
	void touchtostart_S()
	{
		touchtostart.transform.localPosition = menuposi;
		if (BattleSelect.BATTLEMODE == 2)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("vsリズ");				
		}
		else if (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 0)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("1回戦 vsリズ");
		}
		else if (BattleSelect.BATTLEMODE == 3)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("vsキャロル");				
		}
		else if (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 1)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("2回戦 vsキャロル");
		}
		else if (BattleSelect.BATTLEMODE == 4)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("vsジョン");				
		}
		else if (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("3回戦 vsジョン");
		}
		else if (BattleSelect.BATTLEMODE == 5)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("vsウィリー");				
		}
		else if (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 3)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("準決勝 vsウィリー");
		}
		else if (BattleSelect.BATTLEMODE == 6)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("vsピーター");				
		}
		else if (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4)
		{
			stock_cashmaisu = GameObject.Find("/Touchtostart/Image/Text").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("決勝 vsピーター");
		}

	}

	 /// <summary>
	 /// Photon callback that runs once this client enters a room. In both branches syokikaPV runs
	 /// before any deck or draw call, so the hand slots and card tables are reset before setup
	 /// fills them.
	 /// </summary>
	 void OnJoinedRoom() {
		if (BattleSelect.BATTLEMODE != 1)
		 {
			 // Modes other than 1 run setup on this single client. It loads the CPU deck locally,
			 // broadcasts tcsyokika and p1c2_Instance to all clients, makes the first tarot draw
			 // and then shows the start prompt.
			 inroom = true;
			 syokikaPV ();
			 tarotcardcontrol.loaddeck_CPU();
             tarotcardcontrol.photonView.RPC("tcsyokika", PhotonTargets.All);
			 photonView.RPC("p1c2_Instance", PhotonTargets.All);
			 tarotcardcontrol.tarotcarddrow_first();
			 touchtostart_S();
		 }
		 else
		 {
			 inroom = true;
			 // The master client resets its own state and broadcasts p1c2_Instance. Deck loading
			 // and the first draw are started from the non-master side below.
			 if(PhotonNetwork.isMasterClient){
			 	GUEST = false;
			 	syokikaPV ();
             	photonView.RPC("p1c2_Instance", PhotonTargets.All);
			 }
			 // The joining client resets its own state and has every client load the deck. It then
			 // asks the master to run tcsyokika and the first tarot draw, so the master performs
			 // both steps.
			 if (PhotonNetwork.isNonMasterClientInRoom){
			 	MASTER = false;
			 	syokikaPV ();
			 	tarotcardcontrol.photonView.RPC("loaddeck", PhotonTargets.All);
                tarotcardcontrol.photonView.RPC("tcsyokika", PhotonTargets.MasterClient);
			 	tarotcardcontrol.photonView.RPC("tarotcarddrow_first", PhotonTargets.MasterClient);
			 }

		 }
     }

	void OnPhotonPlayerDisconnected(PhotonPlayer player)
	{
		// The disconnect notice is shown only while the result panel is inactive. After the result
		// is on screen, a leaving player changes nothing.
		if(result.activeSelf== false){
		GameObject.Find("disconect").transform.localPosition = menuposi3;
		}
	}

	void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}

	/// <summary>
	/// The write branch sends 208 values: 30 from the hand arrays (6 per index × 5), 104 from the
	/// card tables (2 × 52), and 74 single fields. The read branch must take them in the same order
	/// with the same casts. ints are unboxed as int, the kessan and multiply fields as double, and
	/// the names as string. Adding, removing or reordering one side alone shifts every later value.
	/// </summary>
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{ 
		if (stream.isWriting)
		{
			// Per index the order is p1c, p2c, p1cn, p2cn, p1cs, p2cs.
			for (int i = 0; i < p1c.Length; i++) {
				stream.SendNext(this.p1c[i]);
				stream.SendNext(this.p2c[i]); 
				stream.SendNext(this.p1cn[i]);
				stream.SendNext(this.p2cn[i]);
				stream.SendNext(this.p1cs[i]);
				stream.SendNext(this.p2cs[i]);
			}
			// carduse is indexed by Icard.Length, so both tables must stay the same length.
			for (int i = 0; i < Icard.Length; i++){
				stream.SendNext(this.Icard[i]);
				stream.SendNext(this.carduse[i]);
			}
			stream.SendNext(this.R);
			stream.SendNext(this.TURN);
			stream.SendNext(this.SEASON);
			stream.SendNext(this.now_turn);
			stream.SendNext(this.turn_count);
			stream.SendNext(this.season_turn);
			stream.SendNext(this.SUIT);
			stream.SendNext(this.STOCK_MODE);
			stream.SendNext(this.drawcard1);
			stream.SendNext(this.drawcard2);
			stream.SendNext(this.dcn);
			stream.SendNext(this.dcs);
			stream.SendNext(this.randomflag);
			stream.SendNext(this.Invent_s);
			stream.SendNext(this.Invent_h);
			stream.SendNext(this.Invent_d);
			stream.SendNext(this.Invent_c);
			stream.SendNext(this.P1_s_stock);
			stream.SendNext(this.P1_h_stock);
			stream.SendNext(this.P1_d_stock);
			stream.SendNext(this.P1_c_stock);
			stream.SendNext(this.P2_s_stock);
			stream.SendNext(this.P2_h_stock);
			stream.SendNext(this.P2_d_stock);
			stream.SendNext(this.P2_c_stock);
			stream.SendNext(this.inventment_s);
			stream.SendNext(this.inventment_h);
			stream.SendNext(this.inventment_d);
			stream.SendNext(this.inventment_c);
			stream.SendNext(this.trade_maisu);
			stream.SendNext(this.Level_s);
            stream.SendNext(this.Level_h);
            stream.SendNext(this.Level_d);
            stream.SendNext(this.Level_c);
			stream.SendNext(this.kessan1_s);
			stream.SendNext(this.kessan1_h);
			stream.SendNext(this.kessan1_d);
			stream.SendNext(this.kessan1_c);
			stream.SendNext(this.kessan2_s);
			stream.SendNext(this.kessan2_h);
			stream.SendNext(this.kessan2_d);
			stream.SendNext(this.kessan2_c);
			stream.SendNext(this.advancemode);
			stream.SendNext(this.salemode);
			stream.SendNext(this.surgemode);
			stream.SendNext(this.suspensionmode1);
			stream.SendNext(this.suspensionmode2);
			stream.SendNext(this.oversupplymode1);
			stream.SendNext(this.oversupplymode2);
			stream.SendNext(this.oversupply_end);
			stream.SendNext(this.banmode1);
			stream.SendNext(this.banmode2);
			stream.SendNext(this.doublemode1);
			stream.SendNext(this.doublemode2);
			stream.SendNext(this.oscount1);
			stream.SendNext(this.oscount2);
			stream.SendNext(this.investmaisu_P1);
			stream.SendNext(this.investmaisu_P2);
			// The local-only fields are not sent: the starting prices, swap and kioku values,
			// inroom, MASTER, GUEST, clickoff and time.
			stream.SendNext(this.P1_assets);
			stream.SendNext(this.P2_assets);
			stream.SendNext(this.P1_cash);
			stream.SendNext(this.P2_cash);
			stream.SendNext(this.s_stock_value);
			stream.SendNext(this.h_stock_value);
			stream.SendNext(this.d_stock_value);
			stream.SendNext(this.c_stock_value);
			stream.SendNext(this.s_multiply);
			stream.SendNext(this.h_multiply);
			stream.SendNext(this.d_multiply);
			stream.SendNext(this.c_multiply);
			stream.SendNext(this.nowIcard);
			stream.SendNext(this.playername1);
			stream.SendNext(this.playername2);
			stream.SendNext(this.goal);
		}
		else
		{
			// The reads mirror the write order above exactly. A mismatch either throws an
			// InvalidCastException or quietly loads a value into the wrong field.
			for (int i = 0; i < p1c.Length; i++) {
				this.p1c[i] = (int)stream.ReceiveNext();
				this.p2c[i] = (int)stream.ReceiveNext();
				this.p1cn[i] = (int)stream.ReceiveNext();
				this.p2cn[i] = (int)stream.ReceiveNext();
				this.p1cs[i] = (int)stream.ReceiveNext();
				this.p2cs[i] = (int)stream.ReceiveNext();
			}
			for (int i = 0; i < Icard.Length; i++){
				this.Icard[i] = (int)stream.ReceiveNext();
				this.carduse[i] = (int)stream.ReceiveNext();
			}
			this.R = (int)stream.ReceiveNext();
			this.TURN = (int)stream.ReceiveNext();
			this.SEASON = (int)stream.ReceiveNext();
			this.now_turn = (int)stream.ReceiveNext();
			this.turn_count = (int)stream.ReceiveNext();
			this.season_turn = (int)stream.ReceiveNext();
			this.SUIT = (int)stream.ReceiveNext();
			this.STOCK_MODE = (int)stream.ReceiveNext();
			this.drawcard1 = (int)stream.ReceiveNext();
			this.drawcard2 = (int)stream.ReceiveNext();
			this.dcn = (int)stream.ReceiveNext();
			this.dcs = (int)stream.ReceiveNext();
			this.randomflag = (int)stream.ReceiveNext();
			this.Invent_s = (int)stream.ReceiveNext();
			this.Invent_h = (int)stream.ReceiveNext();
			this.Invent_d = (int)stream.ReceiveNext();
			this.Invent_c = (int)stream.ReceiveNext();
			this.P1_s_stock = (int)stream.ReceiveNext();
			this.P1_h_stock = (int)stream.ReceiveNext();
			this.P1_d_stock = (int)stream.ReceiveNext();
			this.P1_c_stock = (int)stream.ReceiveNext();
			this.P2_s_stock = (int)stream.ReceiveNext();
			this.P2_h_stock = (int)stream.ReceiveNext();
			this.P2_d_stock = (int)stream.ReceiveNext();
			this.P2_c_stock = (int)stream.ReceiveNext();
			this.inventment_s = (int)stream.ReceiveNext();
			this.inventment_h = (int)stream.ReceiveNext();
			this.inventment_d = (int)stream.ReceiveNext();
			this.inventment_c = (int)stream.ReceiveNext();
			this.trade_maisu = (int)stream.ReceiveNext();
			this.Level_s = (int)stream.ReceiveNext();
            this.Level_h = (int)stream.ReceiveNext();
            this.Level_d = (int)stream.ReceiveNext();
            this.Level_c = (int)stream.ReceiveNext();
			this.kessan1_s = (double)stream.ReceiveNext();
			this.kessan1_h = (double)stream.ReceiveNext();
			this.kessan1_d = (double)stream.ReceiveNext();
			this.kessan1_c = (double)stream.ReceiveNext();
			this.kessan2_s = (double)stream.ReceiveNext();
			this.kessan2_h = (double)stream.ReceiveNext();
			this.kessan2_d = (double)stream.ReceiveNext();
			this.kessan2_c = (double)stream.ReceiveNext();
			this.advancemode = (int)stream.ReceiveNext();
			this.salemode = (int)stream.ReceiveNext();
			this.surgemode = (int)stream.ReceiveNext();
			this.suspensionmode1 = (int)stream.ReceiveNext();
			this.suspensionmode2 = (int)stream.ReceiveNext();
			this.oversupplymode1 = (int)stream.ReceiveNext();
			this.oversupplymode2 = (int)stream.ReceiveNext();
			this.oversupply_end = (int)stream.ReceiveNext();
			this.banmode1 = (int)stream.ReceiveNext();
			this.banmode2 = (int)stream.ReceiveNext();
			this.doublemode1 = (int)stream.ReceiveNext();
			this.doublemode2 = (int)stream.ReceiveNext();
			this.oscount1 = (int)stream.ReceiveNext();
			this.oscount2 = (int)stream.ReceiveNext();
			this.investmaisu_P1 = (int)stream.ReceiveNext();
			this.investmaisu_P2 = (int)stream.ReceiveNext();
			this.P1_assets = (int)stream.ReceiveNext();
			this.P2_assets = (int)stream.ReceiveNext();
			this.P1_cash = (int)stream.ReceiveNext();
			this.P2_cash = (int)stream.ReceiveNext();
			this.s_stock_value = (int)stream.ReceiveNext();
			this.h_stock_value = (int)stream.ReceiveNext();
			this.d_stock_value = (int)stream.ReceiveNext();
			this.c_stock_value = (int)stream.ReceiveNext();
			this.s_multiply = (double)stream.ReceiveNext();
			this.h_multiply = (double)stream.ReceiveNext();
			this.d_multiply = (double)stream.ReceiveNext();
            this.c_multiply = (double)stream.ReceiveNext();
			this.nowIcard = (int)stream.ReceiveNext();
			this.playername1 = (string)stream.ReceiveNext();
			this.playername2 = (string)stream.ReceiveNext();
			this.goal = (int)stream.ReceiveNext();
		}
	}



	/// <summary>
	/// Resets one client's board: clears the draw markers, hides the turn frames, arrows and suit
	/// selectors, rescales prices, and refills the card tables and hand slots.
	/// </summary>
	void syokikaPV ()
		{
			R = -1;
			drawcard1 = -1;
			drawcard2 = -1;

			// SetActiveRecursively(false) also deactivates every child of each object.
			Waku1_Turn.SetActiveRecursively (false);
			Waku2_Turn.SetActiveRecursively (false);
			yazirushi1_Turn.SetActiveRecursively (false);
			yazirushi2_Turn.SetActiveRecursively (false);

			suitselect_s.SetActiveRecursively (false);
			suitselect_h.SetActiveRecursively (false);
			suitselect_d.SetActiveRecursively (false);
			suitselect_c.SetActiveRecursively (false);

			_suit_s_b.SetActiveRecursively (false);
			_suit_h_b.SetActiveRecursively (false);
			_suit_d_b.SetActiveRecursively (false);
			_suit_c_b.SetActiveRecursively (false);

			// Repeated calls compound: with s_multiply at 1.5, a price of 40 becomes 60, and a
			// second call makes it 90. The truncating int cast drops fractions on every call.
			double scaled = s_stock_value * s_multiply;
			s_stock_value = (int)scaled;
			scaled = h_stock_value * h_multiply;
			h_stock_value = (int)scaled;
			scaled = d_stock_value * d_multiply;
			d_stock_value = (int)scaled;
			scaled = c_stock_value * c_multiply;
			c_stock_value = (int)scaled;

			// Restores identity order for Icard and marks all 52 cards as unused.
			for (int i = 0; i < Icard.Length; i++)
			{
				Icard[i] = i;
				carduse[i] = 0;				
			}
			// -1 is the empty marker for every hand slot, in both players' arrays.
			for (int i = 0; i < p1c.Length; i++) {
				p1c [i] = -1;
				p2c [i] = -1;
				p1cn [i] = -1;
				p2cn [i] = -1;
				p1cs [i] = -1;
				p2cs [i] = -1;
			}


		}

}
