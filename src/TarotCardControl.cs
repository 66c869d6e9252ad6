/*
 * Runs the tarot-card side of a two-player card game that is kept in step between clients through
 * Photon. When a room is joined it puts both player names into CardControl, and on every serialize
 * tick it streams both shuffled tarot decks, both hands and a set of mode values to the other
 * client. tcsyokika clears both hands, destroys the hand card objects and shuffles the static
 * decks into per-game order. tarotcarddrow_first then deals two cards to each player, and
 * tarotcarddrow reads one more card for the player whose turn it is. Cards are shown and hidden by
 * moving their objects between fixed slot positions and the parking position ptcposi.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class TarotCardControl : Photon.MonoBehaviour
{
    PhotonView tc_photonView;

    /// <summary>
    /// Filled in Start: cardcontrol from cardset, rm from chat, and np and cpu2 from this same
    /// object.
    /// </summary>
    private CardControl cardcontrol;
    private NaturalPhenomenon np;
    private RandomMatchmaker rm;
    private CPU2 cpu2;
    /// <summary>
    /// Spawned card objects for each player's four tarot hand slots. A slot with no spawned object
    /// is null, and every placement routine checks for that before moving it.
    /// </summary>
    public GameObject cardset, chat,
        p1tc1, p1tc2, p1tc3, p1tc4, p2tc1, p2tc2, p2tc3, p2tc4;
    /// <summary>
    /// Object that shows the last drawn tarot card. tarotcarddrow destroys it and spawns a new one
    /// on each draw.
    /// </summary>
    public GameObject dtc;
    /// <summary>
    /// Menu panels moved to menuposi2 after a draw. The _MAX panel is used instead when the drawing
    /// player's hand is already full.
    /// </summary>
    public GameObject tarotdrowturn,tarotdrowturn_MAX;
    public GameObject tarotcarduse;
    public GameObject taroteffect;
    public GameObject target_select,card_effect;

    //他プレイヤーとの共有する変数
    public int[] p1tc = new int[4];
    public int[] p2tc = new int[4];
    /// <summary>
    /// Per-game draw order that deck_shuffle builds from the static decks. It is streamed to the
    /// other client so both sides read the same order.
    /// </summary>
    private int[] p1tc_game = new int[20];
    private int[] p2tc_game = new int[20];

    /// <summary>
    /// Source decks of 20 card ids per player, shared by all instances because they are static.
    /// deck_shuffle uses 0 to mark an entry as taken, so every entry must be nonzero or its retry
    /// loop never ends.
    /// </summary>
    public static int[] p1tc_deck = new int[20];
    public static int[] p2tc_deck = new int[20];

    public int salary_cost,reuse_cost,
        sword_cost,cup_cost,coin_cost,wand_cost,
        dedication_cost;
    /// <summary>
    /// Index in p1tc_game or p2tc_game of the last card read for each player. It is 1 after the
    /// opening deal and grows by one on each draw.
    /// </summary>
    private int p1nowtarot, p2nowtarot;
    /// <summary>
    /// Id of the card from the latest draw, or -1 before any draw.
    /// </summary>
    public int drowtcard = -1;
    /// <summary>
    /// These values are streamed each tick in OnPhotonSerializeView, so on the receiving side they
    /// always follow the sending client.
    /// </summary>
    public int selecttc, cardtarget,exchangemode,importmode,swapmode,sevenmode;
    /// <summary>
    /// Toggled by card_change. For the player whose turn it is, 1 means the tarot cards are in
    /// their slots and the trump cards are parked, and 0 means the reverse.
    /// </summary>
    private int heart_count, trumportarot=0;
    private UnityEngine.UI.Text TCtext, TCeffect;
    /// <summary>
    /// OnCompleteHandler sets this back to false when a tween ends. It is streamed too, so the
    /// other client also sees that a card is moving.
    /// </summary>
    public bool iTweenMoving;
    private bool REACHECK;
    private int mhs;
    private float time;
    public bool clickoff;

    //配置するポジション
    Vector3 p1c1posi = new Vector3(-6.95f, -7.65f, 0);
    Vector3 p1c2posi = new Vector3(-5.4f, -7.65f, 0);
    Vector3 p1c3posi = new Vector3(-3.85f, -7.65f, 0);
    Vector3 p1c4posi = new Vector3(-6.95f, -10.4f, 0);
    Vector3 p1c5posi = new Vector3(-5.4f, -10.4f, 0);
    /// <summary>
    /// The p1tc and p2tc slot positions have the same values, so both players' tarot cards share
    /// the same four slots. Which set is visible depends on whose turn it is.
    /// </summary>
    Vector3 p1tc1posi = new Vector3(-2.35f, -2.75f, 0);
    Vector3 p1tc2posi = new Vector3(0.8f, -2.75f, 0);
    Vector3 p1tc3posi = new Vector3(3.95f, -2.75f, 0);
    Vector3 p1tc4posi = new Vector3(7.1f, -2.75f, 0);
    Vector3 p2tc1posi = new Vector3(-2.35f, -2.75f, 0);
    Vector3 p2tc2posi = new Vector3(0.8f, -2.75f, 0);
    Vector3 p2tc3posi = new Vector3(3.95f, -2.75f, 0);
    Vector3 p2tc4posi = new Vector3(7.1f, -2.75f, 0);
    /// <summary>
    /// Parking position, well above every slot, for cards that should not be shown. card_change
    /// compares positions with it exactly to tell whether a card is currently parked.
    /// </summary>
    Vector3 ptcposi = new Vector3(-0.21f, 12.2f, 0);
    /// <summary>
    /// Positions used for the menu panels that appear after a draw.
    /// </summary>
    Vector3 menuposi = new Vector3(2.33f, 0.17f, 0);
    Vector3 menuposi2 = new Vector3(0, 3.07f, 0);
    Vector3 menuposi3 = new Vector3(0, 0, 0);
    Vector3 menuposi4 = new Vector3(0, 2.13f, 0);
    Vector3 menuposi5 = new Vector3(0, 0.21f, 0);
    /// <summary>
    /// Position where the drawn tarot card is spawned.
    /// </summary>
    Vector3 dtcposi = new Vector3(2.64f, 3.05f, 0);

    /// <summary>
    /// Zero rotation passed to Instantiate for the drawn card.
    /// </summary>
    Quaternion q = Quaternion.Euler(0, 0, 0);

    /// <summary>
    /// Ids for the eight tarot hand slots: 1 to 4 for player 1 and 5 to 8 for player 2.
    /// </summary>
    public int P1TC1 = 1, P1TC2 = 2, P1TC3 = 3, P1TC4 = 4, P2TC1 = 5, P2TC2 = 6, P2TC3 = 7, P2TC4 = 8;

    //タロットカードの名前
    public int SALARY = 1, EXCHANGE = 2, SWAPHAND = 3, SEVEN = 4, IMPORT = 5, REALIZATION = 6,
        RENEWAL = 7, REUSE = 8, SWORD = 9, CUP = 10, COIN = 11, WAND = 12, OVERSUPPLY = 13,
        SELECTION = 14, DEDICATION = 15, RETURN1 = 16, RETENTION = 17, ADVANCE = 18, SALE = 19,
        SURGE = 20, SUSPENSION = 21, BAN = 22, BALANCE = 23, MERCY = 24, CALM = 25, PLUNDER = 26,
        DOUBLE = 27, SEIZURE = 28, HARVEST = 29;

    //タロットカードのコスト(n)
    public int exchange_cost = 20, swaphand_cost = 30, seven_cost = 10, import_cost = 40, realization_cost = 50,
        renewal_cost = 50, oversupply_cost = 50, selection_cost = 30, return1_cost = 10, retention_cost = 10,
        advance_cost = 10, sale_cost = 50, surge_cost = 50, suspension_cost = 50, ban_cost = 40, balance_cost = 50,
        mercy_cost = 20, calm_cost = 20, plunder_cost = 20, double_cost = 30, seizure_cost = 20, harvest_cost = 10;

    //ストック最高値(n)
    public int sword_stockcost = 1, cup_stockcost = 1, coin_stockcost = 1, wand_stockcost = 1,
        selection_stockcost = 1, dedication_stockcost = 2, return1_stockcost = 2, retention_stockcost = 2,
        plunder_stockcost = 1, double_stockcost = 2, seizure_stockcost = 2, harvest_stockcost = 2;

    // Use this for initialization
    void Start()
    {
        // Sound effects load only when the "SE" preference is 0. PlayerPrefs.GetInt returns 0 for
        // a key that was never saved, so they also load on a first run.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.LoadSe("attack", "se_attack");
            Sound.LoadSe("balance", "se_balance");
            Sound.LoadSe("cheer", "se_cheer");
            Sound.LoadSe("close", "se_close");
            Sound.LoadSe("cure", "se_cure");
            Sound.LoadSe("drow", "se_drow");
            Sound.LoadSe("kane", "se_kane");
            Sound.LoadSe("syutyu", "se_syutyu");
            Sound.LoadSe("fan", "se_fan");
            Sound.LoadSe("inve", "se_inve");
            Sound.LoadSe("card", "se_card");
            Sound.LoadSe("konyu", "se_konyu");
        }
        // The RPCs below use cardcontrol without checking for null, so this lookup in Start must
        // run before any of them.
        cardcontrol = cardset.GetComponent<CardControl>();
        np = GetComponent<NaturalPhenomenon>();
        rm = chat.GetComponent<RandomMatchmaker>();
        cpu2 = GetComponent<CPU2>();
    }

    /// <summary>
    /// Photon callback. Battle modes 2 to 6, or mode 7 with story 0 to 4, are paired modes where
    /// player 2's name is a fixed literal. Player 1 gets the saved "playername", or a literal
    /// default when that pref is empty. Every other mode is treated as online, and the Photon
    /// master or non-master role picks which name slot this client fills.
    /// </summary>
    void OnJoinedRoom()
    {
        string defaultname = string.Empty;

        // Mode 7 is matched through the story preference. For example, mode 7 with story 1 fails
        // this test and takes the next branch, just as mode 3 would.
        if (BattleSelect.BATTLEMODE == 2 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 0))
        {
            if(PlayerPrefs.GetString("playername")==defaultname)
            {
                cardcontrol.playername1 = "ボビー";
            }
            else
            {
                cardcontrol.playername1 = PlayerPrefs.GetString("playername");
            }
            cardcontrol.playername2 = "リズ";
        }
        else if (BattleSelect.BATTLEMODE == 3 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 1))
        {
            if (PlayerPrefs.GetString("playername") == defaultname)
            {
                cardcontrol.playername1 = "ボビー";
            }
            else
            {
                cardcontrol.playername1 = PlayerPrefs.GetString("playername");
            }
            cardcontrol.playername2 = "キャロル";
        }
        else if (BattleSelect.BATTLEMODE == 4 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 2))
        {
            // Unlike the other paired branches, the empty-name default here is the literal
            // Player1.
            if (PlayerPrefs.GetString("playername") == defaultname)
            {
                cardcontrol.playername1 = "Player1";
            }
            else
            {
                cardcontrol.playername1 = PlayerPrefs.GetString("playername");
            }
            cardcontrol.playername2 = "ジョン";
        }
        else if (BattleSelect.BATTLEMODE == 5 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 3))
        {
            if (PlayerPrefs.GetString("playername") == defaultname)
            {
                cardcontrol.playername1 = "ボビー";
            }
            else
            {
                cardcontrol.playername1 = PlayerPrefs.GetString("playername");
            }
            cardcontrol.playername2 = "ウィリー";
        }
        else if (BattleSelect.BATTLEMODE == 6 || (BattleSelect.BATTLEMODE == 7 && PlayerPrefs.GetInt("story") == 4))
        {
            if (PlayerPrefs.GetString("playername") == defaultname)
            {
                cardcontrol.playername1 = "ボビー";
            }
            else
            {
                cardcontrol.playername1 = PlayerPrefs.GetString("playername");
            }
            cardcontrol.playername2 = "ピーター";
        }
        else if (PhotonNetwork.isMasterClient)
        {
            if (PlayerPrefs.GetString("playername") == defaultname)
            {
                cardcontrol.playername1 = PhotonNetwork.playerName;
            }
            else
            {
                PhotonNetwork.playerName = PlayerPrefs.GetString("playername");
                cardcontrol.playername1 = PlayerPrefs.GetString("playername");
            }
        }
        else
        {
            if (PlayerPrefs.GetString("playername") == defaultname)
            {
                cardcontrol.playername2 = PhotonNetwork.playerName;
            }
            else
            {
                PhotonNetwork.playerName = PlayerPrefs.GetString("playername");
                cardcontrol.playername2 = PlayerPrefs.GetString("playername");
            }

            // The non-master client sends its own name to the other clients, whose sendname
            // handler stores it as playername2.
            photonView.RPC("sendname", PhotonTargets.Others, cardcontrol.playername2);
        }
    }
    [PunRPC]
    void sendname(string playername)
    {
        cardcontrol.playername2 = playername;
    }
    void OnPhotonPlayerConnected(PhotonPlayer player)
    {
        if (PhotonNetwork.isMasterClient)
        {
        }
    }
    /// <summary>
    /// Reader and writer must stay in exactly the same order. That order is the 20 deck entries
    /// interleaved player 1 then player 2 (40 values), then the 4 hand slots interleaved (8
    /// values), then 12 single values, for 60 in all. A field added on one side but not the other
    /// shifts every later value.
    /// </summary>
    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if (stream.isWriting)
        {
            //デッキ送信
            for (int i = 0; i < p1tc_game.Length; i++)
            {
                // Player 1 and player 2 entries alternate per index, so a value sent from
                // p1tc_game[5] is read back as the eleventh value.
                stream.SendNext(p1tc_game[i]);
                stream.SendNext(p2tc_game[i]);
            }
            for (int i = 0; i < p1tc.Length; i++)
            {
                stream.SendNext(p1tc[i]);
                stream.SendNext(p2tc[i]);
            }
            stream.SendNext(p1nowtarot);
            stream.SendNext(p2nowtarot);
            stream.SendNext(drowtcard);
            stream.SendNext(selecttc);
            stream.SendNext(cardtarget);
            stream.SendNext(exchangemode);
            stream.SendNext(importmode);
            stream.SendNext(swapmode);
            stream.SendNext(sevenmode);
            stream.SendNext(heart_count);
            stream.SendNext(mhs);
            stream.SendNext(iTweenMoving);
        }            
        else
        {
            //デッキ受信
            for (int i = 0; i < p1tc_game.Length; i++)
            {
                // Each cast must match the type that was sent. Every value here is an int except
                // iTweenMoving, which is sent as a bool and read back last.
                this.p1tc_game[i] = (int)stream.ReceiveNext();
                this.p2tc_game[i] = (int)stream.ReceiveNext();
            }
            for (int i = 0; i < p1tc.Length; i++)
            {
                this.p1tc[i] = (int)stream.ReceiveNext();
                this.p2tc[i] = (int)stream.ReceiveNext();
            }
            this.p1nowtarot = (int)stream.ReceiveNext();
            this.p2nowtarot = (int)stream.ReceiveNext();
            this.drowtcard = (int)stream.ReceiveNext();
            this.selecttc = (int)stream.ReceiveNext();
            this.cardtarget = (int)stream.ReceiveNext();
            this.exchangemode = (int)stream.ReceiveNext();
            this.importmode = (int)stream.ReceiveNext();
            this.swapmode = (int)stream.ReceiveNext();
            this.sevenmode = (int)stream.ReceiveNext();
            this.heart_count = (int)stream.ReceiveNext();
            this.mhs = (int)stream.ReceiveNext();
            this.iTweenMoving = (bool)stream.ReceiveNext();
        }
    }
    //シンクロ用
    //------------------------------------------------------------------------------------------------------
    //iTweenのタイミングでカードを動かさないようにする
    [PunRPC]
    public void OnCompleteHandler()
    {
        // Runs when a tween ends. Clearing the flag lets card moves that wait on it go ahead.
        iTweenMoving = false;
    }
    //トランプカードとタロットカードのターン表示
    [PunRPC]
    public void turn_change_with_trumpcard()
    {
        // If the dummy card sits on any trump slot it is parked first. Then the active player's
        // tarot and trump cards go to their slots, and all of the other player's cards go to
        // ptcposi.
        if (cardcontrol.dummy.transform.localPosition == p1c1posi || cardcontrol.dummy.transform.localPosition == p1c2posi
            || cardcontrol.dummy.transform.localPosition == p1c3posi || cardcontrol.dummy.transform.localPosition == p1c4posi
            || cardcontrol.dummy.transform.localPosition == p1c5posi)
        {
            cardcontrol.dummy.transform.localPosition = ptcposi;
        }
        if (cardcontrol.TURN == cardcontrol.PLAYER1)
        {
            if (p1tc1 != null)
            {
                p1tc1.transform.localPosition = p1tc1posi;
            }
            if (p1tc2 != null)
            {
                p1tc2.transform.localPosition = p1tc2posi;
            }
            if (p1tc3 != null)
            {
                p1tc3.transform.localPosition = p1tc3posi;
            }
            if (p1tc4 != null)
            {
                p1tc4.transform.localPosition = p1tc4posi;
            }
            if (p2tc1 != null)
            {
                p2tc1.transform.localPosition = ptcposi;
            }
            if (p2tc2 != null)
            {
                p2tc2.transform.localPosition = ptcposi;
            }
            if (p2tc3 != null)
            {
                p2tc3.transform.localPosition = ptcposi;
            }
            if (p2tc4 != null)
            {
                p2tc4.transform.localPosition = ptcposi;
            }

            // Trump card objects are only moved when they exist. Null entries are skipped, so a
            // partly spawned hand is still laid out.
            if (cardcontrol.p1c1 != null)
            {
                cardcontrol.p1c1.transform.localPosition = p1c1posi;
            }
            if (cardcontrol.p1c2 != null)
            {
                cardcontrol.p1c2.transform.localPosition = p1c2posi;
            }
            if (cardcontrol.p1c3 != null)
            {
                cardcontrol.p1c3.transform.localPosition = p1c3posi;
            }
            if (cardcontrol.p1c4 != null)
            {
                cardcontrol.p1c4.transform.localPosition = p1c4posi;
            }
            if (cardcontrol.p1c5 != null)
            {
                cardcontrol.p1c5.transform.localPosition = p1c5posi;
            }
            if (cardcontrol.p2c1 != null)
            {
                cardcontrol.p2c1.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c2 != null)
            {
                cardcontrol.p2c2.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c3 != null)
            {
                cardcontrol.p2c3.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c4 != null)
            {
                cardcontrol.p2c4.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c5 != null)
            {
                cardcontrol.p2c5.transform.localPosition = ptcposi;
            }
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2)
        {
            // Player 2's turn mirrors player 1's.
            if (p2tc1 != null)
            {
                p2tc1.transform.localPosition = p2tc1posi;
            }
            if (p2tc2 != null)
            {
                p2tc2.transform.localPosition = p2tc2posi;
            }
            if (p2tc3 != null)
            {
                p2tc3.transform.localPosition = p2tc3posi;
            }
            if (p2tc4 != null)
            {
                p2tc4.transform.localPosition = p2tc4posi;
            }
            if (p1tc1 != null)
            {
                p1tc1.transform.localPosition = ptcposi;
            }
            if (p1tc2 != null)
            {
                p1tc2.transform.localPosition = ptcposi;
            }
            if (p1tc3 != null)
            {
                p1tc3.transform.localPosition = ptcposi;
            }
            if (p1tc4 != null)
            {
                p1tc4.transform.localPosition = ptcposi;
            }
            // Player 2's trump cards reuse the p1c slot positions, because the bottom trump slots
            // always belong to whoever's turn it is.
            if (cardcontrol.p2c1 != null)
            {
                cardcontrol.p2c1.transform.localPosition = p1c1posi;
            }
            if (cardcontrol.p2c2 != null)
            {
                cardcontrol.p2c2.transform.localPosition = p1c2posi;
            }
            if (cardcontrol.p2c3 != null)
            {
                cardcontrol.p2c3.transform.localPosition = p1c3posi;
            }
            if (cardcontrol.p2c4 != null)
            {
                cardcontrol.p2c4.transform.localPosition = p1c4posi;
            }
            if (cardcontrol.p2c5 != null)
            {
                cardcontrol.p2c5.transform.localPosition = p1c5posi;
            }
            if (cardcontrol.p1c1 != null)
            {
                cardcontrol.p1c1.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p1c2 != null)
            {
                cardcontrol.p1c2.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p1c3 != null)
            {
                cardcontrol.p1c3.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p1c4 != null)
            {
                cardcontrol.p1c4.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p1c5 != null)
            {
                cardcontrol.p1c5.transform.localPosition = ptcposi;
            }
        }
    }
    //ターン交代時の処理
    void card_change()
    {
        // Swaps the active player's view between tarot and trump cards. A card moves only if it
        // sits at the exact position that branch expects, so a card elsewhere, such as one
        // mid-tween, is left where it is. Each branch handles only the active player, and only one
        // branch runs per call because trumportarot is checked before it is flipped.
        if (cardcontrol.TURN == cardcontrol.PLAYER1 && trumportarot == 0)
        {
            if (p1tc1 != null && p1tc1.transform.localPosition == ptcposi)
            {
                p1tc1.transform.localPosition = p1tc1posi;
            }
            if (p1tc2 != null && p1tc2.transform.localPosition == ptcposi)
            {
                p1tc2.transform.localPosition = p1tc2posi;
            }
            if (p1tc3 != null && p1tc3.transform.localPosition == ptcposi)
            {
                p1tc3.transform.localPosition = p1tc3posi;
            }
            if (p1tc4 != null && p1tc4.transform.localPosition == ptcposi)
            {
                p1tc4.transform.localPosition = p1tc4posi;
            }

            // A trump slot whose p1c entry is -1 is empty and is skipped. Its object is only used
            // when the entry is not -1.
            if (cardcontrol.p1c[0] != -1 && cardcontrol.p1c1.transform.localPosition == p1c1posi)
            {
                cardcontrol.p1c1.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p1c[1] != -1 && cardcontrol.p1c2.transform.localPosition == p1c2posi)
            {
                cardcontrol.p1c2.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p1c[2] != -1 && cardcontrol.p1c3.transform.localPosition == p1c3posi)
            {
                cardcontrol.p1c3.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p1c[3] != -1 && cardcontrol.p1c4.transform.localPosition == p1c4posi)
            {
                cardcontrol.p1c4.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p1c[4] != -1 && cardcontrol.p1c5.transform.localPosition == p1c5posi)
            {
                cardcontrol.p1c5.transform.localPosition = ptcposi;
            }
            //ターンチェンジ
            trumportarot = 1;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER1 && trumportarot == 1)
        {
            // This branch undoes the one above: tarot cards in their slots are parked, and parked
            // trump cards go back to their slots.
            if (p1tc1 != null && p1tc1.transform.localPosition == p1tc1posi)
            {
                p1tc1.transform.localPosition = ptcposi;
            }
            if (p1tc2 != null && p1tc2.transform.localPosition == p1tc2posi)
            {
                p1tc2.transform.localPosition = ptcposi;
            }
            if (p1tc3 != null && p1tc3.transform.localPosition == p1tc3posi)
            {
                p1tc3.transform.localPosition = ptcposi;
            }
            if (p1tc4 != null && p1tc4.transform.localPosition == p1tc4posi)
            {
                p1tc4.transform.localPosition = ptcposi;
            }

            if (cardcontrol.p1c[0] != -1 && cardcontrol.p1c1.transform.localPosition == ptcposi)
            {
                cardcontrol.p1c1.transform.localPosition = p1c1posi;
            }
            if (cardcontrol.p1c[1] != -1 && cardcontrol.p1c2.transform.localPosition == ptcposi)
            {
                cardcontrol.p1c2.transform.localPosition = p1c2posi;
            }
            if (cardcontrol.p1c[2] != -1 && cardcontrol.p1c3.transform.localPosition == ptcposi)
            {
                cardcontrol.p1c3.transform.localPosition = p1c3posi;
            }
            if (cardcontrol.p1c[3] != -1 && cardcontrol.p1c4.transform.localPosition == ptcposi)
            {
                cardcontrol.p1c4.transform.localPosition = p1c4posi;
            }
            if (cardcontrol.p1c[4] != -1 && cardcontrol.p1c5.transform.localPosition == ptcposi)
            {
                cardcontrol.p1c5.transform.localPosition = p1c5posi;
            }
            //ターンチェンジ
            trumportarot = 0;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && trumportarot == 0)
        {
            // Player 2's tarot cards are placed at the p1tc positions, which hold the same values
            // as the p2tc positions.
            if (p2tc1 != null && p2tc1.transform.localPosition == ptcposi)
            {
                p2tc1.transform.localPosition = p1tc1posi;
            }
            if (p2tc2 != null && p2tc2.transform.localPosition == ptcposi)
            {
                p2tc2.transform.localPosition = p1tc2posi;
            }
            if (p2tc3 != null && p2tc3.transform.localPosition == ptcposi)
            {
                p2tc3.transform.localPosition = p1tc3posi;
            }
            if (p2tc4 != null && p2tc4.transform.localPosition == ptcposi)
            {
                p2tc4.transform.localPosition = p1tc4posi;
            }

            if (cardcontrol.p2c[0] != -1 && cardcontrol.p2c1.transform.localPosition == p1c1posi)
            {
                cardcontrol.p2c1.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c[1] != -1 && cardcontrol.p2c2.transform.localPosition == p1c2posi)
            {
                cardcontrol.p2c2.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c[2] != -1 && cardcontrol.p2c3.transform.localPosition == p1c3posi)
            {
                cardcontrol.p2c3.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c[3] != -1 && cardcontrol.p2c4.transform.localPosition == p1c4posi)
            {
                cardcontrol.p2c4.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c[4] != -1 && cardcontrol.p2c5.transform.localPosition == p1c5posi)
            {
                cardcontrol.p2c5.transform.localPosition = ptcposi;
            }
            //ターンチェンジ
            trumportarot = 1;
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && trumportarot == 1)
        {
            if (p2tc1 != null && p2tc1.transform.localPosition == p1tc1posi)
            {
                p2tc1.transform.localPosition = ptcposi;
            }
            if (p2tc2 != null && p2tc2.transform.localPosition == p1tc2posi)
            {
                p2tc2.transform.localPosition = ptcposi;
            }
            if (p2tc3 != null && p2tc3.transform.localPosition == p1tc3posi)
            {
                p2tc3.transform.localPosition = ptcposi;
            }
            if (p2tc4 != null && p2tc4.transform.localPosition == p1tc4posi)
            {
                p2tc4.transform.localPosition = ptcposi;
            }
            if (cardcontrol.p2c[0] != -1 && cardcontrol.p2c1.transform.localPosition == ptcposi)
            {
                cardcontrol.p2c1.transform.localPosition = p1c1posi;
            }
            if (cardcontrol.p2c[1] != -1 && cardcontrol.p2c2.transform.localPosition == ptcposi)
            {
                cardcontrol.p2c2.transform.localPosition = p1c2posi;
            }
            if (cardcontrol.p2c[2] != -1 && cardcontrol.p2c3.transform.localPosition == ptcposi)
            {
                cardcontrol.p2c3.transform.localPosition = p1c3posi;
            }
            if (cardcontrol.p2c[3] != -1 && cardcontrol.p2c4.transform.localPosition == ptcposi)
            {
                cardcontrol.p2c4.transform.localPosition = p1c4posi;
            }
            if (cardcontrol.p2c[4] != -1 && cardcontrol.p2c5.transform.localPosition == ptcposi)
            {
                cardcontrol.p2c5.transform.localPosition = p1c5posi;
            }
            //ターンチェンジ
            trumportarot = 0;
        }
    }
    //------------------------------------------------------------------------------------------------------
    [PunRPC]    //(内部データ変更・マッチング時処理)
    public void tcsyokika()
    {
        // Resets for a new match: both hands are set to empty (-1), any spawned hand objects are
        // destroyed, and a fresh draw order is built.
        for (int i = 0; i < this.p1tc.Length; i++)
        {
            p1tc[i] = -1;
            p2tc[i] = -1;
        }

        if (p1tc1 != null)
        {
            // DestroyImmediate removes the object at once. Unity's null check on the field is then
            // true straight away, which the later null checks rely on.
            GameObject.DestroyImmediate(p1tc1);
        }
        if (p1tc2 != null)
        {
            GameObject.DestroyImmediate(p1tc2);
        }
        if (p1tc3 != null)
        {
            GameObject.DestroyImmediate(p1tc3);
        }
        if (p1tc4 != null)
        {
            GameObject.DestroyImmediate(p1tc4);
        }

        if (p2tc1 != null)
        {
            GameObject.DestroyImmediate(p2tc1);
        }
        if (p2tc2 != null)
        {
            GameObject.DestroyImmediate(p2tc2);
        }
        if (p2tc3 != null)
        {
            GameObject.DestroyImmediate(p2tc3);
        }
        if (p2tc4 != null)
        {
            GameObject.DestroyImmediate(p2tc4);
        }
        // The shuffle runs last, so the new order comes from whatever the static decks hold at
        // this point.
        deck_shuffle();
    }

    //デッキシャッフル
    private void deck_shuffle()
    {
        // Works on copies because the shuffle zeroes entries as it takes them, and the static
        // decks must stay intact for the next match.
        int[] temp_p1 = new int[20], temp_p2 = new int[20];

        for (int i = 0; i < p1tc_deck.Length; i++)
        {
            temp_p1[i] = p1tc_deck[i];
            temp_p2[i] = p2tc_deck[i];
        }

        int value;

        for (int i = 0; i < temp_p1.Length; i++)
        {
            // Picks a random index and retries until it lands on an entry not yet taken. For
            // example, after 19 picks only one nonzero entry is left, so the last pick retries
            // about 20 times on average. Each source entry is used exactly once, so repeated ids
            // in a deck are kept.
            value = (int)(UnityEngine.Random.value * (temp_p1.Length));
            while (temp_p1[value] == 0)
            {
                value = (int)(UnityEngine.Random.value * (temp_p1.Length));
            }
            p1tc_game[i] = temp_p1[value];
            temp_p1[value] = 0;
        }
        for (int i = 0; i < temp_p2.Length; i++)
        {
            value = (int)(UnityEngine.Random.value * (temp_p2.Length));
            while (temp_p2[value] == 0)
            {
                value = (int)(UnityEngine.Random.value * (temp_p2.Length));
            }
            p2tc_game[i] = temp_p2[value];
            temp_p2[value] = 0;
        }
    }

    [PunRPC]
    public void tarotcarddrow_first()
    {
        for (int i = 0; i < 2; i++)
        {
            // The opening deal gives each player deck indices 0 and 1. Setting the read index to 1
            // makes the first later draw read index 2.
            p1tc[i] = p1tc_game[i];
            p2tc[i] = p2tc_game[i];
        }
        p1nowtarot = 1;
        p2nowtarot = 1;
    }

    //タロットカードのドロー(奇数ターン)
    [PunRPC]
    public void tarotcarddrow()
    {
        //nowtarotは最後に引いた番号なので進めてから読む
        if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1nowtarot < p1tc_game.Length - 1)
        {
            // The index is advanced before it is read. For example, a value of 1 becomes 2 and
            // index 2 is read. Because the test is index < 19, the last card drawn is index 19,
            // which allows 18 draws after the opening deal.
            p1nowtarot++;
            // The card only goes into drowtcard and is not put into p1tc or p2tc by this method.
            drowtcard = p1tc_game[p1nowtarot];
        }
        else if (cardcontrol.TURN == cardcontrol.PLAYER2 && p2nowtarot < p2tc_game.Length - 1)
        {
            p2nowtarot++;
            drowtcard = p2tc_game[p2nowtarot];
        }
        else
        {
            //山札切れ　ドローせずに使用メニューへ
            tarotcarduse.transform.localPosition = menuposi;
            // With the deck used up, the use menu is shown instead. The return skips spawning the
            // card, the hand-full check and the wait coroutine.
            return;
        }
        //プレハブ名(SALARY=1～HARVEST=29の順)
        string[] tcname = { "Salary", "Exchange", "Swaphand", "Seven", "Import", "Realization",
            "Renewal", "Reuse", "Sword", "Cup", "Coin", "Wand", "Oversupply",
            "Selection", "Dedication", "Return", "Retention", "Advance", "Sale",
            "Surge", "Suspension", "Ban", "Balance", "Mercy", "Calm", "Plunder",
            "Double", "Seizure", "Harvest" };
        //前のドローカードを消して表示
        if (dtc != null)
        {
            // The previous drawn card is destroyed before the new one is spawned, so only one is
            // ever shown.
            DestroyImmediate(dtc);
        }
        // The prefab is chosen by the name at index id minus 1, so id 1 loads "Salary" and id 29
        // loads "Harvest". Only ids 1 to 29 map to an entry.
        dtc = (GameObject)Instantiate(Resources.Load(tcname[drowtcard - 1]), dtcposi, q);
        //手札が4枚ならMAX表示
        if ((cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[3] != -1) ||
            (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[3] != -1))
        {
            // tcd_1 and tcd_2 are called directly here rather than through an RPC, so only this
            // client's menu moves.
            tcd_1();
        }
        else
        {
            tcd_2();
        }
        StartCoroutine(Wait_1time());
    }

    //タロットカードのドローの接続に関わる処理
    [PunRPC]
    void tcd_1()
    {
        // Shows the draw menu used when the hand is already full.
        tarotdrowturn_MAX.transform.localPosition = menuposi2;
    }
    [PunRPC]
    void tcd_2()
    {
        // Shows the normal draw menu.
        tarotdrowturn.transform.localPosition = menuposi2;
    }
}
