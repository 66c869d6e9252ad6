/*
 * Drives the lobby, room list and waiting room from the title, each on a save made by Saved so the
 * menu buttons are unlocked. Assertions look at printed text, sound and scene lines, and often at
 * their order. At finds where a complete line sits in the output, which lets a test require one
 * message to come before another.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The lobby, rooms and waiting room against the PUN stand-in, from the title.</summary>
public class OnlineTests
{
	const string Lobby = "press /Canvas/online lobby_button";
	const string Battle = "press makeroom online_battle";
	const string Cancel = "press /taiki_menu/Image/cancel cancel";
	const string Connecting = "[text] /LOBBY/Image/Text = ロビーに入室しています...";
	const string NoRooms = "[text] /LOBBY/Image/Text = 今部屋はありません";
	const string Waiting = "[text] /taiki_menu/Image/statas = 対戦相手募集中...";

	/// <summary>A first launch through the name panel: starter deck, progress 1, the name saved.</summary>
	static Play Saved(string name)
	{
		var play = new Play();
		play.Save(name);
		return play;
	}

	/// <summary>
	/// Adding "\n" makes the match end at a line end, so a longer line that starts with the same
	/// text isn't taken; it returns -1 when the line is absent.
	/// </summary>
	static int At(string output, string line) { return output.IndexOf(line + "\n"); }

	[Fact]
	public void LobbyButtonOpensTheLobbyAndJoinsIt()
	{
		using var play = Saved("Taro");
		string output = play.Run("title", Lobby, "show /LOBBY", "show makeroom", "show room1", "show room10");
		Assert.Contains("[se] click", output);
		// Connecting must be present and come before NoRooms; if NoRooms is missing, At gives -1
		// and a position of 0 or more is never below it, so the check fails.
		Assert.True(At(output, Connecting) >= 0 && At(output, Connecting) < At(output, NoRooms), output);
		Assert.Contains("[show] /LOBBY active=True", output);
		Assert.Contains("[show] makeroom active=True", output);
		Assert.Contains("[show] room1 active=False", output);
		Assert.Contains("[show] room10 active=False", output);
	}

	[Fact]
	public void LobbyButtonWithAGapInTheDeckShowsDefaultcheck()
	{
		using var play = Saved("Taro");
		// Only the p1tc_deck7 line of the saved prefs is rewritten to -1; with that slot empty,
		// the lobby button shows defaultcheck and never opens or fills the lobby.
		play.SetPrefs(File.ReadAllLines(play.PrefsFile).Select(l => l.StartsWith("i p1tc_deck7 ") ? "i p1tc_deck7 -1" : l).ToArray());
		string output = play.Run("title", Lobby, "show defaultcheck", "show /LOBBY");
		Assert.Contains("[show] defaultcheck active=True pos=(0, 1, 0)", output);
		Assert.Contains("[show] /LOBBY active=False", output);
		Assert.DoesNotContain("/LOBBY/Image/Text", output);
	}

	[Fact]
	public void NewRoomIsListedAndLeavingTheLobbyDisconnects()
	{
		using var play = Saved("Taro");
		string output = play.Run("title", Lobby, "press /LOBBY/Image/newroom make_new_room", "show room1", "show room2",
			"press /LOBBY/Image/modoru lobby_modoru", "show /LOBBY", Lobby);
		Assert.Contains("[text] /LOBBY/Image/Text = 今1部屋あります", output);
		Assert.Contains("[show] room1 active=True", output);
		Assert.Contains("[show] room2 active=False", output);
		Assert.Contains("[se] modoru", output);
		Assert.Contains("[show] /LOBBY active=False", output);
		// Connecting again needs the disconnect; the room left with it is gone from the list.
		Assert.Contains(NoRooms, output.Substring(output.IndexOf("[show] /LOBBY active=False")));
	}

	[Fact]
	public void OnlineBattleWaitsAsMasterAndCancelGoesBack()
	{
		using var play = Saved("");
		string output = play.Run("title", Lobby, Battle, "show taiki", "show /taiki_menu/Image/start",
			"press /taiki_menu/Image/start startgame", "show taiki", Cancel);
		Assert.Contains("[scene] game", output);
		// The master part of OnJoinedRoom deals the trump cards; the master's name is the guest name.
		Assert.Contains("[text] /Infometion/Image/trumpmaisu = 46", output);
		Assert.Matches(new Regex(@"\[text\] /Central_menu/P1/P1_assets/Image/Playername = guest[0-9]+\n"), output);
		Assert.Contains(Waiting, output);
		Assert.Contains("[show] /taiki_menu/Image/start active=False", output);
		// One report comes before and one after pressing start, so the waiting panel stays up
		// after start is pressed.
		Assert.Equal(2, Regex.Matches(output, @"\[show\] taiki active=True").Count);
		Assert.EndsWith("[se] modoru\n[scene] title\n", output);
	}

	[Fact]
	public void JoinWithNoOpenRoomLoadsTheGameOutsideAnyRoom()
	{
		using var play = Saved("Taro");
		string output = play.Run("title", Lobby, "press /LOBBY/Image/join join", "show taiki");
		// With no open room, the join sound is followed directly by the game scene, and no waiting
		// text or player name is written.
		Assert.Contains("[se] nyuzyo\n[scene] game", output);
		Assert.Contains("[show] taiki active=True", output);
		Assert.DoesNotContain(Waiting, output);
		Assert.DoesNotContain("Playername", output);
	}

	[Fact]
	public void SecondOnlineBattleAfterCancelRunsTheMasterPartAgain()
	{
		using var play = Saved("Taro");
		string output = play.Run("title", Lobby, Battle, Cancel, Lobby, Battle);
		// Cutting the output at the last title load keeps only the second lobby visit, so both the
		// connect order and the master part are checked again there.
		string second = output.Substring(output.LastIndexOf("[scene] title"));
		Assert.True(At(second, Connecting) >= 0 && At(second, Connecting) < At(second, NoRooms), output);
		Assert.Contains("[text] /Central_menu/P1/P1_assets/Image/Playername = Taro", second);
		Assert.Contains(Waiting, second);
	}

	[Fact]
	public void CpuBattleAfterOnlinePlayStartsOffline()
	{
		using var play = Saved("Taro");
		string output = play.Run("title", Lobby, Battle, Cancel, "press /Canvas/cpu click_battle",
			"press /Canvas/Image/cpu1 cpu1_battle", "show taiki");
		string cpu = output.Substring(output.LastIndexOf("[scene] game"));
		Assert.Contains("[text] /Touchtostart/Image/Text = vsリズ", cpu);
		Assert.Contains("[text] /Infometion/Image/trumpmaisu = 46", cpu);
		Assert.Contains("[text] /Central_menu/P2/P2_assets/Image/Playername = リズ", cpu);
		// After online play is cancelled, a CPU battle keeps the waiting panel hidden.
		Assert.Contains("[show] taiki active=False", cpu);
		Assert.DoesNotContain(Waiting, cpu);
	}
}
