/*
 * Covers the title screen: naming on first launch, the menu lock until initial_ok, the sound and
 * name options, reset, hover help and the buttons that load other screens. Own lists the card
 * kinds. StarterKeys turns them into one prefs command covering every starter key, and
 * AssertStarterData checks the save that command prints.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>The title screen: first launch, options, menu help and the way to the other screens.</summary>
public class TitleTests
{
	const string Parked = "pos=(-0.18, -15.364418, 0)";

	static readonly string[] Own = { "advance", "balance", "ban", "calm", "coin", "cup", "dedication", "double", "exchange", "harvest",
		"import", "mercy", "oversupply", "plunder", "realization", "renewal", "retention", "return", "reuse", "salary", "sale",
		"seizure", "selection", "seven", "surge", "suspension", "swaphand", "sword", "wand" };

	static string[] StarterKeys()
	{
		// Gives 29 "_own" keys, 20 deck slots p1tc_deck0 to p1tc_deck19, and money: 50 keys in
		// all.
		return Own.Select(o => o + "_own").Concat(Enumerable.Range(0, 20).Select(i => "p1tc_deck" + i)).Append("money").ToArray();
	}

	static void AssertStarterData(Play play)
	{
		Assert.Equal("300", play.Pref("money"));
		// Every kind must have a value, and the counts must add up to 20, the same as the number
		// of deck slots, each of which must hold a value above 0.
		Assert.Equal(29, Own.Count(o => play.Pref(o + "_own") != "(none)"));
		Assert.Equal(20, Own.Sum(o => int.Parse(play.Pref(o + "_own"))));
		Assert.All(Enumerable.Range(0, 20), i => Assert.True(int.Parse(play.Pref("p1tc_deck" + i)) > 0));
	}

	[Fact]
	public void FirstLaunchAsksTheNameThenUnlocksTheMenu()
	{
		using var play = new Play();
		string output = play.Run("title", "show /Canvas/namedicide", "prefs " + string.Join(" ", StarterKeys()),
			"press /Canvas/shop click_shop",
			"type playername_initial Alice", "press /Canvas/namedicide/ok namedicide_ok", "prefs playername progress", "show /Canvas/initial",
			"press /Canvas/initial/ok initial_ok", "show /Canvas/initial", "press /Canvas/shop click_shop");
		Assert.Contains("[show] /Canvas/namedicide active=True pos=(0, 1, 0)", output);
		AssertStarterData(play);
		// The shop press made before naming loads nothing; only the one made after initial_ok
		// does, so exactly one shop load appears.
		Assert.Equal(1, output.Split('\n').Count(l => l.StartsWith("[scene] shop")));
		Assert.Equal("Alice", play.Pref("playername"));
		Assert.Equal("1", play.Pref("progress"));
		Assert.Contains("[show] /Canvas/initial active=True pos=(0, 1, 0)", output);
		Assert.Contains("[show] /Canvas/initial active=True " + Parked, output);

		// A second run on the same prefs file skips the name panel and keeps the saved name.
		output = play.Run("title", "show /Canvas/namedicide", "prefs playername progress");
		Assert.DoesNotContain("namedicide active=True pos=(0, 1, 0)", output);
		Assert.Equal("Alice", play.Pref("playername"));
	}

	[Fact]
	public void StartLocksEverySixMenuButtonsUntilInitialOk()
	{
		using var play = new Play();
		string output = play.Run("title", "press /Canvas/story story_battle", "press /Canvas/deckmake click_deckmake",
			"press /Canvas/shop click_shop", "press /Canvas/online lobby_button", "press /Canvas/cpu click_battle",
			"press /Canvas/option option_button", "show OPTION", "press /Canvas/initial/ok initial_ok",
			"press /Canvas/option option_button", "show OPTION");
		// The whole output is compared, so the six presses before initial_ok print nothing at all,
		// OPTION stays inactive, and initial_ok itself prints no line either.
		Assert.Equal(new[] { "[scene] title", "[show] OPTION active=False " + Parked, "[se] click", "[show] OPTION active=True " + Parked },
			output.Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void LaunchBeforeNamingGrantsTheStarterDataAgain()
	{
		using var play = new Play();
		// Progress 0 counts as not yet named, so the starter data is written again: money 50 back
		// to 300, wand_own 3 to 1, deck slot 4 filled. Progress and the stored name stay as they
		// were.
		play.SetPrefs("i progress 0", "i money 50", "i wand_own 3", "i p1tc_deck4 -1", "s playername Old");
		string output = play.Run("title", "show /Canvas/namedicide", "prefs progress playername " + string.Join(" ", StarterKeys()));
		Assert.Contains("[show] /Canvas/namedicide active=True pos=(0, 1, 0)", output);
		AssertStarterData(play);
		Assert.Equal("1", play.Pref("wand_own"));
		Assert.Equal("0", play.Pref("progress"));
		Assert.Equal("Old", play.Pref("playername"));
	}

	[Fact]
	public void TitleStartReadsTheSoundFlagsIntoTheTogglesAndClearsDefaultDeck()
	{
		using var play = new Play();
		// The flags map inverted: BGM 1 shows the toggle off and SE 0 shows it on, which matches
		// the options storing 1 for off and 0 for on.
		play.Save("Alice", "i BGM 1", "i SE 0", "i defaultdeck 1");
		string output = play.Run("title", "show bgmtoggle", "show setoggle", "show playername", "prefs defaultdeck");
		Assert.Contains("[show] bgmtoggle active=True " + Parked + " toggle=off", output);
		Assert.Contains("[show] setoggle active=True " + Parked + " toggle=on", output);
		Assert.Contains("input=Alice", output);
		Assert.Equal("0", play.Pref("defaultdeck"));
	}

	[Fact]
	public void OptionsStoreSoundFlagsAndNameAndShowTheCredits()
	{
		using var play = new Play();
		play.Save("Alice");
		string output = play.Run("title", "press /Canvas/option option_button", "show OPTION",
			"toggle bgmtoggle off", "press /OPTION/bgm bgmonoff", "prefs BGM", "toggle bgmtoggle on", "press /OPTION/bgm bgmonoff", "prefs BGM",
			"toggle setoggle off", "press /OPTION/se seonoff", "prefs SE", "toggle setoggle on", "press /OPTION/se seonoff", "prefs SE",
			"type playername Bob", "press /OPTION/name name_ok",
			"press /OPTION/credit credit_button", "show /credit", "click", "show /credit",
			"press /OPTION/modoru option_modoru", "show OPTION", "prefs playername");
		string[] prefs = output.Split('\n').Where(l => l.StartsWith("[prefs] ")).ToArray();
		Assert.Equal(new[] { "[prefs] BGM = 1", "[prefs] BGM = 0", "[prefs] SE = 1", "[prefs] SE = 0", "[prefs] playername = Bob" }, prefs);
		Assert.Contains("[show] OPTION active=True", output);
		Assert.Contains("[show] /credit active=True pos=(0, 0, 0)", output);
		Assert.Contains("[show] /credit active=True " + Parked, output);
		Assert.Contains("[show] OPTION active=False", output);
	}

	[Fact]
	public void ResetAsksFirstThenRewritesTheStarterDataKeepingTheName()
	{
		using var play = new Play();
		// While the reset prompt is open, the modoru, credit and manual presses do nothing; "no"
		// keeps money 50 and progress 4, and "yes" rewrites the starter data with progress 1 and
		// keeps Bob.
		play.Save("Alice", "i money 50", "i wand_own 3", "i p1tc_deck4 -1", "i progress 4", "s playername Bob");
		string output = play.Run("title", "press /Canvas/option option_button", "press /OPTION/reset reset_button", "show reset_menu",
			"press /OPTION/modoru option_modoru", "press /OPTION/credit credit_button", "press /OPTION/manual click_manual",
			"show OPTION", "show /credit", "press /reset_menu/no reset_button_no", "show reset_menu", "prefs money progress",
			"press /OPTION/reset reset_button", "press /reset_menu/yes reset_button_yes", "show reset_menu",
			"prefs progress playername " + string.Join(" ", StarterKeys()), "press /OPTION/modoru option_modoru", "show OPTION");
		Assert.Contains("[show] reset_menu active=True pos=(0, 1, 0)", output);
		Assert.Contains("[show] OPTION active=True", output);
		Assert.Contains("[show] /credit active=True " + Parked, output);
		Assert.DoesNotContain("[scene] manual", output);
		Assert.Contains("[prefs] money = 50", output);
		Assert.Contains("[prefs] progress = 4", output);
		// The prompt is parked twice, once after "no" and once after "yes".
		Assert.Equal(2, output.Split('\n').Count(l => l == "[show] reset_menu active=True " + Parked));
		AssertStarterData(play);
		Assert.Equal("1", play.Pref("progress"));
		Assert.Equal("Bob", play.Pref("playername"));
		Assert.Contains("[show] OPTION active=False", output);
	}

	[Fact]
	public void HoveringAMenuButtonPrintsItsHelpLine()
	{
		using var play = new Play();
		play.Save("Alice");
		// A bare "hover" clears the help line to an empty text.
		string output = play.Run("title", "hover story", "hover free", "hover net", "hover manual", "hover deck", "hover option", "hover",
			"show display_menu");
		string[] texts = output.Split('\n').Where(l => l.StartsWith("[text] ")).ToArray();
		Assert.Equal(new[] { "トーナメントに出場し優勝を目指します", "今まで戦った相手と対戦します", "オンラインで対戦相手を探し対戦します",
			"新しいタロットカードを購入します", "対戦で使うデッキを編集します", "マニュアルを見たり設定を行います", "" }
			.Select(t => "[text] /Canvas/menu/Text = " + t), texts);
		Assert.Contains("[show] display_menu active=True pos=(0, 2, 0)", output);
	}

	[Theory]
	[InlineData("/Canvas/cpu click_battle", "battle_select")]
	[InlineData("/Canvas/deckmake click_deckmake", "edit_deck")]
	[InlineData("/Canvas/shop click_shop", "shop")]
	[InlineData("/OPTION/manual click_manual", "manual")]
	public void MenuButtonsLoadTheirScreens(string button, string scene)
	{
		using var play = new Play();
		play.Save("Alice");
		// Options are opened first, and the CPU, deck and shop buttons on the canvas still load
		// their screens; Replace removes any "\r" so the match works with either line ending.
		string output = play.Run("title", "press /Canvas/option option_button", "press " + button);
		Assert.Contains("[se] click\n[scene] " + scene + "\n", output.Replace("\r", ""));
	}
}
