/*
 * Exercises the shop screen by loading its scene directly, with prefs either written by a title
 * run or set with SetPrefs. It checks counters, purchases, the detail view and page turns. Label
 * and InOrder come from DeckMakeTests, and InOrder checks that the given lines appear in that
 * order.
 */
using System.Linq;
using Xunit;

/// <summary>The shop (shop, ShopControl).</summary>
public class ShopTests
{
	static string Label(string path, string text) { return DeckMakeTests.Label(path, text); }

	[Fact]
	public void OpeningShowsTheMoneyOnBothPagesAndEachOwnedCount()
	{
		using var play = new Play();
		// The quick title run writes the first-start data, so the shop opens with 300 money and
		// the starter counts shown as owned out of three.
		play.Run("title", "quit");
		string output = play.Run("shop", "show /1page/Canvas/counter", "show /2page/Canvas/counter", "show /2page/edit_salary/Salary/counter",
			"show /1page/edit_advance/Advance/counter", "show /1pageup/up_exchange/text/counter", "quit");
		DeckMakeTests.InOrder(output, Label("/1page/Canvas/counter", "300"), Label("/2page/Canvas/counter", "300"),
			Label("/2page/edit_salary/Salary/counter", "( 2 / 3 )"), Label("/1page/edit_advance/Advance/counter", "( 0 / 3 )"),
			Label("/1pageup/up_exchange/text/counter", "( 2 / 3 )"));
	}

	[Fact]
	public void BuyingTakesTheFeeOfEachKindAndAddsACopy()
	{
		using var play = new Play();
		// Money 700 is traced through four buys: 700 − 100 = 600, − 150 = 450, − 200 = 250, − 250
		// = 0, and seven_own goes from 2 to 3.
		play.SetPrefs("i money 700", "i seven_own 2");
		// seven 100, balance 150, harvest 200, renewal 250: the last one spends the money exactly.
		string output = play.Run("shop", "press /2pageup/up_seven/buy konyu 24", "prefs money seven_own",
			"press /1pageup/up_balance/buy konyu 2", "prefs money balance_own", "press /1pageup/up_harvest/buy konyu 10", "prefs money harvest_own",
			"press /1pageup/up_renewal/buy konyu 16", "prefs money renewal_own", "show /2page/Canvas/counter", "show /2page/edit_seven/Seven/counter", "quit");
		DeckMakeTests.InOrder(output, "[se] konyu", "[prefs] money = 600", "[prefs] seven_own = 3", "[se] konyu", "[prefs] money = 450", "[prefs] balance_own = 1",
			"[se] konyu", "[prefs] money = 250", "[prefs] harvest_own = 1", "[se] konyu", "[prefs] money = 0", "[prefs] renewal_own = 1",
			Label("/2page/Canvas/counter", "0"), Label("/2page/edit_seven/Seven/counter", "( 3 / 3 )"));
	}

	[Fact]
	public void BuyingIsRefusedAtThreeOwnedOrWithTooLittleMoney()
	{
		using var play = new Play();
		// Neither press may play the purchase sound; money stays 199, advance stays at 3, and
		// dedication_own is never written, so its prefs line reads "(none)".
		play.SetPrefs("i money 199", "i advance_own 3");
		string output = play.Run("shop", "press /1pageup/up_advance/buy konyu 1", "press /1pageup/up_dedication/buy konyu 7",
			"prefs money advance_own dedication_own", "quit");
		Assert.DoesNotContain("[se] konyu", output);
		Assert.Equal("199", play.Pref("money"));
		Assert.Equal("3", play.Pref("advance_own"));
		Assert.Equal("(none)", play.Pref("dedication_own"));
	}

