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
	const string Menu = "(2.33, 0.17, 0)", Menu2 = "(0, 3.07, 0)", Menu3 = "(0, 0, 0)";

	static readonly string[] Panels = { "Waku1_Turn", "touchtostart", "turnselect", "turn_display", "drowturn_MAX", "tarotdrowturn_MAX",
		"tarotcarduse", "tradingcheck", "buyandsell", "buyandsell_cancel", "toshicheck_buy_S", "buying", "saling", "toshicheck", "toshiselect_S",
		"suitselect_s", "investing", "game_clear", "replay" };
	static readonly string[] Cards = "shdc".SelectMany(s => Enumerable.Range(1, 13).Select(n => "/Cards/" + s + "/" + s + n.ToString("00"))).ToArray();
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
		int looked = -1, moves;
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
			if (queue.Count == 0 && !Done) Decide();
			return queue.Count > 0 ? queue.Dequeue() : null;
		}

		/// <summary>The position each show line printed since the look began, by path.</summary>
		Dictionary<string, string> Board()
		{
			var seen = new Dictionary<string, string>();
			foreach (string l in output.ToString().Substring(looked).Split('\n').Where(l => l.StartsWith("[show] ")))
			{
				string[] p = l.Substring(7).Split(' ', 2);
				seen[p[0]] = p[1];
			}
			return seen;
		}

		void Decide()
		{
			string text = output.ToString();
			if (text.Contains("[text] /result_menu/Image/winner") || moves >= maxMoves || Until(text))
			{
				Done = true;
				queue.Enqueue("prefs money story progress");
				queue.Enqueue("quit");
				return;
			}
			if (pending != null)
			{
				Action act = pending;
				pending = null;
				act();
				if (queue.Count > 0) return;
			}
			if (looked < 0)
			{
				looked = text.Length;
				foreach (string p in Panels) queue.Enqueue("show " + p);
				return;
			}
			Dictionary<string, string> b = Board();
			looked = -1;
			moves++;
			bool at(string panel, string pos) { return b.TryGetValue(panel, out string s) && s.Contains("pos=" + pos); }
			bool mine = b["Waku1_Turn"].StartsWith("active=True");
			if (!mine || at("touchtostart", Menu) || at("game_clear", Menu) || at("replay", Menu)) { queue.Enqueue("click"); return; }
			if (at("turnselect", Menu)) queue.Enqueue("press /Turnselect/yes senkouselect");
			else if (at("drowturn_MAX", Menu))
			{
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
				for (int i = 0; i < 10; i++) queue.Enqueue("press /Buying/Image/yes trade_plus");
				queue.Enqueue("press /Buying/Image/decide trade_decide");
			}
			else if (at("saling", Menu3))
			{
				for (int i = 0; i < 3; i++) queue.Enqueue("press /Saling/Image/yes trade_plus");
				queue.Enqueue("press /Saling/Image/decide trade_decide");
			}
			else if (at("toshicheck", Menu)) queue.Enqueue(Passive ? "press /Toshicheck/Image/no inventment_menu_no" : "press /Toshicheck/Image/yes inventment_menu_yes");
			else if (at("investing", Menu3)) queue.Enqueue("press /Investing/Image/yes investment_decide");
			else if (b["suitselect_s"].StartsWith("active=True")) Raise();
			else queue.Enqueue("click");
		}

		/// <summary>Clicks the first object found at one of the positions, then runs after.</summary>
		void Pick(IEnumerable<string> paths, string[] positions, string after, Action done)
		{
			Look(paths, seen =>
			{
				done();
				string hit = positions.SelectMany(pos => seen.Where(kv => kv.Value.Contains("pos=" + pos))).Select(kv => kv.Key).FirstOrDefault();
				queue.Enqueue(hit == null ? "click" : "click " + hit);
				queue.Enqueue(after);
			});
		}

		/// <summary>Raises every hand card but the clubs, then invests them in spades.</summary>
		void Raise()
		{
			string[] hand = { "(-6.95, -7.65, 0)", "(-5.4, -7.65, 0)", "(-3.85, -7.65, 0)", "(-6.95, -10.4, 0)", "(-5.4, -10.4, 0)" };
			Look(Cards.Where(c => !c.StartsWith("/Cards/c/")), seen =>
			{
				foreach (var kv in seen)
					if (hand.Any(h => kv.Value.Contains("pos=" + h))) queue.Enqueue("click " + kv.Key);
				queue.Enqueue("click suitselect_s");
			});
		}

		void Look(IEnumerable<string> paths, Action<Dictionary<string, string>> act)
		{
			int from = output.ToString().Length;
			foreach (string p in paths) queue.Enqueue("show " + p);
			pending = () =>
			{
				var seen = new Dictionary<string, string>();
				foreach (string l in output.ToString().Substring(from).Split('\n').Where(l => l.StartsWith("[show] ")))
				{
					string[] p = l.Substring(7).Split(' ', 2);
					if (!seen.ContainsKey(p[0])) seen[p[0]] = p[1];
				}
				act(seen);
			};
		}
		Action pending;
	}

	/// <summary>Plays from the scene with the simple player; returns the output.</summary>
	static string PlayMatch(Play play, string scene, int seed, int maxMoves, params string[] first)
	{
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
		return Enumerable.Range(0, 20).Select(i => "i p1tc_deck" + i + " " + cards[i % cards.Length]).Concat(new[] { "i money 1000", "i progress 6" }).ToArray();
	}

	static string[] Lines(string output, string start) { return output.Split('\n').Where(l => l.StartsWith(start)).ToArray(); }

	[Fact]
	public void SetUpDealsThreeTrumpsAndTwoTarotsFromTheSavedDeckAndLabelsTheStart()
	{
		using var play = new Play();
		play.SetPrefs(SavedDeck(29, 27, 28, 26, 25, 24, 23, 22, 21, 18, 17, 16, 15, 14, 13, 12, 11, 10, 9, 6));
		UnityEngine.Random.InitState(2);
		string o = play.Run("battle_select", new[] { Start, "click" }.Concat(Cards.Concat(Tarots.Select(t => t + "(Clone)")).Select(p => "show " + p)).ToArray());
		Assert.Contains("[text] /Touchtostart/Image/Text = vsリズ", o);
		Assert.Contains("[text] /Infometion/Image/trumpmaisu = 46", o);
		Assert.Contains("[text] /Turnselect/Playername = ボビーは", o);
		string[] shown = o.Split('\n').Where(l => l.StartsWith("[show] ") && !l.EndsWith("missing")).ToArray();
		string[] hand = { "(-6.95, -7.65, 0)", "(-5.4, -7.65, 0)", "(-3.85, -7.65, 0)" };
		Assert.Equal(3, shown.Count(l => l.StartsWith("[show] /Cards/") && hand.Any(h => l.Contains("pos=" + h))));
		Assert.Equal(3, shown.Count(l => l.StartsWith("[show] /Cards/") && l.Contains("pos=(-0.21, 12.2, 0)")));
		// The player's two from the saved deck face up in slots 1 and 2; Riz's two (Reuse, Salary) kept hidden.
		Assert.Contains("[show] Wand(Clone) active=True pos=(-2.35, -2.75, 0)", o);
		Assert.Contains("[show] Suspension(Clone) active=True pos=(0.8, -2.75, 0)", o);
		Assert.Equal(2, shown.Count(l => (l.Contains("Reuse(Clone)") || l.Contains("Salary(Clone)")) && l.Contains("pos=(-0.21, 12.2, 0)")));
		Assert.Equal(4, shown.Count(l => l.Contains("(Clone)")));
	}

	[Fact]
	public void PlayerTurnGoesFirstDrawsUsesATarotTradesInvestsAndEnds()
	{
		using var play = new Play();
		play.SetPrefs(SavedDeck(1));
		UnityEngine.Random.InitState(2);
		string[] cpu = Enumerable.Repeat("click", 9).ToArray();
		string o = play.Run("battle_select", new[] { Start, "click", "press /Turnselect/yes senkouselect", "click", "click", "show tarotdrowturn", "click",
			"show tarotcarduse", "click Salary(Clone)", "click taroteffect", "press /Tradingcheck/Image/yes stocks_trade_menu_yes",
			"press /Buyandsell/buy stocks_trade_buy", "click", "click suitselect_s", "press /Buying/Image/yes trade_plus", "press /Buying/Image/yes trade_plus",
			"press /Buying/Image/decide trade_decide", "press /Toshicheck/Image/yes inventment_menu_yes", "click", "click /Cards/h/h09", "click /Cards/h/h06",
			"click suitselect_h", "press /Investing/Image/yes investment_decide" }.Concat(cpu).Concat(new[] { "click", "click",
			"press /Tarotcarduse/Image/yes tarotcard_donotuse", "press /Tradingcheck/Image/yes stocks_trade_menu_yes", "press /Buyandsell/sell stocks_trade_sell",
			"click", "click suitselect_s", "press /Saling/Image/yes trade_plus", "press /Saling/Image/decide trade_decide",
			"press /Toshicheck/Image/no inventment_menu_no" }).ToArray());
		string[] steps = {
			"[text] /Turnselect/Playername = ボビーは",
			"[text] /Turn_Display/Image/Playername = ボビーのターンです▼",
			"[text] /Central_menu/P2/P2_assets/Image/Cash = 650",          // going first pays the other 50
			"[text] /Infometion/Image/trumpmaisu = 45",                     // the trump draw
			"[show] tarotdrowturn active=True pos=(0, 3.07, 0)",            // odd turn: the tarot draw
			"[show] tarotcarduse active=True pos=(2.33, 0.17, 0)",
			"[text] /Taroteffect/Image/Text = ボビーは0Dを得た",               // Salary used
			"[text] /Buying/Image/total = 40 × 2 = 80",
			"[text] " + Cash + " = 520",
			"[text] /Central_menu/P1/P1_stock_s/Image/Stock = 2",
			"[text] /Investing/Image/After/total_a = 15",                  // hearts 9 and 6
			"[text] /Central_menu/Level_h/Image/Level = 2",
			"[text] /Turn_Display/Image/Playername = リズのターンです▼",
			"[text] /Turn_Display/Image/Playername = ボビーのターンです▼",
			"[text] /Saling/Image/total = 44 × 1 = 44",
			"[text] " + Cash + " = 564",
			"[text] /Central_menu/P1/P1_stock_s/Image/Stock = 1",
			"[text] /Turn_Display/Image/Playername = リズのターンです▼" };
		int at = 0;
		foreach (string step in steps)
		{
			at = o.IndexOf(step, at);
			Assert.True(at >= 0, "missing in order: " + step);
		}
		Assert.DoesNotContain("[show] tarotdrowturn active=True pos=(0, 3.07, 0)", o.Substring(o.IndexOf("[text] /Turn_Display/Image/Turn = 2")));
	}

	[Fact]
	public void FullHandsDiscardTheTrumpForFiftyAndTheTarotFree()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		var output = new StringWriter();
		UnityEngine.Random.InitState(1);
		var player = new Player(output, 400, Start, "press /Canvas/defaultcheck defaultcheck_yes") { Passive = true };
		player.Until = text => player.FullTarot > 0 && player.FullTrump > 0;
		Program.Run("battle_select", player, output);
		string o = output.ToString();
		Assert.DoesNotContain("[error]", o);
		int[] cash = Lines(o, "[show] " + Cash).Select(l => int.Parse(l.Substring(l.IndexOf("text=") + 5))).ToArray();
		Assert.Equal(cash[0] - 50, cash[1]);
		Assert.Equal("[show] tarotcarduse active=True pos=(2.33, 0.17, 0)", Lines(o, "[show] tarotcarduse").Last());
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
	[InlineData("press /Canvas/Image/cpu1 cpu1_battle", 1, "リズ")]
	[InlineData("press /Canvas/Image/cpu2 cpu2_battle", 3, "キャロル")]
	public void CpuTakesItsTurnOneStepPerClick(string press, int seed, string cpu)
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		string turn = "[text] /Turn_Display/Image/Playername = " + cpu + "のターンです▼";
		string o = PlayUntil(play, seed, text => text.Contains(turn) && text.IndexOf("ボビーのターンです▼", text.IndexOf(turn)) > 0, press, "press /Canvas/defaultcheck defaultcheck_yes");
		o = o.Substring(o.IndexOf(turn));
		Assert.True(Lines(o, "[show] Waku1_Turn active=False").Length >= 5, "the CPU's turn takes one click per step");
		Assert.Contains("[text] /Infometion/Image/trumpmaisu = ", o);      // the draw
		Assert.Contains("[se] drow", o);
		Assert.Contains("[text] /Taroteffect/Image/Text = ", o);           // a tarot card used
		Assert.Contains("[se] konyu", o);                                  // a trade
		Assert.Contains("[text] /Central_menu/P2/P2_stock_", o);
		Assert.Contains("[text] /Turn_Display/Image/Playername = ボビーのターンです▼", o);
	}

	static string Value(string line) { return line.Substring(line.IndexOf(" = ") + 3).Trim(); }

	[Fact]
	public void SeasonsTurnEveryTwoRoundsSettlementPaysAndForecastsComeTrue()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		string o = PlayUntil(play, 1, text => text.Contains("[text] /Kessan/Image/Player2/Bonus = 300"), Start, "press /Canvas/defaultcheck defaultcheck_yes");
		string[] lines = o.Split('\n');
		Assert.Equal(new[] { "春", "夏", "秋" }, Lines(o, "[text] /Central_menu/Turn_display/Image/Season = ").Select(Value));
		int summer = Array.FindIndex(lines, l => l.StartsWith("[text] /Central_menu/Turn_display/Image/Season = 夏"));
		Assert.Contains("[text] /Central_menu/Turn_display/Image/Turn = 3", lines.Skip(summer).Take(3));
		// Settlement: the 300 bonus and each suit's dividend, added to the cash.
		int k = Array.FindIndex(lines, l => l.StartsWith("[text] /Kessan/Image/Player1/Playername"));
		int before = int.Parse(Value(lines.Take(k).Last(l => l.StartsWith("[text] " + Cash))));
		int total = int.Parse(Value(lines.First(l => l.StartsWith("[text] /Kessan/Image/Player1/total_1"))));
		Assert.Equal(300 + new[] { "s_h", "h_h", "d_h", "c_h" }.Sum(x => int.Parse(Value(lines.First(l => l.StartsWith("[text] /Kessan/Image/Player1/" + x))))), total);
		Assert.True(total > 300);
		Assert.Equal(before + total, int.Parse(Value(lines.Skip(k).First(l => l.StartsWith("[text] " + Cash)))));
		// The forecast names a phenomenon; the event of the same name follows and changes a suit's value.
		string forecast = Value(Lines(o, "[text] /NP_forecast_S/Image/NPname").First());
		int ev = Array.FindIndex(lines, l => l == "[text] /NP_event_S/Image/NPname = " + forecast);
		Assert.True(ev > 0, "no event for " + forecast);
		Assert.Contains(lines.Skip(ev).Take(6), l => l.Contains("/Image/Stock_Value = "));
	}

	[Fact]
	public void WaitRoomCancelAndHelpTitlebackGoBackToTheTitle()
	{
		using var play = new Play();
		play.SetPrefs(SavedDeck(1));
		string o = play.Run("battle_select", Start, "press /taiki_menu/Image/cancel cancel", "press /Canvas/cpu click_battle", Start, "click",
			"press /Central_menu/Help helpclick", "press /Help_menu/Image/yes titleback_yes");
		Assert.Equal(new[] { "battle_select", "game", "title", "battle_select", "game", "title" }, Lines(o, "[scene]").Select(l => l.Substring(8).Trim()));
		Assert.Equal(2, Lines(o, "[se] modoru").Length);
	}

	[Fact]
	public void MatchAgainstCpu1PlaysToTheResultAndPaysTheWin()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		string o = PlayMatch(play, "battle_select", 1, 300, Start, "press /Canvas/defaultcheck defaultcheck_yes");
		Assert.DoesNotContain("[error]", o);
		int clear = o.IndexOf("[text] /Game_Clear/Image/goal_value = 3000Dを達成しました");
		Assert.True(clear > 0 && o.IndexOf("[text] /Game_Clear/Image/Playername = ボビー") > 0);
		Assert.True(o.IndexOf("[text] /result_menu/Image/winner = ボビー") > clear);
		Assert.True(int.Parse(Value(Lines(o, "[text] /result_menu/Image/asset1").Single())) >= 3000);
		Assert.Contains("[text] /seisan/Image/money = 300", o);
		Assert.Equal("1300", play.Pref("money"));
	}

	[Fact]
	public void MatchAgainstCpu2PlaysToTheResultAndPaysTheLoss()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		string o = PlayMatch(play, "battle_select", 1, 800, "press /Canvas/Image/cpu2 cpu2_battle", "press /Canvas/defaultcheck defaultcheck_yes");
		Assert.DoesNotContain("[error]", o);
		Assert.Contains("[text] /Touchtostart/Image/Text = vsキャロル", o);
		Assert.True(o.IndexOf("[text] /result_menu/Image/winner = キャロル") > o.IndexOf("[text] /Game_Clear/Image/Playername = キャロル"));
		Assert.True(int.Parse(Value(Lines(o, "[text] /result_menu/Image/asset2").Single())) >= 3000);
		Assert.Contains("[text] /seisan/Image/money = 100", o);
		Assert.Equal("1100", play.Pref("money"));
	}

	[Fact]
	public void StoryStageWonMovesTheStoryOnAndPays()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 1", "i story 0");
		string o = PlayMatch(play, "title", 1, 400, "press /Canvas/story story_battle", "press /Canvas/defaultcheck defaultcheck_yes");
		Assert.DoesNotContain("[error]", o);
		Assert.Contains("[text] /Touchtostart/Image/Text = 1回戦 vsリズ", o);
		Assert.Contains("[text] /result_menu/Image/winner = ボビー", o);
		Assert.Contains("[text] /seisan/Image/money = 300", o);
		Assert.Equal(new[] { "1300", "1", "2" }, new[] { play.Pref("money"), play.Pref("story"), play.Pref("progress") });
	}

	[Fact]
	public void LongMatchSurvivesTheTrumpPileRunningOut()
	{
		using var play = new Play();
		play.SetPrefs("i money 1000", "i progress 6");
		var output = new StringWriter();
		UnityEngine.Random.InitState(1);
		var first = new[] { Start, "press /Canvas/defaultcheck defaultcheck_yes" }.Concat(Enumerable.Repeat("press /taiki_menu/Image/goal_up goal_up", 4));
		Program.Run("battle_select", new Player(output, 2500, first.ToArray()) { Passive = true }, output);
		string o = output.ToString();
		Assert.DoesNotContain("[error]", o);
		Assert.Contains("[text] /Central_menu/Turn_display/Image/Goal = 5000", o);
		string[] pile = Lines(o, "[text] /Infometion/Image/trumpmaisu = ").Select(Value).ToArray();
		int empty = Array.IndexOf(pile, "0");
		Assert.True(empty > 0, "the pile never ran out");
		Assert.True(int.Parse(pile[empty + 1]) > 30, "reshuffled");
		Assert.Contains("[text] /result_menu/Image/winner = リズ", o);
		Assert.Contains("[text] /Game_Clear/Image/goal_value = 5000Dを達成しました", o);
	}
}
