/*
 * Plays whole matches against a CPU through Program.Run and asserts on the printed lines and on
 * the live CardControl and TarotCardControl state. Driver feeds commands one line at a time. It
 * hands out the title-screen presses first, then on each ReadLine calls Watch to observe the
 * board, Stop to decide whether to quit, and Move for the next command; tests swap these three
 * delegates per case. Each test seeds UnityEngine.Random before the run so the hands and decks it
 * relies on repeat, and several preload the tarot deck, progress and money through Play.SetPrefs.
 * Trades builds a Move delegate that carries out a planned list of stock trades and records the
 * figures each was decided on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchRuleTests
{
	/// <summary>A match from the title against a CPU, the player's moves chosen from the board as it stands.</summary>
	sealed class Driver : TextReader
	{
		/// <summary>
		/// Panel positions compared by At: menuposi for most prompts, menuposi2 for the tarot draw
		/// panel; a panel at any other position counts as not showing.
		/// </summary>
		static readonly Vector3 menuposi = new Vector3(2.33f, 0.17f, 0), menuposi2 = new Vector3(0, 3.07f, 0);
		/// <summary>
		/// Commands handed out before any board logic runs: the two title presses and whatever
		/// extra commands the constructor was given.
		/// </summary>
		readonly Queue<string> queued = new Queue<string>();
		/// <summary>
		/// Default delegates play as the simple Player, never stop early and observe nothing; tests
		/// replace them on the object initializer.
		/// </summary>
		public Func<Driver, string> Move = m => m.Player();
		public Func<Driver, bool> Stop = m => false;
		public Action<Driver> Watch = m => { };
		/// <summary>
		/// Steps counts the calls past Stop. Because of the post-increment, Move is asked at most
		/// MaxSteps times: with 400, Steps 0 to 399 reach Move and 400 returns quit.
		/// </summary>
		public int Steps, MaxSteps = 400;
		/// <summary>The tarot card (prefab name) player 1 plays whenever the card-use prompt shows, if any.</summary>
		public string Card;
		/// <summary>
		/// Set by Run to the whole printed text, so tests can read it after the match.
		/// </summary>
		public string Output = "";
		/// <summary>What the run has printed so far.</summary>
		public readonly StringWriter Printed = new StringWriter();
		/// <summary>
		/// Every command Move returned, in order; a Watch can look at the last entry to learn what
		/// the previous step did.
		/// </summary>
		public List<string> Moves = new List<string>();

		/// <summary>
		/// Looked up afresh on each access, so both return null once the scene holding cardset or
		/// NP is gone.
		/// </summary>
		public CardControl CC { get { return GameObject.Find("cardset")?.GetComponent<CardControl>(); } }
		public TarotCardControl TC { get { return GameObject.Find("NP")?.GetComponent<TarotCardControl>(); } }

		/// <summary>
		/// The cpu argument serves as both the object name and the handler prefix: "cpu1" gives
		/// "press cpu1 cpu1_battle".
		/// </summary>
		public Driver(string cpu, params string[] first)
		{
			queued.Enqueue("press /Canvas/cpu click_battle");
			queued.Enqueue("press " + cpu + " " + cpu + "_battle");
			foreach (string c in first) queued.Enqueue(c);
		}

		public override string ReadLine()
		{
			// Queued commands go out without looking at the board, since the match scene does not
			// exist yet.
			if (queued.Count > 0) return queued.Dequeue();
			// No cardset, or a board that is no longer in a room, means the match has been left,
			// so reading ends.
			if (CC == null || !CC.inroom) return "quit";
			// Watch runs before Stop so a Stop condition can use what Watch has just recorded;
			// Steps is not counted when Stop already ends the run.
			Watch(this);
			if (Stop(this) || Steps++ >= MaxSteps) return "quit";
			string move = Move(this);
			Moves.Add(move);
			return move;
		}

		/// <summary>
		/// A missing object counts as not at the position, so checks on panels that do not exist
		/// are simply false.
		/// </summary>
		public static bool At(GameObject go, Vector3 p) { return go != null && go.transform.localPosition == p; }

		/// <summary>Player 1 draws, keeps or throws away (50), plays only the tarot card named Card, never trades, ends the turn.</summary>
		public string Player()
		{
			// Each check below recognizes the prompt currently on screen and answers it; on the
			// CPU's turn, or when nothing matches, a bare click moves the match on.
			CardControl cc = CC; TarotCardControl tc = TC;
			if (cc.TURN == cc.PLAYER1)
			{
				if (At(cc.turnselect, menuposi)) return "press Turnselect senkouselect";
				// A drawn card waiting on the full-hand panel is clicked by its full hierarchy
				// path, which names that one object.
				if (At(cc.drowturn_MAX, menuposi) && cc.drawcard1 != -1) return "click " + PathOf(cc.dc);
				if (At(cc.tradingcheck, menuposi)) return "press tradingcheck stocks_trade_menu_no";
				if (At(cc.toshicheck, menuposi)) return "press toshicheck inventment_menu_no";
				// The drawn tarot is clicked by name only when no other object shares that name;
				// otherwise a click by name could land on a held copy, and the last check declines
				// instead.
				if (At(tc.tarotdrowturn_MAX, menuposi2) && tc.drowtcard != -1 && Engine.All().Count(g => g.name == tc.dtc.name) == 1) return "click " + tc.dtc.name;
				if (At(tc.tarotcarduse, menuposi) && tc.drowtcard == -1 && Card != null)
				{
					GameObject card = GameObject.Find(Card + "(Clone)");
					// Card is played only when its clone sits in one of player 1's four slots, so
					// a copy in the CPU's hand is never clicked.
					if (card != null && (card == tc.p1tc1 || card == tc.p1tc2 || card == tc.p1tc3 || card == tc.p1tc4)) return "click " + Card + "(Clone)";
				}
				if (At(tc.taroteffect, menuposi)) return "click taroteffect";
				// && binds tighter than ||: the player declines either at the use prompt, or on
				// the tarot draw panel when a drawn card is still waiting, the case left when its
				// name was shared.
				if (At(tc.tarotcarduse, menuposi) || At(tc.tarotdrowturn_MAX, menuposi2) && tc.drowtcard != -1) return "press tarotcarduse tarotcard_donotuse";
			}
			return "click";
		}

		/// <summary>
		/// Walks from the object up to the root, inserting each name at the front; a card s01 under
		/// s under Cards gives "/Cards/s/s01".
		/// </summary>
		public static string PathOf(GameObject go)
		{
			var parts = new List<string>();
			for (Transform t = go.transform; t != null; t = t.parent) parts.Insert(0, t.gameObject.name);
			return "/" + string.Join("/", parts);
		}

		/// <summary>Plays from the title on the Play's prefs file; fails on [error].</summary>
		public string Run(Play play)
		{
			// Everything the run prints goes into Printed; Output is copied onto the Play as well,
			// and any "[error]" line fails the test.
			Program.Run("title", this, Printed);
			Output = play.Output = Printed.ToString();
			Assert.DoesNotContain("[error]", Output);
			return Output;
		}
	}

	/// <summary>
	/// The same menu position as Driver's, for this file's own Move and Watch checks.
	/// </summary>
	static readonly Vector3 menuposi = new Vector3(2.33f, 0.17f, 0);

	// ---- slips mended in the scripts ----

	[Fact]
	public void PickingASuitToInvestInReachesInvestmentDisplayAsAnRpc()
	{
		using var play = new Play();
		UnityEngine.Random.InitState(1);
		// Tracks the steps: 0 until the invest prompt is accepted, 1 while the suit is chosen, 2
		// once the spade handler has been pressed.
		int stage = 0;
		var m = new Driver("cpu1");
		m.Move = x =>
		{
			CardControl cc = x.CC;
			// On the CPU's turn the simple player's click is used, so the stages advance only on
			// player 1's turn.
			if (cc.TURN != cc.PLAYER1) return x.Player();
			if (stage == 0 && Driver.At(cc.toshicheck, menuposi)) { stage = 1; return "press toshicheck inventment_menu_yes"; }
			if (stage == 1 && Driver.At(cc.toshiselect_S, menuposi)) return "click";
			if (stage == 1 && cc.STOCK_MODE == cc.INVESTING) { stage = 2; return "press suitselect_s menu_update18_9"; }
			return x.Player();
		};
		// Stops right after the spade press, so the output ends with the display update that press
		// caused.
		m.Stop = x => stage == 2;
		string output = m.Run(play);
		Assert.Equal(2, stage);
		Assert.Contains("[text] /Investing/Image/Before/sv_b = 40", output);
	}

	[Fact]
	public void PlayingACardDoesNotFireTheCpusBalanceOrMercyInTheSameSlot()
	{
		// On seed 10 the CPU holds Balance (diamond deck, cpu2) or Mercy (club deck, cpu3) in its
		// first slot, where the player holds Salary.
		foreach (string cpu in new[] { "cpu2", "cpu3" })
		{
			using var play = new Play();
			// Twenty deck slots all of kind 1, played here as Salary, with enough progress and
			// money to enter the match.
			play.SetPrefs(Enumerable.Range(0, 20).Select(i => "i p1tc_deck" + i + " 1").Concat(new[] { "i progress 6", "i money 300" }).ToArray());
			UnityEngine.Random.InitState(10);
			bool played = false;
			var m = new Driver(cpu) { Card = "Salary" };
			// Set once the previous move was the click on Salary; the |= keeps it true afterwards.
			m.Watch = x => played |= x.Moves.LastOrDefault() == "click Salary(Clone)";
			// Ends once the Salary effect notice has closed after the card was played, or as a
			// bound once the turn count passes 1.
			m.Stop = x => played && !Driver.At(x.TC.taroteffect, menuposi) || x.CC.turn_count > 1;
			string output = m.Run(play);
			Assert.True(played, cpu);
			// Confirms the seed really put the CPU's Balance or Mercy into its first slot, so the
			// assertions below test the shared-slot case.
			Assert.Equal(cpu == "cpu2" ? m.TC.BALANCE : m.TC.MERCY, m.TC.p2tc[0]);
			Assert.Matches(@"\[text\] /Taroteffect/Image/Text = \S+は0Dを得た", output);
			Assert.DoesNotContain("符価が10%", output);
		}
	}

	[Fact]
	public void AfterThePileRunsOutNoCardIsDealtThatAHandStillHolds()
	{
		using var play = new Play();
		// The player renews the hand (three new cards) whenever it can, so the pile of 52 runs out in the match.
		play.SetPrefs(Enumerable.Range(0, 20).Select(i => "i p1tc_deck" + i + " 7").Concat(new[] { "i progress 1", "i money 300" }).ToArray());
		UnityEngine.Random.InitState(3);
		int last = 0, reshuffles = 0;
		var doubles = new List<string>();
		var m = new Driver("cpu1") { Card = "Renewal", MaxSteps = 300 };
		m.Watch = x =>
		{
			CardControl cc = x.CC;
			// nowIcard only moves forward as cards are dealt, so a drop below the value seen last
			// step counts as one reshuffle.
			if (cc.nowIcard < last) reshuffles++;
			last = cc.nowIcard;
			// Empty slots hold -1 and are skipped; any card value appearing twice across both
			// hands is noted with both hands for the failure message.
			var held = cc.p1c.Concat(cc.p2c).Where(c => c != -1).ToList();
			if (held.Count != held.Distinct().Count()) doubles.Add(string.Join(",", cc.p1c) + " / " + string.Join(",", cc.p2c));
		};
		// Runs until the pile has been reshuffled and twelve more cards dealt from it, giving the
		// reshuffle time to deal into the hands.
		m.Stop = x => reshuffles > 0 && x.CC.nowIcard >= 12;
		string output = m.Run(play);
		Assert.Equal(1, reshuffles);
		Assert.Empty(doubles);
		Assert.Contains("[text] /Taroteffect/Image/Text = カードを引き直しました", output);
	}

	[Fact]
	public void EveryRedrawFromTheLastCardOfThePileSkipsTheCardsStillHeld()
	{
		using var play = new Play();
		UnityEngine.Random.InitState(1);
		// Stop is always true, so the run ends right after the title presses and one click,
		// leaving a set-up board to call the draw sites on.
		var m = new Driver("cpu1", "click") { Stop = x => true };
		m.Run(play);
		CardControl cc = GameObject.Find("cardset").GetComponent<CardControl>();
		TarotCardControl tc = GameObject.Find("NP").GetComponent<TarotCardControl>();
		// The pile is reached only through cards and long matches, so each draw site is called
		// here with one card left in the pile; the reshuffle must not deal a card a hand holds.
		var sites = new (string name, Action draw, Func<int[]> drawn)[]
		{
			("draw", () => cc.draw(), () => new[] { cc.drawcard1 }),
			("ed_1", () => cc.photonView.RPC("ed_1", PhotonTargets.All), () => new[] { cc.drawcard1 }),
			("seven_do", () => cc.seven_do(), () => new[] { cc.drawcard2 }),
			("sword_do", () => cc.sword_do(), () => new[] { cc.drawcard2 }),
			("heart_do", () => cc.heart_do(), () => new[] { cc.drawcard2 }),
			("diamond_do", () => cc.diamond_do(), () => new[] { cc.drawcard2 }),
			("clover_do", () => cc.clover_do(), () => new[] { cc.drawcard2 }),
			("renewal_do", () => cc.renewal_do(), () => new int[0]),
			("retention_do", () => { tc.cardtarget = cc.PLAYER1; cc.retention_do(); }, () => new int[0]),
		};
		var wrong = new List<string>();
		foreach (var (name, draw, drawn) in sites)
		{
			// Each site starts from the last index of the pile, so its draw forces a reshuffle;
			// the sites run in turn on the same hands.
			cc.nowIcard = cc.carduse.Length - 1;
			draw();
			var held = cc.p1c.Concat(cc.p2c).Where(c => c != -1).ToList();
			// A site fails if either hand now holds a value twice, or if the card it drew is one a
			// hand holds; Renewal and Retention report no separate drawn card, so only the hands
			// are checked for them.
			if (held.Count != held.Distinct().Count() || drawn().Any(held.Contains))
				wrong.Add(name + ": " + string.Join(",", drawn()) + " / " + string.Join(",", cc.p1c) + " / " + string.Join(",", cc.p2c));
		}
		// The failures are collected first, so one run reports every failing site at once.
		Assert.Empty(wrong);
	}

	[Fact]
	public void UnderSuspensionATarotCardOfThePlayerLeavesTheNoticeUpUntilItsClick()
	{
		using var play = new Play();
		// Every deck slot is kind 8, played here as Reuse.
		play.SetPrefs(Enumerable.Range(0, 20).Select(i => "i p1tc_deck" + i + " 8").Concat(new[] { "i progress 6", "i money 300" }).ToArray());
		UnityEngine.Random.InitState(1);
		bool suspended = false, notice = false, toshicheck = false;
		var m = new Driver("cpu1") { Card = "Reuse" };
		m.Watch = x =>
		{
			CardControl cc = x.CC; TarotCardControl tc = x.TC;
			// As Suspension played on the player does, before the player uses a card.
			if (!suspended && cc.TURN == cc.PLAYER1 && Driver.At(tc.tarotcarduse, menuposi) && tc.drowtcard == -1) { cc.suspensionmode1 = 1; suspended = true; }
			// The flags form a chain: notice requires the mode to reach 2 with the effect notice
			// up, and toshicheck requires the notice first, then mode 0 with the invest prompt up.
			notice |= suspended && cc.suspensionmode1 == 2 && Driver.At(tc.taroteffect, menuposi);
			toshicheck |= notice && cc.suspensionmode1 == 0 && Driver.At(cc.toshicheck, menuposi);
		};
		// Stops once the turn has passed to the CPU after that sequence; the 40-step bound keeps a
		// broken flow from running the whole match.
		m.Stop = x => toshicheck && x.CC.TURN == x.CC.PLAYER2 || x.Steps > 40;
		string output = m.Run(play);
		Assert.Contains("click Reuse(Clone)", m.Moves);
		Assert.Contains("[text] /Taroteffect/Image/Text = このターンサスペンションの効果で印符の売買はできません", output);
		Assert.True(notice, "the notice stays up");
		Assert.True(toshicheck, "its click brings up toshicheck");
		Assert.Equal(m.CC.PLAYER2, m.CC.TURN);
	}

	// ---- the rules the match rests on ----

	/// <summary>Player 1's trades, one a turn: buy or sell, the suit, how often trade_plus is pressed.
	/// Each trade is noted as it is decided: the price, the count, cash and holding before.</summary>
	static Func<Driver, string> Trades(List<(int price, int count, int cash, int held)> noted, params (string mode, string suit, int plus)[] plan)
	{
		// next and pressed live in the closure, so one delegate carries out one plan once; a new
		// plan needs a new call to Trades.
		int next = 0, pressed = 0;
		Vector3 menuposi3 = new Vector3(0, 0, 0);
		return x =>
		{
			CardControl cc = x.CC;
			// Off player 1's turn, or after the last planned trade, the simple player takes over,
			// and it declines further trades.
			if (cc.TURN != cc.PLAYER1 || next >= plan.Length) return x.Player();
			var (mode, suit, plus) = plan[next];
			GameObject panel = mode == "buy" ? cc.buying : cc.saling;
			// One pass through a trade: accept the trade prompt, choose buy or sell, click through
			// the confirmation, pick the suit, press trade_plus plus times, then record and
			// decide.
			if (Driver.At(cc.tradingcheck, menuposi)) return "press tradingcheck stocks_trade_menu_yes";
			if (Driver.At(cc.buyandsell, menuposi)) return "press buyandsell stocks_trade_" + (mode == "buy" ? "buy" : "sell");
			if (Driver.At(cc.toshicheck_buy_S, menuposi) || Driver.At(cc.toshicheck_sell_S, menuposi)) return "click";
			// A nonzero STOCK_MODE with the panel not yet at the origin means the suit has still
			// to be chosen.
			if (cc.STOCK_MODE != 0 && !Driver.At(panel, menuposi3)) return "click suitselect_" + suit;
			if (Driver.At(panel, menuposi3) && pressed < plus) { pressed++; return "press " + panel.name + " trade_plus"; }
			if (Driver.At(panel, menuposi3))
			{
				// Spade figures are read for suit "s" and heart figures for any other suit.
				int price = suit == "s" ? cc.s_stock_value : cc.h_stock_value, held = suit == "s" ? cc.P1_s_stock : cc.P1_h_stock;
				// trade_maisu is private, so it is read by reflection just before decide, giving
				// the count the trade will use.
				noted.Add((price, (int)typeof(CardControl).GetField("trade_maisu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(cc), cc.P1_cash, held));
				next++; pressed = 0;
				return "press " + panel.name + " trade_decide";
			}
			return x.Player();
		};
	}

	[Fact]
	public void TradesCostPriceTimesCountUpToTenSharesTheCashAndTheHolding()
	{
		using var play = new Play();
		UnityEngine.Random.InitState(1);
		var noted = new List<(int price, int count, int cash, int held)>();
		// Eleven presses each time, one more than the ten-share cap, so the cap or the cash is
		// what stops the count.
		var m = new Driver("cpu1") { Move = Trades(noted, ("buy", "s", 11), ("buy", "h", 11), ("sell", "s", 11)) };
		// Runs until all three trades are noted and the turn has passed, so their display lines
		// have all been printed.
		m.Stop = x => noted.Count == 3 && x.CC.TURN == x.CC.PLAYER2;
		string[] lines = m.Run(play).Split('\n');
		Assert.Equal(3, noted.Count);
		var (price, count, cash, held) = noted[0];
		// Buying: the count goes up while the cash covers one more share, and never past ten.
		Assert.Equal(Math.Min(10, cash / price), count);
		Assert.Contains("[text] /Buying/Image/total = " + price + " × " + count + " = " + price * count, lines);
		Assert.Contains("[text] /Central_menu/P1/P1_assets/Image/Cash = " + (cash - price * count), lines);
		Assert.Contains("[text] /Central_menu/P1/P1_stock_s/Image/Stock = " + count, lines);
		(price, count, cash, held) = noted[1];
		// The second buy has to be the cash-limited case; for example, cash 200 at price 30 gives
		// a count of 6.
		Assert.True(cash / price < 10, "the second buy is held back by the cash");
		Assert.Equal(cash / price, count);
		Assert.Contains("[text] /Central_menu/P1/P1_assets/Image/Cash = " + (cash - price * count), lines);
		// Selling: the count stops at the shares held and the cash rises by price times count.
		(price, count, cash, held) = noted[2];
		// Selling with more presses than shares held stops at the holding, so the spade holding
		// ends at 0.
		Assert.Equal(held, count);
		Assert.Contains("[text] /Saling/Image/total = " + price + " × " + count + " = " + price * count, lines);
		Assert.Contains("[text] /Central_menu/P1/P1_assets/Image/Cash = " + (cash + price * count), lines);
		Assert.Contains("[text] /Central_menu/P1/P1_stock_s/Image/Stock = 0", lines);
	}

	[Fact]
	public void ASaleInForceWhileInDebtGivesThePricesBackAfterTheTrade()
	{
		using var play = new Play();
		UnityEngine.Random.InitState(1);
		var noted = new List<(int price, int count, int cash, int held)>();
		int[] before = null;
		// A single buy with no presses; only the price at the moment of the trade matters here.
		var m = new Driver("cpu1") { Move = Trades(noted, ("buy", "s", 0)) };
		m.Watch = x =>
		{
			CardControl cc = x.CC;
			// As a Sale card in force (it puts Surge and Advance out) and a debt leave them, before the trade is opened.
			if (before == null && cc.TURN == cc.PLAYER1 && Driver.At(cc.tradingcheck, menuposi))
			{
				// Set once, at the first trade prompt on player 1's turn: a Sale in force with
				// Surge and Advance off, and cash of -100 for the debt.
				cc.salemode = 1; cc.surgemode = 0; cc.advancemode = 0; cc.P1_cash = -100;
				before = new[] { cc.s_stock_value, cc.h_stock_value, cc.d_stock_value, cc.c_stock_value };
			}
		};
		m.Stop = x => noted.Count == 1 && x.CC.STOCK_MODE == 0;
		m.Run(play);
		// Integer arithmetic: a spade price of 40 becomes 40 * 3 / 4 = 30 for the trade.
		Assert.Equal(before[0] * 3 / 4, noted[0].price);
		// After the trade, all four suit prices must match the values recorded before the Sale
		// took effect.
		Assert.Equal(before, new[] { m.CC.s_stock_value, m.CC.h_stock_value, m.CC.d_stock_value, m.CC.c_stock_value });
	}

	[Fact]
	public void TheLowerHandTotalChoosesFirstAndWhoeverStartsPaysTheOther50()
	{
		using var play = new Play();
		// Seed 1: the CPU's three cards add up to less; it takes the first turn.
		UnityEngine.Random.InitState(1);
		// Two clicks after the battle press: the second answers the turn choice, which on this
		// seed belongs to the CPU.
		string[] lines = play.Run("title", "press /Canvas/cpu click_battle", "press cpu1 cpu1_battle", "click", "click").Split('\n');
		CardControl cc = GameObject.Find("cardset").GetComponent<CardControl>();
		// Sums skip the -1 empty slots, so only the dealt cards count.
		Assert.True(cc.p2cn.Where(c => c != -1).Sum() < cc.p1cn.Where(c => c != -1).Sum());
		Assert.Contains("[text] /Turnselect/Playername = リズは", lines);
		// Only the player's cash shows 650, never the CPU's, so the 50 went from the CPU, which
		// starts, to the player.
		Assert.Contains("[text] /Central_menu/P1/P1_assets/Image/Cash = 650", lines);
		Assert.DoesNotContain("[text] /Central_menu/P2/P2_assets/Image/Cash = 650", lines);
		Assert.Contains("[text] /Turn_Display/Image/Playername = リズのターンです▼", lines);

		// Seed 2: the player's cards add up to less; passing hands the first turn over and pays nothing.
		UnityEngine.Random.InitState(2);
		// On this seed the player chooses and presses kokoselect, handing the first turn to the
		// CPU.
		lines = play.Run("title", "press /Canvas/cpu click_battle", "press cpu1 cpu1_battle", "click", "press Turnselect kokoselect").Split('\n');
		cc = GameObject.Find("cardset").GetComponent<CardControl>();
		Assert.True(cc.p1cn.Where(c => c != -1).Sum() < cc.p2cn.Where(c => c != -1).Sum());
		Assert.Contains("[text] /Turnselect/Playername = ボビーは", lines);
		Assert.Equal(cc.PLAYER2, cc.TURN);
		Assert.Contains("[text] /Turn_Display/Image/Playername = リズのターンです▼", lines);
		// No cash line of 650 for either side: choosing to go second moves no money.
		Assert.DoesNotContain(lines, l => l.EndsWith("_assets/Image/Cash = 650"));
	}

	[Fact]
	public void TheFirstSettlementAfterEightTurnsPaysDividendsAndThe300Bonus()
	{
		using var play = new Play();
		UnityEngine.Random.InitState(1);
		var noted = new List<(int price, int count, int cash, int held)>();
		int turns = -1, cash = -1, held = 0, cpuHeld = 0, price = 0;
		// Five spades bought, so there is a holding to pay a dividend on.
		var m = new Driver("cpu1") { Move = Trades(noted, ("buy", "s", 5)) };
		m.Watch = x =>
		{
			CardControl cc = x.CC;
			// Records the figures once, the first time the settlement panel shows, before any
			// settlement money arrives.
			if (cash < 0 && Driver.At(cc.kessan_S, menuposi))
			{
				turns = cc.turn_count; cash = cc.P1_cash; held = cc.P1_s_stock; cpuHeld = cc.P2_s_stock; price = cc.s_stock_value;
			}
		};
		// Stops as soon as the cash moves from the recorded value, that is, once the settlement
		// has been paid.
		m.Stop = x => cash >= 0 && x.CC.P1_cash != cash;
		string[] lines = m.Run(play).Split('\n');
		Assert.Equal(8, turns);
		Assert.Equal(5, held);
		// A fifth of the value held, rounded up; halved (up) when the CPU holds more of that suit.
		double dividend = Math.Ceiling(held * price * 0.2);
		if (cpuHeld > held) dividend = Math.Ceiling(dividend / 2.0);
		Assert.Contains("[text] /Kessan/Image/Player1/s_h = " + dividend, lines);
		Assert.Contains("[text] /Kessan/Image/Player1/Bonus = 300", lines);
		Assert.Contains("[text] /Kessan/Image/Player1/total_1 = " + (300 + dividend), lines);
		Assert.Contains("[text] /Central_menu/P1/P1_assets/Image/Cash = " + (cash + 300 + (int)dividend), lines);
	}

	[Fact]
	public void AMatchEndsWhenThePlayerOnTurnHas3000()
	{
		using var play = new Play();
		UnityEngine.Random.InitState(5);
		int winner = 0, assets = 0;
		var m = new Driver("cpu1") { MaxSteps = 300 };
		m.Watch = x =>
		{
			CardControl cc = x.CC;
			// The assets fields are private and are read by reflection on each step.
			int a1 = (int)typeof(CardControl).GetField("P1_assets", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(cc);
			int a2 = (int)typeof(CardControl).GetField("P2_assets", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(cc);
			// The player whose turn it is when game_clear first shows counts as the winner, along
			// with that player's assets at that moment.
			if (winner == 0 && Driver.At(cc.game_clear, menuposi)) { winner = cc.TURN; assets = cc.TURN == cc.PLAYER1 ? a1 : a2; }
		};
		m.Stop = x => winner != 0;
		string[] lines = m.Run(play).Split('\n');
		Assert.Equal(m.CC.PLAYER2, winner);
		Assert.True(assets >= 3000, "the winner has " + assets);
		Assert.Contains("[text] /Game_Clear/Image/Playername = リズ", lines);
		Assert.Contains("[text] /Game_Clear/Image/goal_value = 3000Dを達成しました", lines);
	}
}
