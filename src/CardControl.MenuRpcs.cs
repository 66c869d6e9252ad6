/*
 * Runs the online two-player match's menu and end-of-game steps as Photon RPCs on the shared
 * CardControl state. These steps charge a payment, clear per-player tarot flags, fill the clear
 * and result screens, and open or close panels by moving them between positions such as menuposi
 * and drowturnposi. Several RPCs pass work on by broadcasting further RPCs to all clients
 * (stocks_trade_menu, stocks_trade_menu_no, destroytc, kessantruesyori), so one call spreads
 * across the room. TURN, compared with PLAYER1 and PLAYER2, picks whose cash, flags and tarot card
 * are touched. Together with MASTER and GUEST, it also picks which client's buttons are live. The
 * result screen writes money and story progress into the local PlayerPrefs of each client that
 * runs it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class CardControl : Photon.MonoBehaviour
{
    /// <summary>
    /// Makes the dialog buttons usable only on the client whose player holds the turn. The master
    /// acts for PLAYER1 and the guest for PLAYER2, so with TURN == PLAYER1 the master's buttons are
    /// enabled and the guest's disabled, and the reverse holds for PLAYER2. If TURN matches neither
    /// player, or the client is neither master nor guest, no button changes. Every button is looked
    /// up by its full scene path on each call, so moving or renaming one in the hierarchy breaks
    /// that lookup.
    /// </summary>
    void buttonoff_online()
    {
        if (MASTER)
        {
            if (TURN == PLAYER1)
            {
                GameObject.Find("/Toshicheck/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Toshicheck/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Turnselect/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Turnselect/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Tradingcheck/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Tradingcheck/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Buying/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Buying/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Buying/Image/decide").GetComponent<Button>().enabled = true;
                GameObject.Find("/Buying/Image/cancel").GetComponent<Button>().enabled = true;
                GameObject.Find("/Saling/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Saling/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Saling/Image/decide").GetComponent<Button>().enabled = true;
                GameObject.Find("/Saling/Image/cancel").GetComponent<Button>().enabled = true;
                GameObject.Find("/Investing/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Investing/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Tarotcarduse/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Central_menu/Info").GetComponent<Button>().enabled = true;
                // Help is only toggled when BATTLEMODE is 2 to 6; in any other mode its enabled
                // state is left exactly as it was.
                if (BattleSelect.BATTLEMODE > 1 && BattleSelect.BATTLEMODE <7)
                {
                    GameObject.Find("/Central_menu/Help").GetComponent<Button>().enabled = true;
                }
                GameObject.Find("/Target_select/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Target_select/Image/no").GetComponent<Button>().enabled = true;
            }
            else if (TURN == PLAYER2)
            {
                // This list mirrors the enabling branch above. A button added there needs a
                // matching line here and in both guest branches, or it keeps its old state on the
                // waiting player's screen.
                GameObject.Find("/Toshicheck/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Toshicheck/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Turnselect/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Turnselect/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Tradingcheck/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Tradingcheck/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Buying/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Buying/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Buying/Image/decide").GetComponent<Button>().enabled = false;
                GameObject.Find("/Buying/Image/cancel").GetComponent<Button>().enabled = false;
                GameObject.Find("/Saling/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Saling/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Saling/Image/decide").GetComponent<Button>().enabled = false;
                GameObject.Find("/Saling/Image/cancel").GetComponent<Button>().enabled = false;
                GameObject.Find("/Investing/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Investing/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Tarotcarduse/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Central_menu/Info").GetComponent<Button>().enabled = false;
                if (BattleSelect.BATTLEMODE > 1 && BattleSelect.BATTLEMODE < 7)
                {
                    GameObject.Find("/Central_menu/Help").GetComponent<Button>().enabled = false;
                }
                GameObject.Find("/Target_select/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Target_select/Image/no").GetComponent<Button>().enabled = false;
            }
        }
        else if (GUEST)
        {
            // The guest's rule is the mirror image of the master's: its buttons come alive on
            // PLAYER2's turn and go dead on PLAYER1's.
            if (TURN == PLAYER2)
            {
                GameObject.Find("/Toshicheck/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Toshicheck/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Turnselect/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Turnselect/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Tradingcheck/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Tradingcheck/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Buying/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Buying/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Buying/Image/decide").GetComponent<Button>().enabled = true;
                GameObject.Find("/Buying/Image/cancel").GetComponent<Button>().enabled = true;
                GameObject.Find("/Saling/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Saling/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Saling/Image/decide").GetComponent<Button>().enabled = true;
                GameObject.Find("/Saling/Image/cancel").GetComponent<Button>().enabled = true;
                GameObject.Find("/Investing/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Investing/Image/no").GetComponent<Button>().enabled = true;
                GameObject.Find("/Tarotcarduse/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Central_menu/Info").GetComponent<Button>().enabled = true;
                if (BattleSelect.BATTLEMODE > 1 && BattleSelect.BATTLEMODE < 7)
                {
                    GameObject.Find("/Central_menu/Help").GetComponent<Button>().enabled = true;
                }
                GameObject.Find("/Target_select/Image/yes").GetComponent<Button>().enabled = true;
                GameObject.Find("/Target_select/Image/no").GetComponent<Button>().enabled = true;
            }
            else if (TURN == PLAYER1)
            {
                GameObject.Find("/Toshicheck/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Toshicheck/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Turnselect/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Turnselect/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Tradingcheck/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Tradingcheck/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Buying/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Buying/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Buying/Image/decide").GetComponent<Button>().enabled = false;
                GameObject.Find("/Buying/Image/cancel").GetComponent<Button>().enabled = false;
                GameObject.Find("/Saling/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Saling/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Saling/Image/decide").GetComponent<Button>().enabled = false;
                GameObject.Find("/Saling/Image/cancel").GetComponent<Button>().enabled = false;
                GameObject.Find("/Investing/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Investing/Image/no").GetComponent<Button>().enabled = false;
                GameObject.Find("/Tarotcarduse/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Central_menu/Info").GetComponent<Button>().enabled = false;
                if (BattleSelect.BATTLEMODE > 1 && BattleSelect.BATTLEMODE < 7)
                {
                    GameObject.Find("/Central_menu/Help").GetComponent<Button>().enabled = false;
                }
                GameObject.Find("/Target_select/Image/yes").GetComponent<Button>().enabled = false;
                GameObject.Find("/Target_select/Image/no").GetComponent<Button>().enabled = false;
            }

        }
    }


    /// <summary>
    /// Charges the player whose turn it is a fixed payment: 50 normally, or 150 when that player's
    /// oversupplymode flag is non-zero. Each client that receives the RPC subtracts from its own
    /// copy of the cash fields. The call must therefore reach every client once and only once, or
    /// the two sides' cash drifts apart.
    /// </summary>
    [PunRPC]
    public void shiharaidrowMAX()
    {
		if (TURN == PLAYER1)
		{
			if (oversupplymode1 == 0)
			{
				P1_cash -= 50;
			}
			else
			{
				P1_cash -= 150;
			}
		}
		else if (TURN == PLAYER2)
		{
			if (oversupplymode2 == 0)
			{
				P2_cash -= 50;
			}
			else
			{
				P2_cash -= 150;
			}
		}
		// Refreshes both negative-cash flags after the charge. The current player's flag becomes 1
		// only if their cash fell below zero. The other player's flag is always reset to 0,
		// because its test also requires it to be their turn. Example: TURN == PLAYER1, P1_cash
		// 120, oversupplymode1 1 gives P1_cash -30, minus_check1 1 and minus_check2 0.
		if (TURN == PLAYER1&&P1_cash<0)
		{
			minus_check1 = 1;
		}
		else
		{
			minus_check1 = 0;
		}
		if (TURN == PLAYER2 && P2_cash <0)
		{
			minus_check2 = 1;
		}
		else
		{
			minus_check2 = 0;
		}
	}


    /// <summary>
    /// Releases clickoff one second after it was set. Each call adds only the current frame's
    /// Time.deltaTime, so the method has to be called again on later frames until time reaches 1.0;
    /// at 60 fps that is about 60 calls. Once it gets there, time goes back to 0 and clickoff is
    /// cleared. While clickoff is false, a call changes nothing.
    /// </summary>
    [PunRPC]
    void timeclick()
    {
        if (clickoff == true)
        {
            // The early return keeps clickoff set until the full second has built up, so a short
            // gap between calls only delays the release.
            if (time < 1.0f)
            {
                time += Time.deltaTime;
                return;
            }
            time = 0;
            clickoff = false;
        }
    }

    /// <summary>
    /// Sends the Infometion panel to drowturnposi, the same position other panels in this file are
    /// moved to once they are finished.
    /// </summary>
    [PunRPC]
    void menu_update()
    {
        GameObject.Find("/Infometion").transform.localPosition = drowturnposi;
    }

    /// <summary>
    /// Broadcasts stocks_trade_menu, sets tarotcardcontrol.swapmode to 10, and asks every client to
    /// destroy the used tarot card.
    /// </summary>
    [PunRPC]
    void menu_update2()
    {
        photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        tarotcardcontrol.swapmode = 10;
        // The card index is selecttc minus 1 for PLAYER1 and selecttc minus 5 for PLAYER2. So
        // selecttc 1 for player 1 and selecttc 5 for player 2 both send index 0, and selecttc 6
        // for player 2 sends 1.
        if (TURN == PLAYER1)
        {
            tarotcardcontrol.photonView.RPC("destroytc", PhotonTargets.All, tarotcardcontrol.selecttc-1);
        }
        else if (TURN == PLAYER2)
        {
            tarotcardcontrol.photonView.RPC("destroytc", PhotonTargets.All, tarotcardcontrol.selecttc-5);
        }
    }

    /// <summary>
    /// Clears player 1's suspensionmode1 flag and moves the tarot effect to drowturnposi. It then
    /// broadcasts stocks_trade_menu_no, whereas menu_update2 and menu_update9 broadcast
    /// stocks_trade_menu.
    /// </summary>
    [PunRPC]
    void menu_update3()
    {
        suspensionmode1 = 0;
        tarotcardcontrol.taroteffect.transform.localPosition = drowturnposi;
        photonView.RPC("stocks_trade_menu_no", PhotonTargets.All);
    }

    /// <summary>
    /// Same steps as menu_update3, applied to player 2's suspensionmode2 flag.
    /// </summary>
    [PunRPC]
    void menu_update4()
    {
        suspensionmode2 = 0;
        tarotcardcontrol.taroteffect.transform.localPosition = drowturnposi;
        photonView.RPC("stocks_trade_menu_no", PhotonTargets.All);
    }
    /// <summary>
    /// Clears player 1's banmode1 flag and moves the tarot effect away. It then calls imn_1 and
    /// imn_2 directly, not through an RPC, so they run only on clients where this RPC arrives.
    /// </summary>
    [PunRPC]
    void menu_update5()
    {
        banmode1 = 0;
        tarotcardcontrol.taroteffect.transform.localPosition = drowturnposi;
        imn_1();
        imn_2();
    }

    /// <summary>
    /// Same steps as menu_update5, applied to player 2's banmode2 flag.
    /// </summary>
    [PunRPC]
    void menu_update6()
    {
        banmode2 = 0;
        tarotcardcontrol.taroteffect.transform.localPosition = drowturnposi;
        imn_1();
        imn_2();
    }

    /// <summary>
    /// Moves game_clear to drowturnposi and brings the Replay panel to menuposi with a fixed
    /// message saying the result screen comes next. stock_cashmaisu is just a reusable Text
    /// reference; it is reassigned before each write here and in the methods below.
    /// </summary>
    [PunRPC]
    void menu_update7()
    {
        game_clear.transform.localPosition = drowturnposi;
        stock_cashmaisu = GameObject.Find("/Replay/Image/Text").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("結果発表画面に移ります");
        replay.transform.localPosition = menuposi;
    }

    /// <summary>
    /// Builds the result screen on this client. It hides taiki, shows result and chat, and fills in
    /// both players' names, assets, cash, per-suit stock values and the turn count. It then names a
    /// winner and pays money into this client's PlayerPrefs. The winner is whoever TURN points at
    /// when this runs; assets are not compared. At the end it switches from Main Camera to Wait
    /// Camera and moves the replay panel to drowturnposi.
    /// </summary>
    [PunRPC]
    void menu_update8()
    {
        taiki.SetActive(false);
        result.SetActive(true);
        chat.SetActive(true);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/name1").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", playername1);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/name2").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", playername2);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/asset1").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P1_assets);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/asset2").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P2_assets);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/cash1").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P1_cash);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/cash2").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P2_cash);
        // Each suit's figure is the number of shares held times the current price; for example,
        // P1_s_stock 3 and s_stock_value 120 show 360.
        stock_cashmaisu = GameObject.Find("/result_menu/Image/s_s1").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P1_s_stock*s_stock_value);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/h_s1").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P1_h_stock*h_stock_value);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/d_s1").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P1_d_stock*d_stock_value);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/c_s1").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P1_c_stock*c_stock_value);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/s_s2").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P2_s_stock*s_stock_value);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/h_s2").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P2_h_stock*h_stock_value);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/d_s2").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P2_d_stock*d_stock_value);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/c_s2").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", P2_c_stock*c_stock_value);
        stock_cashmaisu = GameObject.Find("/result_menu/Image/turn").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", now_turn);
        if (TURN == PLAYER1)
        {
            stock_cashmaisu = GameObject.Find("/result_menu/Image/winner").GetComponent<Text>();
            stock_cashmaisu.text = string.Format("{0}", playername1);
            // Story mode (BATTLEMODE 7) steps story through 0, 1, 2, 3, 4 and back to 0, paying
            // 300, 400, 500, 700 and 1000 in turn. progress only rises when it equals story + 1.
            // Example: story 2 with progress 3 becomes story 3, +500, progress 4; with progress 5,
            // progress stays 5 while the 500 is still paid. A story value outside 0 to 4 pays
            // nothing, but the winner effect still plays.
            if (BattleSelect.BATTLEMODE == 7)
            {
                if (PlayerPrefs.GetInt("story") == 0)
                {
                    PlayerPrefs.SetInt("story", 1);
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 300);
                    stock_cashmaisu = GameObject.Find("/seisan/Image/money").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}", 300);
                    if(PlayerPrefs.GetInt("progress")==1){
                        PlayerPrefs.SetInt("progress",2);
                    }
                }
                else if (PlayerPrefs.GetInt("story") == 1)
                {
                    PlayerPrefs.SetInt("story", 2);
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 400);
                    stock_cashmaisu = GameObject.Find("/seisan/Image/money").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}", 400);
                    if (PlayerPrefs.GetInt("progress") == 2)
                    {
                        PlayerPrefs.SetInt("progress", 3);
                    }
                }
                else if (PlayerPrefs.GetInt("story") == 2)
                {
                    PlayerPrefs.SetInt("story", 3);
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 500);
                    stock_cashmaisu = GameObject.Find("/seisan/Image/money").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}", 500);
                    if (PlayerPrefs.GetInt("progress") == 3)
                    {
                        PlayerPrefs.SetInt("progress", 4);
                    }
                }
                else if (PlayerPrefs.GetInt("story") == 3)
                {
                    PlayerPrefs.SetInt("story", 4);
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 700);
                    stock_cashmaisu = GameObject.Find("/seisan/Image/money").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}", 700);
                    if (PlayerPrefs.GetInt("progress") == 4)
                    {
                        PlayerPrefs.SetInt("progress", 5);
                    }
                }
                else if (PlayerPrefs.GetInt("story") == 4)
                {
                    PlayerPrefs.SetInt("story", 0);
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 1000);
                    stock_cashmaisu = GameObject.Find("/seisan/Image/money").GetComponent<Text>();
                    stock_cashmaisu.text = string.Format("{0}", 1000);
                    if (PlayerPrefs.GetInt("progress") == 5)
                    {
                        PlayerPrefs.SetInt("progress", 6);
                    }
                }
                winnereffect.effecton();
            }
            else if(BattleSelect.BATTLEMODE>1&&BattleSelect.BATTLEMODE < 7){
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 300);
                stock_cashmaisu = GameObject.Find("/seisan/Image/money").GetComponent<Text>();
                stock_cashmaisu.text = string.Format("{0}", 300);
                winnereffect.effecton();
            }
        }
        else if (TURN == PLAYER2)
        {
            stock_cashmaisu = GameObject.Find("/result_menu/Image/winner").GetComponent<Text>();
            stock_cashmaisu.text = string.Format("{0}", playername2);
            // When player 2 holds the turn, every mode except 1 pays 100 and shows it in seisan.
            // No winner effect is started on this path.
            if (BattleSelect.BATTLEMODE != 1)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 100);
                stock_cashmaisu = GameObject.Find("/seisan/Image/money").GetComponent<Text>();
                stock_cashmaisu.text = string.Format("{0}", 100);
            }
		}
        // Mode 1 pays 300 and plays the winner effect whichever player holds the turn. It does not
        // write the seisan money text, so that text keeps whatever value it already had.
        if (BattleSelect.BATTLEMODE == 1)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 300);
            winnereffect.effecton();
        }
        GameObject.Find("Wait Camera").GetComponent<Camera>().enabled = true;
        GameObject.Find("Main Camera").GetComponent<Camera>().enabled = false;
        replay.transform.localPosition = drowturnposi;
    }

    /// <summary>
    /// Same flow as menu_update2, except that it resets tarotcardcontrol.exchangemode to 0 instead
    /// of setting swapmode. The 1 and 5 offsets on selecttc behave the same way.
    /// </summary>
    [PunRPC]
    void menu_update9()
    {
        photonView.RPC("stocks_trade_menu", PhotonTargets.All);
        tarotcardcontrol.exchangemode = 0;
        if (TURN == PLAYER1)
        {
            tarotcardcontrol.photonView.RPC("destroytc", PhotonTargets.All, tarotcardcontrol.selecttc - 1);
        }
        else if (TURN == PLAYER2)
        {
            tarotcardcontrol.photonView.RPC("destroytc", PhotonTargets.All, tarotcardcontrol.selecttc - 5);
        }
    }

    /// <summary>
    /// Moves the kessan_display panel and both natural phenomenon panels, forecast and event, to
    /// drowturnposi.
    /// </summary>
    [PunRPC]
    void menu_update10_1()
    {
        kessan_display.transform.localPosition = drowturnposi;
        naturalphenomenon.NP_forecast_S.transform.localPosition = drowturnposi;
        naturalphenomenon.NP_event_S.transform.localPosition = drowturnposi;
        // A roll with no event (2) that a guest asked for is cleared here, as menu_update13_2
        // does on the master's own click, so the next year-end rolls again.
        if (naturalphenomenon.npcheck == 2) naturalphenomenon.npcheck = 0;
    }


    /// <summary>
    /// Shows the clear screen for player 1. It turns off the BGM AudioSource, writes playername1
    /// and goal into the Game_Clear panel, and brings the panel to menuposi.
    /// </summary>
    [PunRPC]
    void menu_update10_2()
    {
        GameObject.Find("BGM").GetComponent<AudioSource>().enabled = false;
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/Playername").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", playername1);
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/goal_value").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}Dを達成しました", goal);
        game_clear.transform.localPosition = menuposi;
        // The "fan" sound plays only while the SE preference is 0. PlayerPrefs.GetInt returns 0
        // for a missing key, so the sound also plays when SE has never been saved.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("fan", -1);
        }
    }

    /// <summary>
    /// Same as menu_update10_2, but writes playername2 into the clear screen; menu_update11_3
    /// repeats these steps.
    /// </summary>
    [PunRPC]
    void menu_update10_3()
    {
        GameObject.Find("BGM").GetComponent<AudioSource>().enabled = false;
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/Playername").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", playername2);
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/goal_value").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}Dを達成しました", goal);
        game_clear.transform.localPosition = menuposi;
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("fan", -1);
        }
    }

    /// <summary>
    /// Broadcasts kessantruesyori to all clients, then brings turn_display to menuposi on this
    /// client only.
    /// </summary>
    [PunRPC]
    private void menu_update10_4()
    {
        photonView.RPC("kessantruesyori", PhotonTargets.All);
        turn_display.transform.localPosition = menuposi;
    }

    /// <summary>
    /// Moves only the forecast and event panels. Unlike menu_update10_1, it leaves kessan_display
    /// where it is and does not touch npcheck.
    /// </summary>
    [PunRPC]
    void menu_update11_1()
    {
        naturalphenomenon.NP_forecast_S.transform.localPosition = drowturnposi;
        naturalphenomenon.NP_event_S.transform.localPosition = drowturnposi;
    }


    /// <summary>
    /// Same steps as menu_update10_2. A change to the player 1 clear screen has to be made in both
    /// methods to keep them matching.
    /// </summary>
    [PunRPC]
    void menu_update11_2()
    {
        GameObject.Find("BGM").GetComponent<AudioSource>().enabled = false;
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/Playername").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", playername1);
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/goal_value").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}Dを達成しました", goal);
        game_clear.transform.localPosition = menuposi;
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("fan", -1);
        }
    }

    /// <summary>
    /// Same steps as menu_update10_3 for player 2, and it needs the same paired edits.
    /// </summary>
    [PunRPC]
    void menu_update11_3()
    {
        GameObject.Find("BGM").GetComponent<AudioSource>().enabled = false;
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/Playername").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}", playername2);
        stock_cashmaisu = GameObject.Find("/Game_Clear/Image/goal_value").GetComponent<Text>();
        stock_cashmaisu.text = string.Format("{0}Dを達成しました", goal);
        game_clear.transform.localPosition = menuposi;
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("fan", -1);
        }
    }

    /// <summary>
    /// Runs kessandisplay first, then brings kessan_display to menuposi3 and sends kessan_S to
    /// drowturnposi.
    /// </summary>
    [PunRPC]
    void menu_update12()
    {
        kessandisplay();
        kessan_display.transform.localPosition = menuposi3;
        kessan_S.transform.localPosition = drowturnposi;
    }

    /// <summary>
    /// Moves kessan_display to kessanposi. This is a third position, separate from menuposi3 (used
    /// by menu_update12) and drowturnposi (used by menu_update10_1).
    /// </summary>
    [PunRPC]
    void menu_update13_1()
    {
        kessan_display.transform.localPosition = kessanposi;
    }
}
