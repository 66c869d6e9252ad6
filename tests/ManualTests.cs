/*
 * Runs the manual scene with scripted presses and checks that each topic panel opens and closes
 * and that modoru_b leaves for the title.
 */
using System.Linq;
using Xunit;

/// <summary>The manual (manual, ManualControl).</summary>
public class ManualTests
{
	[Fact]
	public void EachTopicOpensAClickClosesItAndModoruBGoesToTheTitle()
	{
		string[] topics = { "senkokoko", "drow", "tdrow", "tarot", "inhu", "kenzyo", "gamen", "syohai", "level", "season", "kessan", "deck", "shop" };
		using var play = new Play();
		string output = play.Run("manual", topics.SelectMany(t => new[] {
			"press /Canvas/" + t + "_b " + t + "_b", "show /" + t, "show /gamenonagare", "click", "show /" + t, "show /gamenonagare" })
			.Concat(new[] { "press /Canvas/modoru_b modoru_b", "quit" }).ToArray());
		// Opening a topic moves it to (0, 0, 0) and the gamenonagare panel to (0, 15, 0). A click
		// swaps them back.
		DeckMakeTests.InOrder(output, topics.SelectMany(t => new[] {
			"[se] click", "[show] /" + t + " active=True pos=(0, 0, 0)", "[show] /gamenonagare active=True pos=(0, 15, 0)",
			"[show] /" + t + " active=True pos=(0, 15, 0)", "[show] /gamenonagare active=True pos=(0, 0, 0)" })
			.Concat(new[] { "[se] modoru", "[scene] title" }).ToArray());
	}

	[Fact]
	public void WithSoundEffectsOffTopicsStillOpenSilently()
	{
		using var play = new Play();
		play.SetPrefs("i SE 1");
		string output = play.Run("manual", "press /Canvas/tarot_b tarot_b", "show /tarot", "press /Canvas/modoru_b modoru_b", "quit");
		DeckMakeTests.InOrder(output, "[show] /tarot active=True pos=(0, 0, 0)", "[scene] title");
		// With the pref SE at 1 no [se] line appears at all, yet the tarot topic still opens and
		// modoru_b still reaches the title.
		Assert.DoesNotContain("[se]", output);
	}
}
