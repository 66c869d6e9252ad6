/*
 * Checks that a start on an empty prefs file loads the title and writes money 300 and progress 0.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartWritesTheStarterData()
	{
		using var play = new Play();
		string output = play.Run("title", "prefs money progress", "quit");
		Assert.StartsWith("[scene] title", output);
		Assert.Equal("300", play.Pref("money"));
		Assert.Equal("0", play.Pref("progress"));
	}
}
