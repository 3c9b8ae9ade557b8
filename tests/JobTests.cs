using Xunit;

public class JobTests
{
	[Fact]
	public void NameEntry()
	{
		string prefs = System.IO.Path.GetTempFileName();
		GameRun run = GameRun.Start("wait 0.2\nclick Title SwitchGamePlay\nwait 0.2\nshow UserName\ntype UserName TaroJiroSaburo\nclick Title SwitchGamePlay\nwait 0.2\nshow\n", null, "Title", prefs);
		Assert.Equal("active True, position (0, 0, 0)", run.Last("UserName"));
		Assert.Equal("TaroJi", run.Prefs["UserName"]);
		Assert.StartsWith("拙者、TaroJiは", run.Last("TxtPopupFirstOpenGame"));
		GameRun again = GameRun.Start("wait 0.2\nshow Logo\nshow TxtPopupFirstOpenGame\n", null, "Title", prefs);
		Assert.StartsWith("active True", again.Last("Logo"));
		Assert.StartsWith("active False", again.Last("TxtPopupFirstOpenGame"));
	}
}
