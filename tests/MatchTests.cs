/*
 * Plays whole matches from the battle-select or title scene with scripted readers, checking
 * set-up, turn flow, trades, settlement, seasons, effects and the payout, mostly from the printed
 * "[text]", "[show]", "[se]" and "[scene]" lines. Player is a rule-based opponent. It alternates
 * between queueing a batch of show commands and reading the positions they printed, then chooses
 * one move. Script replays fixed command lists and steps that can read the output so far. Each
 * match is seeded through UnityEngine.Random.InitState just before Program.Run, and
 * PlayerChoosesSeed searches for a seed on which the player chooses who starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The match: set-up, the player's and the CPUs' turns, seasons, settlement, the end.</summary>
public class MatchTests
{
	const string Start = "press /Canvas/Image/cpu1 cpu1_battle";
	const string Cash = "/Central_menu/P1/P1_assets/Image/Cash";
	/// <summary>
	/// Positions as they appear in show lines, matched as substrings of "pos=..." rather than
	/// compared as numbers.
	/// </summary>
	const string Menu = "(2.33, 0.17, 0)", Menu2 = "(0, 3.07, 0)", Menu3 = "(0, 0, 0)";

	/// <summary>
	/// Shown on every look of Player; Decide reads the Waku1_Turn and suitselect_s entries
	/// directly, so those two must stay in this list.
	/// </summary>
	static readonly string[] Panels = { "Waku1_Turn", "touchtostart", "turnselect", "turn_display", "drowturn_MAX", "tarotdrowturn_MAX",
		"tarotcarduse", "tradingcheck", "buyandsell", "buyandsell_cancel", "toshicheck_buy_S", "buying", "saling", "toshicheck", "toshiselect_S",
		"suitselect_s", "investing", "game_clear", "replay" };
	/// <summary>
	/// The 52 card paths, suits s, h, d and c with ranks 01 to 13, e.g. "/Cards/h/h07".
	/// </summary>
	static readonly string[] Cards = "shdc".SelectMany(s => Enumerable.Range(1, 13).Select(n => "/Cards/" + s + "/" + s + n.ToString("00"))).ToArray();
	/// <summary>
	/// Tarot prefab names in deck order: saved deck number m names Tarots[m - 1], so 1 is Salary
	/// and 8 is Reuse.
	/// </summary>
	static readonly string[] Tarots = { "Salary", "Exchange", "Swaphand", "Seven", "Import", "Realization", "Renewal", "Reuse", "Sword", "Cup",
		"Coin", "Wand", "Oversupply", "Selection", "Dedication", "Return", "Retention", "Advance", "Sale", "Surge", "Suspension", "Ban",
		"Balance", "Mercy", "Calm", "Plunder", "Double", "Seizure", "Harvest" };

	/// <summary>Feeds the start one command at a time: a look at the board (show lines, no frames), then
	/// the simple player's move, until the result is shown or the moves run out. On the CPU's turn it
	/// clicks; on its own it goes first, draws, discards a drawn card on a full hand, never plays a
	/// tarot card, buys up to ten spades and invests every hand card but the clubs in spades (a
	/// passive player trades and invests nothing), and sells three shares when cash is short.</summary>
	sealed class Player : TextReader
	{
		readonly StringWriter output;
		readonly Queue<string> queue = new Queue<string>();
		/// <summary>
		/// lookStart is -1 between looks; during a look it holds the output length at which that
		/// look's show lines begin. moves counts decisions, capped by maxMoves.
		/// </summary>
		int lookStart = -1, moves;
		readonly int maxMoves;
		public bool Done, Passive;
		/// <summary>Full hands met on the player's turn: trump, tarot.</summary>
		public int FullTrump, FullTarot;
		/// <summary>Ends the play early when this holds on the output so far.</summary>
		public Func<string, bool> Until = text => false;

		public Player(StringWriter output, int maxMoves, params string[] first)
		{
			this.output = output;
			this.maxMoves = maxMoves;
			foreach (string c in first) queue.Enqueue(c);
		}

		public override string ReadLine()
		{
			// A new decision is made only when the queue has drained, so every queued command has
			// run and printed before the output is read.
			if (queue.Count == 0 && !Done) Decide();
			// Returns null once Done and the final commands are used up.
			return queue.Count > 0 ? queue.Dequeue() : null;
		}

		/// <summary>The position each show line printed since the look began, by path.</summary>
		Dictionary<string, string> Board()
		{
			var seen = new Dictionary<string, string>();
			// The text after "[show] " splits once into path and state; a later line for the same
			// path overwrites an earlier one.
			foreach (string l in output.ToString().Substring(lookStart).Split('\n').Where(l => l.StartsWith("[show] ")))
			{
				string[] p = l.Substring(7).Split(' ', 2);
				seen[p[0]] = p[1];
			}
			return seen;
		}

		void Decide()
		{
			string text = output.ToString();
			// The end comes on the result line, the move cap or Until; the prefs line then prints
			// money, story and progress before quit.
			if (text.Contains("[text] /result_menu/Image/winner") || moves >= maxMoves || Until(text))
			{
				Done = true;
				queue.Enqueue("prefs money story progress");
				queue.Enqueue("quit");
				return;
			}
			// A pending look from Pick or Raise runs once its show commands have printed; it
			// returns here only if it queued something.
			if (pending != null)
			{
				Action act = pending;
				pending = null;
				act();
				if (queue.Count > 0) return;
			}
			// Phase one of a move queues the panel shows and returns; the next call reads them as
			// the board.
			if (lookStart < 0)
			{
				lookStart = text.Length;
				foreach (string p in Panels) queue.Enqueue("show " + p);
				return;
			}
			Dictionary<string, string> board = Board();
			// Resetting lookStart makes the following decision start a fresh look.
			lookStart = -1;
			moves++;
			bool at(string panel, string pos) { return board.TryGetValue(panel, out string s) && s.Contains("pos=" + pos); }
			bool mine = board["Waku1_Turn"].StartsWith("active=True");
			// Off the player's turn, and on the start, clear and replay screens, a click is all
			// that is needed.
			if (!mine || at("touchtostart", Menu) || at("game_clear", Menu) || at("replay", Menu)) { queue.Enqueue("click"); return; }
			if (at("turnselect", Menu)) queue.Enqueue("press /Turnselect/yes senkouselect");
			else if (at("drowturn_MAX", Menu))
			{
				// Cash is shown before and after the trump discard, so the two cash lines bracket
				// it; the passive player prints cash only here.
				queue.Enqueue("show " + Cash);
				Pick(Cards, new[] { "(-3.81, -10.4, 0)" }, "show " + Cash, () => FullTrump++);
			}
			else if (at("tarotdrowturn_MAX", Menu2)) Pick(Tarots.Select(t => t + "(Clone)"), new[] { "(2.64, 3.05, 0)", "(-2.35, -2.75, 0)" }, "show tarotcarduse", () => FullTarot++);
			else if (at("tarotcarduse", Menu)) queue.Enqueue("press /Tarotcarduse/Image/yes tarotcard_donotuse");
			else if (at("tradingcheck", Menu)) queue.Enqueue(Passive ? "press /Tradingcheck/Image/no stocks_trade_menu_no" : "press /Tradingcheck/Image/yes stocks_trade_menu_yes");
			else if (at("buyandsell", Menu)) queue.Enqueue("press /Buyandsell/buy stocks_trade_buy");
			else if (at("buyandsell_cancel", Menu)) queue.Enqueue("click suitselect_s");
			else if (at("buying", Menu3))
			{
				// Ten presses reach the ten-share cap; any press beyond what the cash allows adds
				// nothing.
				for (int i = 0; i < 10; i++) queue.Enqueue("press /Buying/Image/yes trade_plus");
				queue.Enqueue("press /Buying/Image/decide trade_decide");
			}
			else if (at("saling", Menu3))
			{
				// Three presses sell up to three shares.
				for (int i = 0; i < 3; i++) queue.Enqueue("press /Saling/Image/yes trade_plus");
				queue.Enqueue("press /Saling/Image/decide trade_decide");
			}
			else if (at("toshicheck", Menu)) queue.Enqueue(Passive ? "press /Toshicheck/Image/no inventment_menu_no" : "press /Toshicheck/Image/yes inventment_menu_yes");
			else if (at("investing", Menu3)) queue.Enqueue("press /Investing/Image/yes investment_decide");
			else if (board["suitselect_s"].StartsWith("active=True")) Raise();
			else queue.Enqueue("click");
		}

		/// <summary>Clicks the first object found at one of the positions, by its name and position, then runs after.</summary>
		void Pick(IEnumerable<string> paths, string[] positions, string after, Action onPick)
		{
			Look(paths, seen =>
			{
				onPick();
				// Positions are tried in order, and the first shown object at a position wins. The
				// command carries the name plus x and y, e.g. "click Salary(Clone) 2.64 3.05";
				// with no hit it is a bare click.
				string hit = positions.SelectMany(pos => seen.Where(kv => kv.Value.Contains("pos=" + pos))
					.Select(kv => kv.Key + " " + string.Join(" ", pos.Trim('(', ')').Split(", ").Take(2)))).FirstOrDefault();
				queue.Enqueue(hit == null ? "click" : "click " + hit);
				queue.Enqueue(after);
			});
		}

		/// <summary>Raises every hand card but the clubs, then invests them in spades.</summary>
		void Raise()
		{
			// The three upper and two lower hand slots; only cards found at these places are
			// clicked.
			string[] hand = { "(-6.95, -7.65, 0)", "(-5.4, -7.65, 0)", "(-3.85, -7.65, 0)", "(-6.95, -10.4, 0)", "(-5.4, -10.4, 0)" };
			Look(Cards.Where(c => !c.StartsWith("/Cards/c/")), seen =>
			{
				foreach (var kv in seen)
					if (hand.Any(h => kv.Value.Contains("pos=" + h))) queue.Enqueue("click " + kv.Key);
				queue.Enqueue("click suitselect_s");
			});
		}

		void Look(IEnumerable<string> paths, Action<List<KeyValuePair<string, string>>> act)
		{
			// The offset is taken before the shows are queued, so the pending action reads only
			// lines those shows print.
			int from = output.ToString().Length;
			foreach (string p in paths) queue.Enqueue("show " + p);
			pending = () =>
			{
				var seen = new List<KeyValuePair<string, string>>();
				foreach (string l in output.ToString().Substring(from).Split('\n').Where(l => l.StartsWith("[show] ")))
				{
					string[] p = l.Substring(7).Split(' ', 2);
					// A list rather than a dictionary, so several copies sharing one name each
					// keep their own position.
					seen.Add(new KeyValuePair<string, string>(p[0], p[1]));
				}
				act(seen);
			};
		}
		Action pending;
	}

	/// <summary>Plays from the scene with the simple player; returns the output.</summary>
	static string PlayMatch(Play play, string scene, int seed, int maxMoves, params string[] first)
	{
		// The seed is set immediately before the run, so nothing between can consume random
		// numbers.
		UnityEngine.Random.InitState(seed);
		var output = new StringWriter();
		var player = new Player(output, maxMoves, first);
		Program.Run(scene, player, output);
		play.Output = output.ToString();
		return play.Output;
	}

	/// <summary>Prefs with a saved tarot deck of twenty cards cycling through these, money 1000, all CPUs open.</summary>
	static string[] SavedDeck(params int[] cards)
	{
		// Slot i takes cards[i % cards.Length]: SavedDeck(1, 2) gives 1, 2, 1, 2, and so on.
		return Enumerable.Range(0, 20).Select(i => "i p1tc_deck" + i + " " + cards[i % cards.Length]).Concat(new[] { "i money 1000", "i progress 6" }).ToArray();
	}

	static string[] Lines(string output, string start) { return output.Split('\n').Where(l => l.StartsWith(start)).ToArray(); }

	[Fact]
	public void SetUpDealsThreeTrumpsAndTwoTarotsFromTheSavedDeckAndLabelsTheStart()
	{
		// Twenty kinds Riz's deck lacks; hers: Salary, Import, Seven, Sale, Surge, Reuse, Exchange, Renewal.
		int[] mine = { 29, 27, 28, 26, 25, 24, 23, 22, 21, 18, 17, 16, 15, 14, 13, 12, 11, 10, 9, 6 };
		string[] riz = { "Salary", "Import", "Seven", "Sale", "Surge", "Reuse", "Exchange", "Renewal" };
		using var play = new Play();
		play.SetPrefs(SavedDeck(mine));
		UnityEngine.Random.InitState(2);
		// After the start, every card and tarot is shown, so the positions of all dealt cards
		// appear in the output.
		string o = play.Run("battle_select", new[] { Start, "click" }.Concat(Cards.Concat(Tarots.Select(t => t + "(Clone)")).Select(p => "show " + p)).ToArray());
		Assert.Contains("[text] /Touchtostart/Image/Text = vsリズ", o);
		// 52 cards less three dealt to each hand leaves 46 in the pile.
		Assert.Contains("[text] /Infometion/Image/trumpmaisu = 46", o);
		string[] shown = o.Split('\n').Where(l => l.StartsWith("[show] ") && !l.EndsWith("missing")).ToArray();
		string[] hand = { "(-6.95, -7.65, 0)", "(-5.4, -7.65, 0)", "(-3.85, -7.65, 0)" };
		foreach (string h in hand) Assert.Single(shown, l => l.StartsWith("[show] /Cards/") && l.Contains("pos=" + h));
		// The CPU's three cards lie at its hidden position.
		Assert.Equal(3, shown.Count(l => l.StartsWith("[show] /Cards/") && l.Contains("pos=(-0.21, 12.2, 0)")));
		// The player's two from the saved deck lie face up in slots 1 and 2; Riz's are kept out of sight.
		string[] own = shown.Where(l => mine.Any(m => l.StartsWith("[show] " + Tarots[m - 1] + "(Clone)"))).ToArray();
		Assert.Equal(2, own.Length);
		Assert.Single(own, l => l.EndsWith("pos=(-2.35, -2.75, 0)"));
		Assert.Single(own, l => l.EndsWith("pos=(0.8, -2.75, 0)"));
		// One or two lines, as the CPU's two cards may be of one kind and share a name.
		Assert.InRange(shown.Count(l => riz.Any(r => l.StartsWith("[show] " + r + "(Clone) active=True pos=(-0.21, 12.2, 0)"))), 1, 2);
	}

	/// <summary>Feeds the start a script whose steps may look at the output so far (a step that
	/// returns nothing is dropped; a step may put itself back to repeat).</summary>
	sealed class Script : TextReader
	{
		readonly StringWriter output;
		public readonly LinkedList<Func<string, IEnumerable<string>>> Steps = new LinkedList<Func<string, IEnumerable<string>>>();
		readonly Queue<string> queue = new Queue<string>();
		public Script(StringWriter output) { this.output = output; }
		public Script Then(params string[] commands) { Steps.AddLast(text => commands); return this; }
		public Script Then(Func<string, IEnumerable<string>> step) { Steps.AddLast(step); return this; }
		public override string ReadLine()
		{
			// Steps run lazily, each on the output printed so far; a step that yields nothing is
			// dropped and the next one is tried.
			while (queue.Count == 0 && Steps.Count > 0)
			{
				var step = Steps.First.Value;
				Steps.RemoveFirst();
				foreach (string c in step(output.ToString())) queue.Enqueue(c);
			}
			return queue.Count > 0 ? queue.Dequeue() : null;
		}
	}

	/// <summary>The first seed from 1 on where the player, not the CPU, chooses who starts.</summary>
	static int PlayerChoosesSeed(string[] prefs)
	{
		// Each seed gets a fresh Play; 0 is returned if none of seeds 1 to 19 fits.
		for (int seed = 1; seed < 20; seed++)
		{
			using var play = new Play();
			play.SetPrefs(prefs);
			UnityEngine.Random.InitState(seed);
			if (play.Run("battle_select", Start, "click").Contains("[text] /Turnselect/Playername = ボビーは")) return seed;
		}
		return 0;
	}

	[Fact]
	public void PlayerTurnGoesFirstDrawsUsesATarotTradesInvestsAndEnds()
	{
		string[] prefs = SavedDeck(1);
		int seed = PlayerChoosesSeed(prefs);
		using var play = new Play();
		play.SetPrefs(prefs);
		var output = new StringWriter();
		string[] hand = { "(-6.95, -7.65, 0)", "(-5.4, -7.65, 0)", "(-3.85, -7.65, 0)", "(-6.95, -10.4, 0)", "(-5.4, -10.4, 0)" };
		var script = new Script(output).Then(Start, "click", "press /Turnselect/yes senkouselect", "click", "click", "show tarotdrowturn", "click",
			"show tarotcarduse", "click Salary(Clone)", "click taroteffect", "press /Tradingcheck/Image/yes stocks_trade_menu_yes",
			"press /Buyandsell/buy stocks_trade_buy", "click", "click suitselect_s", "press /Buying/Image/yes trade_plus", "press /Buying/Image/yes trade_plus",
			"press /Buying/Image/decide trade_decide", "press /Toshicheck/Image/yes inventment_menu_yes", "click")
			.Then(Cards.Select(c => "show " + c).ToArray());
		// Raise the hand cards of the first card's suit, invest them in that suit, then click through Riz's turn.
		string suit = null;
		script.Then(text =>
		{
			// Reads the last full card listing from s01 onward and keeps paths at hand places; in
			// "/Cards/h/h07", index 7 is the suit letter h.
			string[] held = Lines(text.Substring(text.LastIndexOf("[show] /Cards/s/s01")), "[show] /Cards/").Where(l => hand.Any(h => l.Contains("pos=" + h)))
				.Select(l => l.Split(' ')[1]).ToArray();
			suit = held[0].Substring(7, 1);
			return held.Where(c => c.Substring(7, 1) == suit).Select(c => "click " + c)
				.Concat(new[] { "click suitselect_" + suit, "press /Investing/Image/yes investment_decide" });
		});
		Func<string, IEnumerable<string>> cpu = null;
		int clicks = 0;
		// Clicks until the turn banner has been printed three times (player, CPU, player again),
		// putting itself back at the front each time, with at most 40 clicks.
		cpu = text => { if (text.Split("のターンです▼").Length < 4 && clicks++ < 40) { script.Steps.AddFirst(cpu); return new[] { "click" }; } return new string[0]; };
		// The second player turn declines the tarot and sells one spade share, with cash shown
		// just before and after the sale.
		script.Then(cpu).Then("click", "click", "press /Tarotcarduse/Image/yes tarotcard_donotuse", "press /Tradingcheck/Image/yes stocks_trade_menu_yes",
			"press /Buyandsell/sell stocks_trade_sell", "click", "click suitselect_s", "show " + Cash, "press /Saling/Image/yes trade_plus",
			"press /Saling/Image/decide trade_decide", "press /Toshicheck/Image/no inventment_menu_no", "show " + Cash);
		UnityEngine.Random.InitState(seed);
		Program.Run("battle_select", script, output);
		string o = output.ToString();
		Assert.DoesNotContain("[error]", o);
		string[] steps = {
			"[text] /Turnselect/Playername = ボビーは",
			"[text] /Turn_Display/Image/Playername = ボビーのターンです▼",
			"[text] /Central_menu/P2/P2_assets/Image/Cash = 650",          // going first pays the other 50
			"[text] /Infometion/Image/trumpmaisu = 45",                     // the trump draw
			"[show] tarotdrowturn active=True pos=" + Menu2,            // odd turn: the tarot draw
			"[show] tarotcarduse active=True pos=" + Menu,
			"[text] /Taroteffect/Image/Text = ボビーは0Dを得た",               // Salary used
			"[text] /Buying/Image/total = 40 × 2 = 80",
			"[text] " + Cash + " = 520",
			"[text] /Central_menu/P1/P1_stock_s/Image/Stock = 2",
			"[se] card",                                                    // cards raised
			"[text] /Investing/Image/After/total_a = ",
			"[text] /Turn_Display/Image/Playername = リズのターンです▼",
			"[text] /Turn_Display/Image/Playername = ボビーのターンです▼",
			"[text] /Saling/Image/total = ",
			"[text] /Central_menu/P1/P1_stock_s/Image/Stock = 1",
			"[text] /Turn_Display/Image/Playername = リズのターンです▼" };
		int at = 0;
		foreach (string step in steps)
		{
			// Each search starts where the previous match was found, so the lines must appear in
			// this order.
			at = o.IndexOf(step, at);
			Assert.True(at >= 0, "missing in order: " + step);
		}
		// Turn 2 is even, so no tarot draw may show after its banner.
		Assert.DoesNotContain("[show] tarotdrowturn active=True pos=" + Menu2, o.Substring(o.IndexOf("[text] /Turn_Display/Image/Turn = 2")));
		// The level line for the chosen suit must show a positive investment, and the after-total
		// printed following the card sound must equal it.
		int invested = int.Parse(Value(Lines(o, "[text] /Central_menu/Level_" + suit + "/Image/Investment = ").First()));
		Assert.True(invested > 0);
		Assert.Equal("[text] /Investing/Image/After/total_a = " + invested, Lines(o.Substring(o.IndexOf("[se] card")), "[text] /Investing/Image/After/total_a = ").First().Trim());
		// The sale pays the price shown for one share.
		string sale = Lines(o, "[text] /Saling/Image/total = ").Last();
		int[] cash = Lines(o, "[show] " + Cash).Select(l => int.Parse(l.Substring(l.IndexOf("text=") + 5))).ToArray();
		// For example, a sale line "... = 40" with cash shown at 480 before requires 520 after.
		Assert.Equal(cash[0] + int.Parse(sale.Substring(sale.LastIndexOf(" = ") + 3)), cash[1]);
	}

	[Fact]
	public void FullHandsDiscardTheTrumpForFiftyAndTheTarotFree()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		var output = new StringWriter();
		UnityEngine.Random.InitState(1);
		// Accepts the default deck and plays passively, so no trade or investment interferes with
		// the discards.
		var player = new Player(output, 400, Start, "press /Canvas/defaultcheck defaultcheck_yes") { Passive = true };
		player.Until = text => player.FullTarot > 0 && player.FullTrump > 0;
		Program.Run("battle_select", player, output);
		string o = output.ToString();
		Assert.DoesNotContain("[error]", o);
		int[] cash = Lines(o, "[show] " + Cash).Select(l => int.Parse(l.Substring(l.IndexOf("text=") + 5))).ToArray();
		// The first two cash lines are the pair shown around the trump discard, which costs
		// exactly 50.
		Assert.Equal(cash[0] - 50, cash[1]);
		// After the tarot discard, the flow has to reach the use prompt.
		Assert.Equal("[show] tarotcarduse active=True pos=" + Menu, Lines(o, "[show] tarotcarduse").Last());
	}

	[Fact]
	public void OnAFullTarotHandTheDrawnCardIsDiscardedByItsPositionThoughAHeldCardHasItsName()
	{
		using var play = new Play();
		// An all-Salary deck makes the drawn card share its name with the four held ones.
		play.SetPrefs(SavedDeck(1));
		var output = new StringWriter();
		UnityEngine.Random.InitState(1);
		var player = new Player(output, 400, Start) { Passive = true };
		player.Until = text => player.FullTarot > 0;
		Program.Run("battle_select", player, output);
		string o = output.ToString();
		Assert.DoesNotContain("[error]", o);
		// Every copy is shown, the four held and the drawn one; the click at the drawn one's place discards it.
		Assert.Equal(5, Lines(o, "[show] Salary(Clone) ").Length);
		Assert.Contains("[show] Salary(Clone) active=True pos=(2.64, 3.05, 0)", o);
		TarotCardControl tc = GameObject.Find("NP").GetComponent<TarotCardControl>();
		Assert.Equal(new[] { 1, 1, 1, 1 }, tc.p1tc);
		Assert.Equal(-1, tc.drowtcard);
		// Four copies remain in the hand area below y 0; the discarded one no longer counts.
		Assert.Equal(4, Engine.All().Count(g => g.name == "Salary(Clone)" && g.transform.localPosition.y < 0));
		Assert.Equal("[show] tarotcarduse active=True pos=" + Menu, Lines(o, "[show] tarotcarduse").Last());
	}

	/// <summary>Plays with the simple player until the line is printed; returns the output.</summary>
	static string PlayUntil(Play play, int seed, Func<string, bool> until, params string[] first)
	{
		var output = new StringWriter();
		UnityEngine.Random.InitState(seed);
		Program.Run("battle_select", new Player(output, 400, first) { Until = until }, output);
		play.Output = output.ToString();
		Assert.DoesNotContain("[error]", play.Output);
		return play.Output;
	}

	[Theory]
	[InlineData(Start, 1, "リズ")]
	[InlineData("press /Canvas/Image/cpu2 cpu2_battle", 3, "キャロル")]
	public void CpuTakesItsTurnOneStepPerClick(string press, int seed, string cpu)
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		string turn = "[text] /Turn_Display/Image/Playername = " + cpu + "のターンです▼";
		// Runs until the CPU's banner appears and the player's banner follows it; the output is
		// then cut to start at the CPU's turn.
		string o = PlayUntil(play, seed, text => text.Contains(turn) && text.IndexOf("ボビーのターンです▼", text.IndexOf(turn)) > 0, press, "press /Canvas/defaultcheck defaultcheck_yes");
		o = o.Substring(o.IndexOf(turn));
		// Player shows Waku1_Turn on each look and clicks once per look on the CPU's turn, so five
		// inactive lines mean at least five steps.
		Assert.True(Lines(o, "[show] Waku1_Turn active=False").Length >= 5, "the CPU's turn takes one click per step");
		Assert.Contains("[text] /Infometion/Image/trumpmaisu = ", o);      // the draw
		Assert.True(Lines(o, "[se] drow").Length >= 2, "the trump and the tarot drawn and placed");
		Assert.Contains("[se] konyu", o);                                  // a trade
		Assert.Contains("[text] /Central_menu/P2/P2_stock_", o);
		Assert.Contains("[text] /Turn_Display/Image/Playername = ボビーのターンです▼", o);
	}

	/// <summary>
	/// The text after the first " = ": "[text] ... Cash = 520" gives "520".
	/// </summary>
	static string Value(string line) { return line.Substring(line.IndexOf(" = ") + 3).Trim(); }

	[Fact]
	public void SeasonsTurnEveryTwoRoundsSettlementPaysAndForecastsComeTrue()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		// Plays until both the CPU's settlement bonus and an event have been printed.
		string o = PlayUntil(play, 1, text => text.Contains("[text] /Kessan/Image/Player2/Bonus = 300") && text.Contains("[text] /NP_event_S/Image/NPname"),
			Start, "press /Canvas/defaultcheck defaultcheck_yes");
		string[] lines = o.Split('\n');
		Assert.Equal(new[] { "春", "夏", "秋" }, Lines(o, "[text] /Central_menu/Turn_display/Image/Season = ").Select(Value).Take(3));
		int summer = Array.FindIndex(lines, l => l.StartsWith("[text] /Central_menu/Turn_display/Image/Season = 夏"));
		// Turn 3 must appear within the three lines after summer begins.
		Assert.Contains("[text] /Central_menu/Turn_display/Image/Turn = 3", lines.Skip(summer).Take(3));
		// Settlement: the 300 bonus and each suit's dividend, added to the cash.
		int k = Array.FindIndex(lines, l => l.StartsWith("[text] /Kessan/Image/Player1/Playername"));
		// The cash before settlement is the last cash line before the settlement header; the first
		// one after it must equal that cash plus the total.
		int before = int.Parse(Value(lines.Take(k).Last(l => l.StartsWith("[text] " + Cash))));
		int total = int.Parse(Value(lines.First(l => l.StartsWith("[text] /Kessan/Image/Player1/total_1"))));
		Assert.Equal(300 + new[] { "s_h", "h_h", "d_h", "c_h" }.Sum(x => int.Parse(Value(lines.First(l => l.StartsWith("[text] /Kessan/Image/Player1/" + x))))), total);
		Assert.True(total > 300);
		Assert.Equal(before + total, int.Parse(Value(lines.Skip(k).First(l => l.StartsWith("[text] " + Cash)))));
		// The forecast names a phenomenon; the event of the same name follows, and one on a suit's value changes it.
		string forecast = Value(Lines(o, "[text] /NP_forecast_S/Image/NPname").First());
		int ev = Array.FindIndex(lines, l => l == "[text] /NP_event_S/Image/NPname = " + forecast);
		Assert.True(ev > 0, "no event for " + forecast);
		Assert.StartsWith("[text] /NP_event_S/Image/explain = ", lines[ev + 1]);
		// When the event's explanation contains that term, a Stock_Value line must follow within
		// six lines of the event name.
		if (lines[ev + 1].Contains("符価")) Assert.Contains(lines.Skip(ev).Take(6), l => l.Contains("/Image/Stock_Value = "));
	}

	[Fact]
	public void SpringEffectsGoOnWhenTheMatchStartsAndOff4sLaterOnTheEffectLayer()
	{
		string[] prefs = SavedDeck(1);
		int seed = PlayerChoosesSeed(prefs);
		using var play = new Play();
		play.SetPrefs(prefs);
		var output = new StringWriter();
		string[] effects = { "sakura1", "sakura2", "hanabi1", "hanabi2", "momizi1", "momizi2", "snow1", "snow2", "result_snow" };
		// The emitter and the particle system of each effect, both on or both off.
		Func<string, bool?> emitting = name =>
		{
			bool emit = GameObject.Find(name).GetComponent<ParticleEmitter>().emit;
			return emit == GameObject.Find(name).GetComponent<ParticleSystem>().enableEmission ? emit : null;
		};
		var seen = new List<bool?[]>();
		var script = new Script(output).Then(Start, "click", "press /Turnselect/yes senkouselect")
			.Then(text => { seen.Add(effects.Select(emitting).ToArray()); return new[] { "wait 2.5" }; })
			.Then(text => { seen.Add(effects.Select(emitting).ToArray()); return new string[0]; });
		UnityEngine.Random.InitState(seed);
		Program.Run("battle_select", script, output);
		Assert.DoesNotContain("[error]", output.ToString());
		// At the start only the two sakura effects are on.
		Assert.Equal(new bool?[] { true, true, false, false, false, false, false, false, false }, seen[0]);
		Assert.All(seen[1], on => Assert.Equal(false, on));
		Assert.All(effects, name => Assert.Equal("Effect", GameObject.Find(name).GetComponent<Renderer>().sortingLayerName));
	}

	[Fact]
	public void WaitRoomCancelAndHelpTitlebackGoBackToTheTitle()
	{
		using var play = new Play();
		play.SetPrefs(SavedDeck(1));
		string o = play.Run("battle_select", Start, "press /taiki_menu/Image/cancel cancel", "press /Canvas/cpu click_battle", Start, "click",
			"press /Central_menu/Help helpclick", "press /Help_menu/Image/yes titleback_yes");
		// The scene order covers both routes: cancel in the wait room, then the help menu's
		// title-back.
		Assert.Equal(new[] { "battle_select", "game", "title", "battle_select", "game", "title" }, Lines(o, "[scene]").Select(l => l.Substring(8).Trim()));
		// One "modoru" sound for each return to the title.
		Assert.Equal(2, Lines(o, "[se] modoru").Length);
	}

	/// <summary>Checks game_clear, then the result naming the winner with the goal reached, and the money paid.</summary>
	static void AssertResult(Play play, string o, string cpu)
	{
		Assert.DoesNotContain("[error]", o);
		string winner = Value(Lines(o, "[text] /result_menu/Image/winner = ").Single());
		Assert.Contains(winner, new[] { "ボビー", cpu });
		// The result line must come after the game-clear line that names the same winner.
		Assert.True(o.IndexOf("[text] /result_menu/Image/winner") > o.IndexOf("[text] /Game_Clear/Image/Playername = " + winner));
		Assert.True(int.Parse(Value(Lines(o, winner == cpu ? "[text] /result_menu/Image/asset2" : "[text] /result_menu/Image/asset1").Single())) >= 3000);
		// A CPU win pays 100 and a player win 300, so prefs must start at money 1000 for the final
		// check.
		string paid = winner == cpu ? "100" : "300";
		Assert.Contains("[text] /seisan/Image/money = " + paid, o);
		Assert.Equal((1000 + int.Parse(paid)).ToString(), play.Pref("money"));
	}

	[Fact]
	public void MatchAgainstCpu1PlaysToTheResultAndPays()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		string o = PlayMatch(play, "battle_select", 1, 400, Start, "press /Canvas/defaultcheck defaultcheck_yes");
		Assert.Contains("[text] /Touchtostart/Image/Text = vsリズ", o);
		AssertResult(play, o, "リズ");
	}

	[Fact]
	public void MatchAgainstCpu2PlaysToTheResultAndPays()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		// The cpu2 match is given 800 moves where cpu1 gets 400.
		string o = PlayMatch(play, "battle_select", 1, 800, "press /Canvas/Image/cpu2 cpu2_battle", "press /Canvas/defaultcheck defaultcheck_yes");
		Assert.Contains("[text] /Touchtostart/Image/Text = vsキャロル", o);
		AssertResult(play, o, "キャロル");
	}

	[Fact]
	public void StoryStageWonMovesTheStoryOnAndPays()
	{
		for (int seed = 1; seed <= 3; seed++)
		{
			using var play = new Play();
			play.SetPrefs("i money 1000", "i progress 1", "i story 0");
			string o = PlayMatch(play, "title", seed, 400, "press /Canvas/story story_battle", "press /Canvas/defaultcheck defaultcheck_yes");
			Assert.Contains("[text] /Touchtostart/Image/Text = 1回戦 vsリズ", o);
			AssertResult(play, o, "リズ");
			// A seed on which the CPU won proves nothing about the story, so the next seed is
			// tried.
			if (!o.Contains("[text] /result_menu/Image/winner = ボビー")) continue;
			// A won stage moves story from 0 to 1 and progress from 1 to 2.
			Assert.Equal(new[] { "1", "2" }, new[] { play.Pref("story"), play.Pref("progress") });
			return;
		}
		Assert.Fail("no stage won in three matches");
	}

	[Fact]
	public void LongMatchSurvivesTheTrumpPileRunningOut()
	{
		// A passive player and the goal raised to 5000 make Riz play long enough to use up the pile.
		for (int seed = 1; seed <= 3; seed++)
		{
			using var play = new Play();
			play.SetPrefs("i money 1000", "i progress 6");
			var output = new StringWriter();
			UnityEngine.Random.InitState(seed);
			// Four goal_up presses take the goal to 5000, which the test checks on the goal line.
			var first = new[] { Start, "press /Canvas/defaultcheck defaultcheck_yes" }.Concat(Enumerable.Repeat("press /taiki_menu/Image/goal_up goal_up", 4));
			Program.Run("battle_select", new Player(output, 2500, first.ToArray()) { Passive = true }, output);
			string o = output.ToString();
			Assert.DoesNotContain("[error]", o);
			Assert.Contains("[text] /Central_menu/Turn_display/Image/Goal = 5000", o);
			Assert.Contains("[text] /result_menu/Image/winner = リズ", o);
			Assert.Contains("[text] /Game_Clear/Image/goal_value = 5000Dを達成しました", o);
			string[] pile = Lines(o, "[text] /Infometion/Image/trumpmaisu = ").Select(Value).ToArray();
			// A pile count of 0 followed by a count above 30 means the pile was refilled; a seed
			// whose pile never empties moves on to the next.
			int empty = Array.IndexOf(pile, "0");
			if (empty < 0) continue;
			Assert.True(int.Parse(pile[empty + 1]) > 30, "reshuffled");
			return;
		}
		Assert.Fail("the pile never ran out");
	}
}
