/*
 * Checks that the title music object stays a single live copy across the menu screens and goes
 * away when the BGM option is off or the game scene loads. It also checks that the PV object moves
 * between a parked spot and a target over time, and that GameInfo reports its constants. The tests
 * feed typed commands in and read back the printed "[show]" lines; Spots pulls x and y from those
 * lines in order, and Near compares them.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The title music across screens, the title's PV slide, and GooglePlayGames.GameInfo.</summary>
public class MusicTests
{
	const string Bgm = "/BGM_title";

	/// <summary>
	/// Counts every object Engine.All returns with exactly this name, active or not, so a second
	/// copy left by a scene reload would make the count 2.
	/// </summary>
	static int BgmCopies() { return Engine.All().Count(go => go.name == "BGM_title"); }

	/// <summary>The x, y of each "show PATH" line, in order.</summary>
	static (float x, float y)[] Spots(string output, string path)
	{
		return output.Split('\n').Where(l => l.StartsWith("[show] " + path + " ")).Select(l =>
		{
			// Takes the text after "pos=(" up to the first ")" and splits it on ", ", so
			// "pos=(-0.18, -15.364418, 0)" gives three parts, of which only x and y are parsed;
			// the invariant culture keeps "." as the decimal point.
			string[] xyz = l.Substring(l.IndexOf("pos=(") + 5).Split(')')[0].Split(", ");
			return (float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture));
		}).ToArray();
	}

	static void Near((float x, float y) want, (float x, float y) got)
	{
		Assert.True(System.Math.Abs(want.x - got.x) < 0.001 && System.Math.Abs(want.y - got.y) < 0.001, $"{got} is not near {want}");
	}

	[Fact]
	public void TitleMusicLivesOnAsOneCopyAcrossTheMenuScreens()
	{
		using var play = new Play();
		string output = play.Run("title", "show " + Bgm, "press /Canvas/initial/ok initial_ok", "press /Canvas/cpu click_battle", "show " + Bgm,
			"press /Canvas/Image/modoru modoru", "show " + Bgm, "press /Canvas/deckmake click_deckmake", "show " + Bgm);
		// Four active reports across title, battle select, title again and deck make, plus a
		// single copy at the end, show the music object carried over without being duplicated.
		Assert.Equal(4, output.Split('\n').Count(l => l.StartsWith("[show] " + Bgm + " active=True")));
		Assert.Equal(1, BgmCopies());
	}

	[Fact]
	public void TitleMusicGoesAwayWhenTurnedOffAndInTheGame()
	{
		using var play = new Play();
		string output = play.Run("title", "press /Canvas/initial/ok initial_ok", "press /Canvas/option option_button",
			"toggle bgmtoggle off", "press /OPTION/bgm bgmonoff", "show " + Bgm, "toggle bgmtoggle on", "press /OPTION/bgm bgmonoff", "show " + Bgm,
			"press /OPTION/modoru option_modoru", "press /Canvas/story story_battle", "show " + Bgm);
		// Substring(7) drops "[show] ", so the expected order is: missing after the off toggle,
		// active at the origin once turned back on, and missing again after the game scene loads.
		Assert.Equal(new[] { Bgm + " missing", Bgm + " active=True pos=(0, 0, 0)", Bgm + " missing" },
			output.Split('\n').Where(l => l.StartsWith("[show] ")).Select(l => l.Substring(7).Trim()));
		Assert.Contains("[scene] game", output);
		Assert.Equal(0, BgmCopies());
	}

	[Fact]
	public void PvSlidesToTheOriginAndBack()
	{
		using var play = new Play();
		string output = play.Run("title", "show /PV", "wait 0.5", "show /PV", "wait 1", "show /PV", "wait 1.5", "show /PV");
		var spots = Spots(output, "/PV");
		Assert.True(spots[0].y < -1 && spots[0].y > -15, "on its way back at 2 s");
		Near((-0.18f, -15.364418f), spots[1]);
		Near((0, 0), spots[2]);
		Near((-0.18f, -15.364418f), spots[3]);
	}

	/// <summary>Runs the title with PV's mode set before the commands, as the scene's Inspector would.</summary>
	sealed class ModeReader : StringReader
	{
		readonly int mode;
		bool set;
		public ModeReader(int mode, string text) : base(text) { this.mode = mode; }
		public override string ReadLine()
		{
			// The set flag limits this to the first line Program.Run reads, so the mode is written
			// before any command runs; it needs an object named PV to exist by then.
			if (!set) { set = true; GameObject.Find("PV").GetComponent<PVControl>().mode = mode; }
			return base.ReadLine();
		}
	}

	[Theory]
	[InlineData(1, -2.7f)]
	[InlineData(2, 0f)]
	public void PvModeChoosesTheTarget(int mode, float targetY)
	{
		using var play = new Play();
		var output = new StringWriter();
		Program.Run("title", new ModeReader(mode, "wait 0.5\nshow /PV\nwait 1\nshow /PV\nwait 1.5\nshow /PV\n"), output);
		Assert.DoesNotContain("[error]", output.ToString());
		var spots = Spots(output.ToString(), "/PV");
		Near((-0.18f, -15.364418f), spots[0]);
		Near((0, targetY), spots[1]);
		Near((-0.18f, -15.364418f), spots[2]);
	}

	[Fact]
	public void GameInfoAnswersFromItsConstants()
	{
		Assert.True(GooglePlayGames.GameInfo.ApplicationIdInitialized());
		Assert.False(GooglePlayGames.GameInfo.IosClientIdInitialized());
	}
}