	[Fact]
	public void ClickingACardShowsItsDetailAndModoruClosesIt()
	{
		using var play = new Play();
		play.SetPrefs("i money 300");
		// While the detail is open the grid counters wait: they catch up when modoru closes it.
		string output = play.Run("shop", "click /2page/edit_wand/Wand", "show /2pageup/up_wand", "show /2page/edit_wand", "show /1page/Canvas/right",
			"press /1page/Canvas/right pageplus", "show /page1", "press /2pageup/up_wand/buy konyu 29", "show /2pageup/up_wand/text/counter",
			"show /2page/edit_wand/Wand/counter", "press /2pageup/up_wand/back modoru", "show /2pageup/up_wand", "show /2page/edit_wand",
			"show /1page/Canvas/right", "show /2page/edit_wand/Wand/counter", "quit");
		DeckMakeTests.InOrder(output, "[se] click", "[show] /2pageup/up_wand active=True pos=(2.7, 1.08, 0)", "[show] /2page/edit_wand active=True pos=(-2, -200, 0)",
			"[show] /1page/Canvas/right active=False", "[show] /page1 active=True pos=(-0.18, -15.364418, 0)",
			Label("/2pageup/up_wand/text/counter", "( 1 / 3 )"), Label("/2page/edit_wand/Wand/counter", "( 0 / 3 )"), "[se] modoru",
			"[show] /2pageup/up_wand active=True pos=(-2, -200, 0)", "[show] /2page/edit_wand active=True pos=(3.8, -1, 0)",
			"[show] /1page/Canvas/right active=True", Label("/2page/edit_wand/Wand/counter", "( 1 / 3 )"));
		// The page press made while the detail was open had no effect, because no page sound was
		// played anywhere in the run.
		Assert.DoesNotContain("[se] page", output);
	}

	[Fact]
	public void EveryGridCardShowsItsOwnDetail()
	{
		string[] cards = { "1advance", "1balance", "1ban", "1calm", "1coin", "1cup", "1dedication", "1double", "1exchange", "1harvest",
			"1import", "1mercy", "1oversupply", "1plunder", "1realization", "1renewal", "2reuse", "2retention", "2return", "2salary",
			"2sale", "2seizure", "2selection", "2seven", "2surge", "2suspension", "2swaphand", "2sword", "2wand" };
		using var play = new Play();
		// Each code's first character is the page and the rest is the card, so "2wand" becomes
		// "click /2page/edit_wand/Wand" and "show /2pageup/up_wand", and then modoru closes the
		// detail before the next card.
		string output = play.Run("shop", cards.SelectMany(c => new[] {
			"click /" + c[0] + "page/edit_" + c.Substring(1) + "/" + char.ToUpper(c[1]) + c.Substring(2),
			"show /" + c[0] + "pageup/up_" + c.Substring(1), "press /a modoru" }).Append("quit").ToArray());
		DeckMakeTests.InOrder(output, cards.Select(c => "[show] /" + c[0] + "pageup/up_" + c.Substring(1) + " active=True pos=(2.7, 1.08, 0)").ToArray());
	}

	[Fact]
	public void PagesSwapAndModoruTGoesToTheTitle()
	{
		using var play = new Play();
		// The pages trade places on each turn, whichever button is used: pageplus on page 2 brings
		// page 1 back in, and pageminus on page 1 sends it out again. The trace is page1 Out, In,
		// Out, In, with page2 always opposite.
		const string In = "pos=(-2.540433, -0.04609387, 0)", Out = "pos=(-0, -20, 0)";
		string output = play.Run("shop", "press /1page/Canvas/right pageplus", "show /page1", "show /page2", "press /2page/Canvas/right pageplus",
			"show /page1", "show /page2", "press /1page/Canvas/left pageminus", "show /page1", "show /page2",
			"press /2page/Canvas/left pageminus", "show /page1", "press /1page/Canvas/cancel modoruT", "quit");
		DeckMakeTests.InOrder(output, "[se] page", "/page1 active=True " + Out, "/page2 active=True " + In, "/page1 active=True " + In,
			"/page2 active=True " + Out, "/page1 active=True " + Out, "/page2 active=True " + In, "/page1 active=True " + In,
			"[se] modoru", "[scene] title");
	}
}
