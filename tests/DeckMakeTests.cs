/*
 * Drives the deck editor on the starter save and checks its counters, sound cues, saved deck slots
 * and where objects sit. Edit runs the title once, which writes the starter deck, appends progress
 * 1 and any extra prefs to the prefs file, then runs edit_deck with the given commands and a final
 * quit. Results are matched with InOrder, which needs only the expected fragments in sequence and
 * skips any output between them. Label builds the show line of a text label at its resting
 * position.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>The deck editor (edit_deck, DeckMake) on the starter save that the title writes.</summary>
public class DeckMakeTests
{
	/// <summary>
	/// These are card ids as stored in the p1tc_deck slots. The starter deck holds Wand in slot 0
	/// and Balance in slot 1.
	/// </summary>
	const string Wand = "12", Balance = "23", Advance = "18";

	/// <summary>Runs edit_deck on a fresh starter save: the title run once, then progress 1 as after
	/// the name prompt, so that the title does not write the starter deck again on its next start.</summary>
	static string Edit(Play play, params string[] commands) { return Edit(play, new string[0], commands); }

	/// <summary>The same, with more prefs lines added to the starter save.</summary>
	static string Edit(Play play, string[] prefs, params string[] commands)
	{
		play.Run("title", "quit");
		// PlayerPrefs.Load keeps the last line read for a key, so these appended lines override
		// the starter save's values.
		File.AppendAllLines(play.PrefsFile, prefs.Prepend("i progress 1"));
		return play.Run("edit_deck", commands.Append("quit").ToArray());
	}

	/// <summary>Each fragment must appear in the output after the one before it.</summary>
	internal static void InOrder(string output, params string[] fragments)
	{
		int at = 0;
		foreach (string f in fragments)
		{
			// Each search starts just past the end of the previous match, so fragments cannot
			// overlap. A fragment listed twice, such as "[se] deck", needs two separate
			// occurrences.
			int next = output.IndexOf(f, at, StringComparison.Ordinal);
			// The message carries the whole output, so a failing test shows what was actually
			// printed.
			Assert.True(next >= 0, "missing after position " + at + ": " + f + "\n" + output);
			at = next + f.Length;
		}
	}

	/// <summary>The show line of a label (labels rest where the scene made them).</summary>
	internal static string Label(string path, string text) { return "[show] " + path + " active=True pos=(-0.18, -15.364418, 0) text=" + text; }

	[Fact]
	public void OpeningShowsTheStarterDeckWhole()
	{
		using var play = new Play();
		// The starter deck is full at 20 of 20 and counter_check reads OK. Each card counter reads
		// (in deck / owned): exchange is 2 of 2, and advance is 0 of 0 because none are owned.
		string output = Edit(play, "show /1page/Canvas/total_counter", "show /3page/Canvas/counter_check",
			"show /1page/edit_exchange/Exchange/counter", "show /2pageup/up_salary/text/counter",
			"show /3page/edit_wand/Wand/counter", "show /1page/edit_advance/Advance/counter");
		InOrder(output, Label("/1page/Canvas/total_counter", "( 20 / 20 )"), Label("/3page/Canvas/counter_check", "OK！"),
			Label("/1page/edit_exchange/Exchange/counter", "( 2 / 2 )"), Label("/2pageup/up_salary/text/counter", "( 2 / 2 )"),
			Label("/3page/edit_wand/Wand/counter", "( 1 / 1 )"), Label("/1page/edit_advance/Advance/counter", "( 0 / 0 )"));
	}

	[Fact]
	public void SubtractTakesOneOutAndAddPutsItBack()
	{
		using var play = new Play();
		string output = Edit(play, "press /1pageup/up_balance/minus tcsubtract " + Balance, "show /2page/Canvas/total_counter",
			"show /1page/Canvas/counter_check", "show /1page/edit_balance/Balance/counter",
			"press /1pageup/up_balance/plus tcadd " + Balance, "show /2page/Canvas/total_counter", "show /1page/Canvas/counter_check",
			"show /1pageup/up_balance/text/counter");
		// Taking Balance out drops the total to 19, turns counter_check to 不足 and leaves Balance
		// at 0 of 1. Adding it back restores 20 and OK, and both presses play the deck sound.
		// Totals read from different pages agree.
		InOrder(output, "[se] deck", Label("/2page/Canvas/total_counter", "( 19 / 20 )"), Label("/1page/Canvas/counter_check", "不足"),
			Label("/1page/edit_balance/Balance/counter", "( 0 / 1 )"), "[se] deck", Label("/2page/Canvas/total_counter", "( 20 / 20 )"),
			Label("/1page/Canvas/counter_check", "OK！"), Label("/1pageup/up_balance/text/counter", "( 1 / 1 )"));
	}

	[Fact]
	public void AddIsRefusedOnAFullDeckAndAtTheOwnedCount()
	{
		using var play = new Play();
		// One advance owned, none in the deck: refused while the deck is full. With a gap, balance
		// (1 of 1 owned) is refused and advance fills it; then wand is refused on the full deck.
		string output = Edit(play, new[] { "i advance_own 1" }, "press /a tcadd " + Advance, "show /1page/edit_advance/Advance/counter",
			"press /a tcsubtract " + Wand, "press /a tcadd " + Balance, "show /1page/Canvas/total_counter", "show /1page/edit_balance/Balance/counter",
			"press /a tcadd " + Advance, "press /a tcadd " + Wand, "show /1page/Canvas/total_counter", "show /3page/edit_wand/Wand/counter",
			"press /a save_deck", "prefs p1tc_deck0");
		// Exactly two deck sounds play: one for the wand removal and one for the advance add. The
		// three refused adds make no sound.
		Assert.Equal(2, output.Split("[se] deck").Length - 1);
		InOrder(output, Label("/1page/edit_advance/Advance/counter", "( 0 / 1 )"), Label("/1page/Canvas/total_counter", "( 19 / 20 )"),
			Label("/1page/edit_balance/Balance/counter", "( 1 / 1 )"), Label("/1page/Canvas/total_counter", "( 20 / 20 )"),
			Label("/3page/edit_wand/Wand/counter", "( 0 / 1 )"), "[scene] title");
		// Advance fills the gap that Wand left in slot 0, so the saved slot 0 holds Advance's id.
		Assert.Equal(Advance, play.Pref("p1tc_deck0"));
	}

	[Fact]
	public void SavingADeckWithAGapShowsShortageAndSavesNothing()
	{
		using var play = new Play();
		// The click that hides the notice is taken by it: the card under the pointer stays closed.
		string output = Edit(play, "press /a tcsubtract " + Wand, "press /a tcsubtract " + Balance, "press /a tcadd " + Balance,
			"press /1page/Canvas/decide save_deck", "show /1page/shortage", "prefs p1tc_deck0 p1tc_deck1",
			"click /1page/edit_advance/Advance", "show /1page/shortage", "show /1pageup/up_advance");
		InOrder(output, "[show] /1page/shortage active=True pos=(2, 0, 0)", "[prefs] p1tc_deck0 = " + Wand, "[prefs] p1tc_deck1 = " + Balance,
			"[show] /1page/shortage active=True pos=(-2, -1000, 0)", "[show] /1pageup/up_advance active=True pos=(-0.18, -15.364418, 0)");
		Assert.DoesNotContain("[scene] title", output);
	}

	[Fact]
	public void SavingAWholeDeckWritesItsSlotsAndGoesToTheTitle()
	{
		using var play = new Play();
		// Removing Wand and Balance opens slots 0 and 1. Adding Balance then Wand fills those gaps
		// in order, so the saved deck swaps them while slot 19 keeps its 9.
		Edit(play, "press /a tcsubtract " + Wand, "press /a tcsubtract " + Balance, "press /a tcadd " + Balance, "press /a tcadd " + Wand,
			"press /1page/Canvas/decide save_deck", "prefs p1tc_deck0 p1tc_deck1 p1tc_deck19");
		InOrder(play.Output, "[se] modoru", "[scene] title");
		Assert.Equal(Balance, play.Pref("p1tc_deck0"));
		Assert.Equal(Wand, play.Pref("p1tc_deck1"));
		Assert.Equal("9", play.Pref("p1tc_deck19"));
	}

	[Fact]
	public void HyoziGoesBackWithoutSaving()
	{
		using var play = new Play();
		// These are the same edits as the saving test, but cancel leaves the stored slots at the
		// starter's Wand then Balance. It still plays the modoru sound and returns to the title.
		Edit(play, "press /a tcsubtract " + Wand, "press /a tcsubtract " + Balance, "press /a tcadd " + Balance, "press /a tcadd " + Wand,
			"press /1page/Canvas/cancel hyozi", "prefs p1tc_deck0 p1tc_deck1");
		InOrder(play.Output, "[se] modoru", "[scene] title");
		Assert.Equal(Wand, play.Pref("p1tc_deck0"));
		Assert.Equal(Balance, play.Pref("p1tc_deck1"));
	}

	[Fact]
	public void PagesTurnInARingAndTheShortageShowsOnThePageInView()
	{
		using var play = new Play();
		// In and Out are the positions of a page in view and out of view. pageplus goes 1, 2, 3,
		// then back to 1, and pageminus goes 1, 3, 2, so turning wraps both ways.
		const string In = "pos=(-2.540433, -0.04609387, 0)", Out = "pos=(0, -20, 0)";
		string output = Edit(play, "press /1page/Canvas/right pageplus", "show /page1", "show /page2", "show /page2up",
			"press /2page/Canvas/right pageplus", "show /page2", "show /page3up", "press /3page/Canvas/right pageplus", "show /page3", "show /page1",
			"press /1page/Canvas/left pageminus", "show /page1up", "show /page3", "press /3page/Canvas/left pageminus", "show /page2",
			"press /a tcsubtract " + Wand, "press /2page/Canvas/decide save_deck", "show /2page/shortage", "show /1page/shortage");
		// After the two back turns page 2 is in view. The shortage notice then shows on page 2
		// while page 1's stays at rest.
		InOrder(output, "[se] page", "/page1 active=True " + Out, "/page2 active=True " + In, "/page2up active=True " + In,
			"/page2 active=True " + Out, "/page3up active=True " + In, "/page3 active=True " + Out, "/page1 active=True " + In,
			"/page1up active=True " + Out, "/page3 active=True " + In, "/page2 active=True " + In,
			"[show] /2page/shortage active=True pos=(2, 0, 0)", "[show] /1page/shortage active=True pos=(-0.18, -15.364418, 0)");
	}

	[Fact]
	public void ClickingACardOpensItsViewAndModoruBringsTheGridBack()
	{
		using var play = new Play();
		string output = Edit(play, "click /1page/edit_advance/Advance", "show /1pageup/up_advance", "show /1page/edit_advance",
			"show /1page/Canvas/right", "show /3page/Canvas/decide", "press /1page/Canvas/right pageplus", "show /page1",
			"press /1pageup/up_advance/modoru modoru", "show /1pageup/up_advance", "show /1page/edit_advance",
			"show /1page/Canvas/right", "show /3page/Canvas/decide", "show /3page/edit_wand");
		// Opening a card moves its view to (2, 1.1, 0), sends its grid card to (-2, -1000, 0) and
		// deactivates the right arrow and even the third page's decide button. The pageplus press
		// therefore turns nothing and plays no page sound. Modoru undoes each change and puts
		// edit_advance back at its grid place.
		InOrder(output, "[se] click", "/1pageup/up_advance active=True pos=(2, 1.1, 0)", "/1page/edit_advance active=True pos=(-2, -1000, 0)",
			"/1page/Canvas/right active=False", "/3page/Canvas/decide active=False", "/page1 active=True pos=(-0.18, -15.364418, 0)",
			"[se] modoru", "/1pageup/up_advance active=True pos=(-2, -1000, 0)", "/1page/edit_advance active=True pos=(-4.57, 2.66, 0)",
			"/1page/Canvas/right active=True", "/3page/Canvas/decide active=True", "/3page/edit_wand active=True pos=(5.63, -0.94, 0)");
		Assert.DoesNotContain("[se] page", output);
	}

	[Fact]
	public void EveryGridCardOpensItsOwnView()
	{
		// Each name is the card's page digit followed by the card: 3wand gives the grid path
		// /3page/edit_wand/Wand and the view /3pageup/up_wand.
		string[] cards = { "1advance", "1balance", "1ban", "1calm", "1coin", "1cup", "1dedication", "1double", "1exchange", "1harvest",
			"2import", "2mercy", "2oversupply", "2plunder", "2realization", "2renewal", "2reuse", "2retention", "2return", "2salary",
			"3sale", "3seizure", "3selection", "3seven", "3surge", "3suspension", "3swaphand", "3sword", "3wand" };
		using var play = new Play();
		string output = Edit(play, cards.SelectMany(c => new[] {
			"click /" + c[0] + "page/edit_" + c.Substring(1) + "/" + char.ToUpper(c[1]) + c.Substring(2),
			"show /" + c[0] + "pageup/up_" + c.Substring(1), "press /a modoru" }).ToArray());
		// Every view must reach the open position, in list order. Modoru closes each one before
		// the next click.
		InOrder(output, cards.Select(c => "[show] /" + c[0] + "pageup/up_" + c.Substring(1) + " active=True pos=(2, 1.1, 0)").ToArray());
	}
}
