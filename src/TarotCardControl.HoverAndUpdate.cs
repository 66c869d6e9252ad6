/*
 * Drives the tarot-card hover preview and the placing of a drawn tarot card in a two-player
 * networked match. Update does its work only on the client whose turn it is. Each frame it
 * advances the click lock and, through an RPC, asks every client to recompute the hover panel. On
 * a left click it puts the drawn card into the first empty hand slot or, when the hand is full,
 * discards it. Shared state such as the p1tc and p2tc slot arrays and drowtcard is changed only
 * through PunRPC methods sent to all clients, so both clients apply the same changes. drowtcard is
 * -1 whenever no drawn card is waiting, and a slot value of -1 marks an empty slot.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TarotCardControl : Photon.MonoBehaviour
{
    /// <summary>
    /// Fills the card_effect panel with the name, cost and effect text of the card held in
    /// drowtcard, the card just drawn. Gethitcard sends it to all clients while the turn holder's
    /// cursor is over dtc, so it can run every frame. Each client reads its own drowtcard, which
    /// the tcdrow RPCs keep in step.
    /// </summary>
    [PunRPC]
    void Card_effect_displaydtc()
    {
        // The panel is moved into view before the branch chain runs. A drowtcard that matches no
        // constant, such as -1, still shows the panel, with whatever name, cost and text the
        // previous call left in it.
        card_effect.transform.localPosition = menuposi5;

        // Each branch finds the three Text objects again by absolute scene path and reuses
        // TCeffect as a scratch reference. The cost is written from the card's cost field, so a
        // salary_cost of 50 shows as "50".
        if (drowtcard == SALARY)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("サラリー");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", salary_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者は今までに献上したトランプ枚数×30Dを得る");
        }
        else if (drowtcard == EXCHANGE)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("エクスチェンジ");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", exchange_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("対象のトランプカードを1枚を捨て、その対象はトランプカードを1枚引く");
        }
        else if (drowtcard == SWAPHAND)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("スワップハンド");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", swaphand_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("自分と相手のトランプカードを1枚ずつ選択し交換する");
        }
        else if (drowtcard == SEVEN)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("セブン");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", seven_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者は｢7｣のカードを1枚引く.山札に残っていない場合ランダムに1枚引く");
        }
        else if (drowtcard == IMPORT)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("インポート");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", import_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者はトランプカードを2枚引く");
        }
        else if (drowtcard == REALIZATION)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("リアリゼーション");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", realization_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("対象のタロットカードを1枚選んで破壊し、その対象は200Dを得る");
        }
        else if (drowtcard == RENEWAL)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("リニューアル");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", renewal_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者はトランプカードを全て捨て、新たに3枚引く");
        }
        else if (drowtcard == REUSE)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("リユース");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", reuse_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("トランプの山札を初期化する");
        }
        else if (drowtcard == SWORD)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("ソード");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            // Here and in several branches below, the cost is a fixed string that pairs a number
            // with a suit symbol instead of reading a cost field. Changing such a card's cost
            // means editing this literal.
            TCeffect.text = string.Format("0+♠1");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者はスペードのカードを2枚引く.山札に残っていない場合ランダムに2枚引く");
        }
        else if (drowtcard == CUP)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("カップ");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("0+♥1");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者はハートのカードを2枚引く.山札に残っていない場合ランダムに2枚引く");
        }
        else if (drowtcard == COIN)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("コイン");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("0+♦1");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者はダイヤのカードを2枚引く.山札に残っていない場合ランダムに2枚引く");
        }
        else if (drowtcard == WAND)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("ワンド");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("0+♣1");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者はクラブのカードを2枚引く.山札に残っていない場合ランダムに2枚引く");
        }
        else if (drowtcard == OVERSUPPLY)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("オーバーサプライ");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", oversupply_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("対象は2ターンの間ドローを2枚行うが、捨てるときに150Dを失う");
        }
        else if (drowtcard == SELECTION)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("セレクション");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("30+♠1");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("対象はスペード以外のカードを全て捨てる");
        }
        else if (drowtcard == DEDICATION)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("デディケーション");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("0+♥2");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("対象のハートのカードを全て捨て、その対象は捨てた枚数×200Dを得る");
        }
        else if (drowtcard == RETURN1)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("リターン");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("10+♦2");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("対象はダイヤのカードを全て捨て、その対象は捨てた枚数×80Dを失う");
        }
        else if (drowtcard == RETENTION)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("リテンション");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("10+♣2");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("対象のクラブ以外のカードを全て捨て、その対象は捨てた枚数分カードを引く");
        }
        else if (drowtcard == ADVANCE)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("アドバンス");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", advance_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用した季節の間｢1｣の献上量が14になる");
        }
        else if (drowtcard == SALE)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("セール");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", sale_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用した季節の間印符の購入額と売却額が3/4になる");
        }
        else if (drowtcard == SURGE)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("サージ");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", surge_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用した季節の間印符の購入額と売却額が1.3倍になる");
        }
        else if (drowtcard == SUSPENSION)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("サスペンション");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", suspension_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("相手は次の行動時印符の売買ができなくなる");
        }
        else if (drowtcard == BAN)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("バン");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", ban_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("相手は次の行動時献上ができなくなる");
        }
        else if (drowtcard == BALANCE)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("バランス");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", balance_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("相手の所持印符が最も多いスートの符価を10%下げる");
        }
        else if (drowtcard == MERCY)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("マーシー");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", mercy_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("相手の最も所持印符の少ないスートの符価を10%上げる");
        }
        else if (drowtcard == CALM)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("カーム");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("{0}", calm_cost);
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("予報されている天災を取り消す");
        }
        else if (drowtcard == PLUNDER)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("プランダー");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("20+♠1");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("相手の現金の25%を奪う");
        }
        else if (drowtcard == DOUBLE)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("ダブル");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("30+♥2");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用した季節の間使用者の献上量が2倍になる");
        }
        else if (drowtcard == SEIZURE)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("シージャー");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("20+♦2");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("相手の最も多く持っている印符の30%を奪う");
        }
        else if (drowtcard == HARVEST)
        {
            TCeffect = GameObject.Find("/Card_effect/Image/name").GetComponent<Text>();
            TCeffect.text = string.Format("ハーベスト");
            TCeffect = GameObject.Find("/Card_effect/Image/cost").GetComponent<Text>();
            TCeffect.text = string.Format("10+♣2");
            TCeffect = GameObject.Find("/Card_effect/Image/text").GetComponent<Text>();
            TCeffect.text = string.Format("使用者はレベル3以上のスートの所持印符数×40Dを得る");
        }
    }
    /// <summary>
    /// Works out which tarot card, if any, the turn holder's cursor is over and has every client
    /// show its details, or hides the panel when the cursor is on none. Update sends this to all
    /// clients every frame, so it runs on both sides, but only the turn holder does the hit test.
    /// </summary>
    [PunRPC]
    void Gethitcard()
    {
        // It returns only when the first slot of both hands and the drawn card are all null, and
        // card_effect then stays where it was. A hand with p1tc1 null but p1tc2 set still goes on
        // to the checks below.
        if (p1tc1 == null && p2tc1 == null && dtc == null)
        {
            return;
        }
        // While the event or forecast panel sits at menuposi2, or while the buying, saling,
        // investing or kessan_display panel or the Infometion object sits at menuposi3, the method
        // returns without moving card_effect. The preview is left exactly as it was.
        if (np.NP_event_S.transform.localPosition == menuposi2 || np.NP_forecast_S.transform.localPosition == menuposi2
            || cardcontrol.buying.transform.localPosition == menuposi3 || cardcontrol.saling.transform.localPosition == menuposi3
            || cardcontrol.investing.transform.localPosition == menuposi3 || cardcontrol.kessan_display.transform.localPosition == menuposi3
            || GameObject.Find("/Infometion").transform.localPosition == menuposi3)
        {
            return;
        }
        // Only the turn holder reads its cursor. The other client hides the panel here and then
        // follows the display RPC that the turn holder sends after this call.
        if ((cardcontrol.TURN == cardcontrol.PLAYER1 && !cardcontrol.MASTER)
            || (cardcontrol.TURN == cardcontrol.PLAYER2 && !cardcontrol.GUEST))
        {
            card_effect.transform.localPosition = ptcposi;
            return;
        }
        // A raycast with a zero direction acts as a point test at the cursor's world position.
        // hit.collider is the collider under the cursor, or null if there is none.
        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
        // Slots are tested in a fixed order: player one's four slot objects, then player two's,
        // then the drawn card. The first match sends its RPC and returns. The int passed is the
        // zero-based slot index, so a hit on p1tc3 sends 2.
        if (p1tc1 != null)
        {
            if (hit.collider == p1tc1.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_display1", PhotonTargets.All, 0);
                return;
            }
        }
        if (p1tc2 != null)
        {
            if (hit.collider == p1tc2.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_display1", PhotonTargets.All, 1);
                return;
            }
        }
        if (p1tc3 != null)
        {
            if (hit.collider == p1tc3.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_display1", PhotonTargets.All, 2);
                return;
            }
        }
        if (p1tc4 != null)
        {
            if (hit.collider == p1tc4.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_display1", PhotonTargets.All, 3);
                return;
            }
        }
        if (p2tc1 != null)
        {
            if (hit.collider == p2tc1.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_display2", PhotonTargets.All, 0);
                return;
            }
        }
        if (p2tc2 != null)
        {
            if (hit.collider == p2tc2.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_display2", PhotonTargets.All, 1);
                return;
            }
        }
        if (p2tc3 != null)
        {
            if (hit.collider == p2tc3.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_display2", PhotonTargets.All, 2);
                return;
            }
        }
        if (p2tc4 != null)
        {
            if (hit.collider == p2tc4.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_display2", PhotonTargets.All, 3);
                return;
            }
        }
        // The drawn card needs no index, because Card_effect_displaydtc reads drowtcard directly.
        if (dtc != null)
        {
            if (hit.collider == dtc.GetComponent<Collider2D>())
            {
                photonView.RPC("Card_effect_displaydtc", PhotonTargets.All);
                return;
            }
        }
        // Reached when the cursor is over none of the checked card objects, including when it is
        // over empty space. The panel goes to ptcposi, the same position the non-turn client uses
        // to hide it.
        card_effect.transform.localPosition = ptcposi;
    }
    /// <summary>
    /// Finishes putting a drawn card into a hand. It shows tarotdrowturn at drowturnposi, moves
    /// tarotcarduse to menuposi and starts the movetodrowtc coroutine by name. Update sends it
    /// right after tcdrow3 or tcdrow4, which store the card first.
    /// </summary>
    [PunRPC]
    void tcdrow1()
    {
        tarotdrowturn.transform.localPosition = cardcontrol.drowturnposi;
        tarotcarduse.transform.localPosition = menuposi;
        StartCoroutine("movetodrowtc"); //ドローしたものに移動する
    }
    /// <summary>
    /// Full-hand counterpart of tcdrow1. It shows tarotdrowturn_MAX instead and starts no
    /// coroutine. tcdrow5, sent just before it, starts movetodrowtcMAX.
    /// </summary>
    [PunRPC]
    void tcdrow2()
    {
        tarotdrowturn_MAX.transform.localPosition = cardcontrol.drowturnposi;
        tarotcarduse.transform.localPosition = menuposi;
    }
    /// <summary>
    /// Stores the drawn card in player one's slot i and sets drowtcard to -1, which ends the drawn
    /// state on every client. i comes from Update's search for the first slot holding -1, so with
    /// slot 0 filled and slot 1 empty, i is 1.
    /// </summary>
    [PunRPC]
    void tcdrow3(int i)
    {
        p1tc[i] = drowtcard;
        drowtcard = -1;
    }
    /// <summary>
    /// Same as tcdrow3, but for player two's p2tc array.
    /// </summary>
    [PunRPC]
    void tcdrow4(int i)
    {
        p2tc[i] = drowtcard;
        drowtcard = -1;
    }
    /// <summary>
    /// Discards the drawn card when the hand has no room. drowtcard becomes -1 without the card
    /// being stored in any slot, and movetodrowtcMAX is started with this client's dtc object.
    /// </summary>
    [PunRPC]
    void tcdrow5()
    {
        drowtcard = -1;
        StartCoroutine(movetodrowtcMAX(dtc)); //ドローしたものに移動する
    }
    /// <summary>
    /// Moves the Infometion object to drowturnposi on every client. Unless that position equals
    /// menuposi3, Gethitcard and Update stop treating the object as open.
    /// </summary>
    [PunRPC]
    void menu_update()
    {
        GameObject.Find("/Infometion").transform.localPosition = cardcontrol.drowturnposi;
    }
    /// <summary>
    /// Runs the click lock. While clickoff is true, frame times are added into time. On the first
    /// call after the sum reaches one second, both are reset, so at 60 frames per second the lock
    /// clears roughly one second after it began. It does nothing while clickoff is false.
    /// </summary>
    void timeclick()
    {
        if (clickoff)
        {
            if (time < 1)
            {
                time += Time.deltaTime;
            }
            else
            {
                time = 0;
                clickoff = false;
            }
        }
    }
    /// <summary>
    /// Runs the turn holder's per-frame work. A client outside a room, or the client whose turn it
    /// is not, returns at once. That client's view then changes only through the RPCs it receives.
    /// </summary>
    void Update()
    {
        if (!cardcontrol.inroom)
        {
            return;
        }
        if (cardcontrol.TURN == cardcontrol.PLAYER1 && !cardcontrol.MASTER)
        {
            return;
        }
        if (cardcontrol.TURN == cardcontrol.PLAYER2 && !cardcontrol.GUEST)
        {
            return;
        }
        // Moves costover from menuposi to drowturnposi once the click lock has ended. This check
        // runs before timeclick, so it takes effect on the frame after clickoff clears.
        if (GameObject.Find("costover").transform.localPosition == menuposi && !clickoff)
        {
            GameObject.Find("costover").transform.localPosition = cardcontrol.drowturnposi;
        }
        timeclick();
        // Sent every frame, so both clients keep refreshing the hover preview from the turn
        // holder's cursor.
        photonView.RPC("Gethitcard", PhotonTargets.All);
        // Clicks are ignored while iTweenMoving is true. The checks below then run in order: an
        // open Infometion object takes the click, an enabled Help_menu canvas blocks it, and
        // player two's clicks count only when BattleSelect.BATTLEMODE is 1.
        if (Input.GetMouseButtonDown(0) && !iTweenMoving)
        {
            // This click only closes the Infometion object, and nothing else is handled until the
            // next click.
            if (GameObject.Find("/Infometion").transform.localPosition == menuposi3)
            {
                photonView.RPC("menu_update", PhotonTargets.All);
                return;
            }
            if (GameObject.Find("Help_menu").GetComponent<Canvas>().enabled)
            {
                return;
            }
            if (cardcontrol.TURN == cardcontrol.PLAYER2 && BattleSelect.BATTLEMODE != 1)
            {
                return;
            }
            // While a drawn card is waiting, a click anywhere, not only on the card, puts it into
            // the current player's first empty slot. tcdrow3 or tcdrow4 is sent before tcdrow1, so
            // the card is stored and drowtcard cleared before the draw display and coroutine
            // start. If no slot holds -1, control falls through to the code below.
            if (drowtcard != -1)
            { //ドローした状態でクリック
                if (cardcontrol.TURN == cardcontrol.PLAYER1)
                {
                    for (int i = 0; i < p1tc.Length; i++)
                    {
                        if (p1tc[i] == -1)
                        {
                            photonView.RPC("tcdrow3", PhotonTargets.All, i);
                            photonView.RPC("tcdrow1", PhotonTargets.All);
                            return;
                        }
                    }
                }
                else if (cardcontrol.TURN == cardcontrol.PLAYER2)
                {
                    for (int i = 0; i < p2tc.Length; i++)
                    {
                        if (p2tc[i] == -1)
                        {
                            photonView.RPC("tcdrow4", PhotonTargets.All, i);
                            photonView.RPC("tcdrow1", PhotonTargets.All);
                            return;
                        }
                    }
                }
            }
            // Reaching here with drowtcard not equal to -1 means the current player's hand has no
            // empty slot. OverlapPoint then returns the collider under the cursor, if there is
            // one.
            Vector3 touchPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Collider2D touchCollider = Physics2D.OverlapPoint(touchPoint);

            if (touchCollider)
            {
                GameObject obj = touchCollider.transform.gameObject;
                // With a full hand, only a click on the drawn card dtc itself acts. Clicks
                // elsewhere are ignored, so the player has to pick the drawn card to discard it.
                if (obj == dtc && drowtcard != -1)
                { //ドローの状態で正解
                    if (cardcontrol.TURN == cardcontrol.PLAYER1)
                    {
                        for (int i = 0; i < p1tc.Length; i++)
                        {
                            if (p1tc[i] == -1)
                            {
                                photonView.RPC("tcdrow3", PhotonTargets.All, i);
                                photonView.RPC("tcdrow1", PhotonTargets.All);
                                return;
                            }
                        }
                    }
                    else if (cardcontrol.TURN == cardcontrol.PLAYER2)
                    {
                        for (int i = 0; i < p2tc.Length; i++)
                        {
                            if (p2tc[i] == -1)
                            {
                                photonView.RPC("tcdrow4", PhotonTargets.All, i);
                                photonView.RPC("tcdrow1", PhotonTargets.All);
                                return;
                            }
                        }
                    }
                    // Fullness is judged by the last slot alone; for an array of length 4 that is
                    // p1tc[3]. When it is not -1, tcdrow5 discards the drawn card and then tcdrow2
                    // shows the full-hand display, in that order on every client.
                    if (cardcontrol.TURN == cardcontrol.PLAYER1 && p1tc[p1tc.Length - 1] != -1)
                    {
                        photonView.RPC("tcdrow5", PhotonTargets.All);
                        photonView.RPC("tcdrow2", PhotonTargets.All);
                    }
                    else if (cardcontrol.TURN == cardcontrol.PLAYER2 && p2tc[p2tc.Length - 1] != -1)
                    {
                        photonView.RPC("tcdrow5", PhotonTargets.All);
                        photonView.RPC("tcdrow2", PhotonTargets.All);
                    }
                }
            }
        }
    }
}
