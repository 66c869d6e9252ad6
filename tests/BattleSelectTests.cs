/*
 * Runs the battle select and title scenes on a saved game with scripted commands, then checks the
 * tagged lines they print. Each test builds a fresh Play, writes a save for Alice with the given
 * prefs lines and runs one scene. It then filters the output by prefix, such as [show], [text] or
 * [scene], and compares those lines in order. The choice of match is read from the static
 * BattleSelect.BATTLEMODE after the run.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Battle select: opponents by progress, menu help, and starting a CPU or story match.</summary>
public class BattleSelectTests
{
	/// <summary>
	/// Carriage returns are dropped first, so output with Windows line ends splits the same way.
	/// The kept lines stay in output order.
	/// </summary>
	static string[] Lines(string output, string start)
	{
		return output.Replace("\r", "").Split('\n').Where(l => l.StartsWith(start)).ToArray();
	}

	/// <summary>
	/// Progress p shows the first p - 1 opponents, but never fewer than one. Progress 1 and 2 both
	/// show only cpu1, and progress 6 shows all five.
	/// </summary>
	[Theory]
	[InlineData(1, 1)]
	[InlineData(2, 1)]
	[InlineData(3, 2)]
	[InlineData(4, 3)]
	[InlineData(5, 4)]
	[InlineData(6, 5)]
	public void ProgressUnlocksTheOpponents(int progress, int shown)
	{
		using var play = new Play();
		play.Save("Alice", "i progress " + progress);
		string output = play.Run("battle_select", Enumerable.Range(1, 5).Select(n => "show /Canvas/Image/cpu" + n).ToArray());
		// Each show line is cut at " pos=", so only the path and the active flag are compared.
		// Progress 3, for example, expects cpu1 and cpu2 active=True and cpu3 to cpu5
		// active=False.
		Assert.Equal(Enumerable.Range(1, 5).Select(n => "[show] /Canvas/Image/cpu" + n + " active=" + (n <= shown)),
			Lines(output, "[show] ").Select(l => l.Substring(0, l.IndexOf(" pos="))));
	}

	[Fact]
	public void HoveringAnOpponentOrBackPrintsItsHelpLine()
	{
		using var play = new Play();
		play.Save("Alice", "i progress 6");
		string output = play.Run("battle_select", "hover cpu1", "hover cpu2", "hover cpu3", "hover cpu4", "hover cpu5", "hover back", "click",
			"show display_menu");
		// There are seven text lines: one for each hovered button, then an empty text after the
		// click. Text prints only when its value changes, so a repeated text would give no line.
		Assert.Equal(new[] { "バランスタイプ", "ダイヤタイプ", "クラブタイプ", "スペードタイプ", "ハートタイプ", "タイトルに戻ります", "" }
			.Select(t => "[text] /Canvas/Image/menu/Text = " + t), Lines(output, "[text] "));
		Assert.Contains("[show] display_menu active=True pos=(0, 2, 0)", output);
	}

	[Fact]
	public void AHiddenOpponentGivesNoHelpLine()
	{
		using var play = new Play();
		play.Save("Alice", "i progress 1");
		string output = play.Run("battle_select", "hover cpu1", "hover cpu2");
		// With progress 1 only cpu1 is shown, so hovering the hidden cpu2 clears the help label
		// instead of naming a type.
		Assert.Equal(new[] { "[text] /Canvas/Image/menu/Text = バランスタイプ", "[text] /Canvas/Image/menu/Text = " }, Lines(output, "[text] "));
	}

	[Fact]
	public void ModoruGoesBackToTheTitle()
	{
		using var play = new Play();
		play.Save("Alice");
		string output = play.Run("battle_select", "press /Canvas/Image/modoru modoru");
		// The first [scene] line is the run's own starting scene, so a scene change shows up as a
		// second line.
		Assert.Equal(new[] { "[scene] battle_select", "[scene] title" }, Lines(output, "[scene] "));
	}

	/// <summary>
	/// BATTLEMODE ends one above the CPU number (cpu3 gives 4), and the game scene's start panel
	/// names the opponent.
	/// </summary>
	[Theory]
	[InlineData(1, "vsリズ")]
	[InlineData(2, "vsキャロル")]
	[InlineData(3, "vsジョン")]
	[InlineData(4, "vsウィリー")]
	[InlineData(5, "vsピーター")]
	public void ACpuButtonStartsItsMatch(int cpu, string opponent)
	{
		using var play = new Play();
		play.Save("Alice", "i progress 6");
		// BATTLEMODE is static and keeps any earlier test's value, so it is zeroed before the run.
		BattleSelect.BATTLEMODE = 0;
		string output = play.Run("battle_select", "press /Canvas/Image/cpu" + cpu + " cpu" + cpu + "_battle");
		Assert.Equal(cpu + 1, BattleSelect.BATTLEMODE);
		Assert.Equal(new[] { "[scene] battle_select", "[scene] game" }, Lines(output, "[scene] "));
		Assert.Contains("[se] nyuzyo", output);
		Assert.Contains("[text] /Touchtostart/Image/Text = " + opponent, output);
	}

	[Fact]
	public void StoryStartsTheFirstRoundFromTheTitle()
	{
		using var play = new Play();
		play.Save("Alice");
		BattleSelect.BATTLEMODE = 0;
		string output = play.Run("title", "press /Canvas/story story_battle");
		// Story is BATTLEMODE 7. Its first round is against the same opponent as cpu1, with the
		// round number written before the name.
		Assert.Equal(7, BattleSelect.BATTLEMODE);
		Assert.Equal(new[] { "[scene] title", "[scene] game" }, Lines(output, "[scene] "));
		Assert.Contains("[text] /Touchtostart/Image/Text = 1回戦 vsリズ", output);
	}

	[Fact]
	public void AGapInTheDeckAsksBeforeACpuMatch()
	{
		using var play = new Play();
		// A -1 in deck slot 7 makes a gap, so pressing cpu3 raises the defaultcheck question at
		// (0, 1, 0) instead of starting a match.
		play.Save("Alice", "i progress 6", "i p1tc_deck7 -1");
		string output = play.Run("battle_select", "press /Canvas/Image/cpu3 cpu3_battle", "show defaultcheck",
			"press /Canvas/Image/cpu1 cpu1_battle", "press /Canvas/Image/modoru modoru",
			"press /defaultcheck/no defaultcheck_no", "show defaultcheck", "prefs defaultdeck", "press /Canvas/Image/modoru modoru");
		Assert.Equal(new[] { "[show] defaultcheck active=True pos=(0, 1, 0)", "[show] defaultcheck active=True pos=(-0.18, -15.364418, 0)" },
			Lines(output, "[show] "));
		// The cpu1 press made while the question is up starts no match. Answering no moves the
		// panel to the same resting position that labels use, and only one title load follows the
		// two modoru presses.
		Assert.Equal(new[] { "[scene] battle_select", "[scene] title" }, Lines(output, "[scene] "));
		Assert.Equal("0", play.Pref("defaultdeck"));

		BattleSelect.BATTLEMODE = 0;
		// The second run answers yes, so defaultdeck becomes 1 and the match starts. With cpu2,
		// BATTLEMODE is 3.
		output = play.Run("battle_select", "press /Canvas/Image/cpu2 cpu2_battle", "press /defaultcheck/yes defaultcheck_yes", "prefs defaultdeck");
		Assert.Equal(3, BattleSelect.BATTLEMODE);
		Assert.Equal(new[] { "[scene] battle_select", "[scene] game" }, Lines(output, "[scene] "));
		Assert.Contains("[text] /Touchtostart/Image/Text = vsキャロル", output);
		Assert.Equal("1", play.Pref("defaultdeck"));
	}

	[Fact]
	public void AGapInTheDeckAsksBeforeTheStoryAndLocksTheTitle()
	{
		using var play = new Play();
		// A 0 in slot 0 counts as a gap too, so the story button also asks first.
		play.Save("Alice", "i p1tc_deck0 0");
		string output = play.Run("title", "press /Canvas/story story_battle", "show defaultcheck", "press /Canvas/shop click_shop",
			"press /defaultcheck/no defaultcheck_no", "show defaultcheck", "prefs defaultdeck", "press /Canvas/shop click_shop");
		Assert.Equal(new[] { "[show] defaultcheck active=True pos=(0, 1, 0)", "[show] defaultcheck active=True pos=(-0.18, -15.364418, 0)" },
			Lines(output, "[show] "));
		// Only one shop load follows the two shop presses. No stores defaultdeck 0, and the later
		// yes stores 1 and starts round one.
		Assert.Equal(new[] { "[scene] title", "[scene] shop" }, Lines(output, "[scene] "));
		Assert.Equal("0", play.Pref("defaultdeck"));

		BattleSelect.BATTLEMODE = 0;
		output = play.Run("title", "press /Canvas/story story_battle", "press /defaultcheck/yes defaultcheck_yes", "prefs defaultdeck");
		Assert.Equal(7, BattleSelect.BATTLEMODE);
		Assert.Equal(new[] { "[scene] title", "[scene] game" }, Lines(output, "[scene] "));
		Assert.Contains("[text] /Touchtostart/Image/Text = 1回戦 vsリズ", output);
		Assert.Equal("1", play.Pref("defaultdeck"));
	}
}
