/*
 * Runs each job as a player would, mostly in a child process through GameRun. A script of commands
 * (wait, type, click object method, show, gui, pause, resume, quit) runs against a set of prefs.
 * Checks are made on the printed lines, the error log and the prefs written back. A few tests then
 * drive the game in this process through InProcessJobTests.Begin or Common for calls no command
 * reaches. Those parts change statics, so the class joins the InProcess collection. Cooldowns
 * print as minutes;seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job in shared/JOBS.md, through the example as a player starts it.</summary>
[Collection("InProcess")]
public class JobTests
{
	/// <summary>
	/// Concatenates a command block n times.
	/// </summary>
	static string Repeat(string commands, int n) { return string.Concat(Enumerable.Repeat(commands, n)); }

	/// <summary>
	/// A new player: types a name, leaves the title, taps the Taptitans logo, and waits out the
	/// intro.
	/// </summary>
	const string FirstStart = "wait 0.2\ntype UserName Taro\nclick Title SwitchGamePlay\nwait 1.2\nclick GamePlay SwitchLogoTaptitans\nwait 2.2\n";

	[Fact]
	public void NameEntry()
	{
		string prefs = System.IO.Path.GetTempFileName();
		// The first click comes with no name, so the name field stays up; the 14-character name is
		// cut to its first 6.
		GameRun run = GameRun.Start("wait 0.2\nclick Title SwitchGamePlay\nwait 0.2\nshow UserName\ntype UserName TaroJiroSaburo\nclick Title SwitchGamePlay\nwait 0.2\nshow\n", null, "Title", prefs);
		Assert.Equal(new[] { true }, run.Active("UserName"));
		Assert.Equal("TaroJi", run.Prefs["UserName"]);
		Assert.StartsWith("拙者、TaroJiは", run.Text("TxtPopupFirstOpenGame"));
		// The same prefs file, saved by the first run, now starts at the logo without the
		// first-open popup.
		GameRun again = GameRun.Start("wait 0.2\nshow Logo\nshow TxtPopupFirstOpenGame\n", null, "Title", prefs);
		// Start keeps a prefs file it was given, so the test deletes it only after both runs.
		System.IO.File.Delete(prefs);
		Assert.Equal(new[] { true }, again.Active("Logo"));
		Assert.Equal(new[] { false }, again.Active("TxtPopupFirstOpenGame"));
		Assert.DoesNotContain("Exception", run.Err + again.Err);
	}

	[Fact]
	public void FirstStartIntroAndLogo()
	{
		// Logo and HP panel are each shown before and after the logo tap, so each Active array
		// holds two readings.
		GameRun run = GameRun.Start(FirstStart + "show Logo\nshow HpInfoObj\nclick GamePlay TapGame\nwait 0.2\nshow Logo\nshow HpInfoObj\nshow TotalCoin\nshow Message1\n");
		Assert.Equal(new[] { true, false }, run.Active("Logo"));
		Assert.Equal(new[] { false, true }, run.Active("HpInfoObj"));
		Assert.Equal(new[] { true }, run.Active("TotalCoin"));
		Assert.StartsWith("キャンプ場のテント", run.Text("Message1"));
		Assert.Contains("i-mobile: show TEST_SID_BANNER", run.Err);
	}

	[Fact]
	public void TappingTheEnemy()
	{
		// Two taps with no wait between, then after 0.1 s two taps 0.15 s apart; each tap does 1
		// damage to a 10-HP enemy.
		GameRun run = GameRun.Start(GameRun.Play + "click GamePlay TapGameDirection\nclick GamePlay TapGameDirection\nwait 0.05\nshow TxtCurrentHp\nshow\nwait 0.1\n"
			+ GameRun.Taps(2) + "show TxtCurrentHp\n", GameRun.Player());
		// The second tap came within 0.1 s and was not counted.
		Assert.Equal(new[] { "9", "7" }, run.Texts("TxtCurrentHp").Distinct());
		Assert.Equal("1", run.Text("DamageTapPrefab(Clone)"));
		Assert.Contains("Audio: play Sound/tap1", run.Err);

		// A damage number taken again from the pool fades from opaque, not from where the last fade
		// left it.
		InProcessJobTests.Begin(GameRun.Player());
		GamePlay game = Object.FindObjectOfType<GamePlay>();
		game.TapGame();
		EngineHost.Advance(0.5f);
		game.TapGameDirection();
		EngineHost.Advance(1f);
		game.TapGameDirection();
		Text damage = Object.FindObjectOfType<DamageTapPoolObject>().GetComponent<Text>();
		// A start of 1 with a target of 0 means the fade began again from opaque.
		Assert.Equal(new[] { 1f, 0f }, new[] { damage.CrossFadeStart, damage.CrossFadeTarget });
	}

	[Fact]
	public void DefeatingEnemiesAndClearingStages()
	{
		// One tap kills: the last enemy of stage 4, then the boss of stage 5.
		GameRun run = GameRun.Start(GameRun.Play + GameRun.Taps(1) + "wait 1\nshow TxtCurrentLevel\nwait 2\nshow Message1\nclick PopupManager HandlerClickPopup\nshow Message2\n"
			+ "click PopupManager HandlerClickPopup\nwait 4\nshow TotalCoin\nshow PopupManager\n" + GameRun.Taps(1) + "wait 6\nshow TotalCoin\nshow TxtCurrentLevel\n",
			GameRun.Player(("CurrentLevel", 3), ("CurrentTarget", 10), ("LevelItem8", 1)));
		// The display is CurrentLevel plus one, so the saved 5 matches the shown 6.
		Assert.Equal(new[] { "5", "6" }, run.Texts("TxtCurrentLevel"));
		Assert.StartsWith("ハロウィン", run.Text("Message1"));
		Assert.Equal(new[] { true }, run.Active("Message2"));
		Assert.Equal(new[] { false }, run.Active("PopupManager"));
		// The first kill brings the coins to 7, the boss brings them to 107, and 7 is the score
		// reported.
		Assert.Equal(new[] { "7", "107" }, run.Texts("TotalCoin"));
		Assert.Contains("Audio: play Sound/new", run.Err);
		Assert.Contains("i-mobile: show full screen TEST_SID_INTERSTITIAL", run.Err);
		Assert.Contains("Play Games: report score 7 to YOUR_LEADERBOARD_COIN_ID", run.Err);
		Assert.Equal("5", run.Prefs["CurrentLevel"]);
	}

	[Fact]
	public void PassiveDamage()
	{
		// God 1 at level 1 lowers the HP with no taps, and within 5 s the first enemy dies and
		// target 2 comes up.
		GameRun run = GameRun.Start(GameRun.Play + "wait 1\nshow TxtCurrentHp\nwait 4\nshow TxtCurrentTarget\n", GameRun.Player(("LevelGod1", 1)));
		Assert.True(int.Parse(run.Text("TxtCurrentHp")) < 10);
		Assert.Equal("2", run.Text("TxtCurrentTarget"));
	}

	[Fact]
	public void FooterTabsAndBadges()
	{
		// 50 coins light the buy badge on tab 0 until tab 1 is opened; tab 1 is clicked twice.
		GameRun run = GameRun.Start(GameRun.Play + "show NotificationBuy0\nclick HandlerAnimationFooter AnimationFooterTabs 1\nwait 0.6\nshow FooterTab0\nshow BgTab0\nshow NotificationBuy0\nshow Ground\n"
			+ "click HandlerAnimationFooter AnimationFooterTabs 1\nwait 0.6\nshow FooterTab0\nshow BgTab0\nshow Ground\n", GameRun.Player(("TotalCoin", "50")));
		Assert.Equal(new[] { true, false }, run.Active("NotificationBuy0"));
		// The first click puts the tab at 550 and the ground at 135; the second returns the tab to
		// 0 and the ground to -390.
		Assert.Equal(new[] { "active True, position (0, 550, 0)", "active True, position (0, 0, 0)" }, run.Lines("FooterTab0"));
		Assert.Equal(new[] { true, false }, run.Active("BgTab0"));
		Assert.Equal(new[] { "active True, position (0, 135, 0)", "active True, position (0, -390, 0)" }, run.Lines("Ground"));
	}

	[Fact]
	public void Upgrades()
	{
		// From 100 coins: buys the cheerleader, god 0, item 0 and skill 0 in turn, then taps once.
		GameRun run = GameRun.Start(GameRun.Play + "click HandlerAnimationFooter IncreaseLevelCheerleader\nclick HandlerAnimationFooter AddGod 0\nclick HandlerAnimationFooter BuyItem 0\n"
			+ "click HandlerAnimationFooter IncreaseLevelSkill 0\n" + GameRun.Taps(1) + "show\n", GameRun.Player(("TotalCoin", "100")));
		// Levels print with two digits. 34 coins are spent, item 0 and skill 0 stay at 00, and the
		// tap does 2.
		Assert.Equal(new[] { "66", "02", "05", "01", "36", "3", "00", "00", "2" },
			new[] { "TotalCoin", "LevelMan", "CoinMan", "LevelGod0", "CoinGod0", "DPS", "LevelItem0", "LevelSkill0", "DamageTapPrefab(Clone)" }.Select(run.Text));
	}

	[Fact]
	public void Skills()
	{
		// {0} is the HandlerSkill method, {1} the seconds waited, {2} the index of the cooldown
		// text read. Each use taps once and shows DPS and the tap damage.
		string skill = "click HandlerSkill {0}\n" + GameRun.Taps(1) + "show DPS\nshow DamageTapPrefab(Clone)\nwait {1}\nshow TxtWaitTime{2}\n";
		GameRun run = GameRun.Start(GameRun.Play
			+ string.Format(skill, "OpenSkillFire", 11, 0)
			+ string.Format(skill, "OpenSkillUmbrenall", 11, 1)
			+ string.Format(skill, "OpenSkillWind", 11, 2)
			+ string.Format(skill, "OpenSkillEarthQuake", 11, 3)
			+ "show TxtCurrentHp\nclick HandlerSkill OpenSkillBomb\nwait 0.3\nshow TxtCurrentHp\nwait 1\nshow TxtWaitTime4\n"
			+ "wait 1\n" + string.Format(skill, "OpenSkillFlash", 1.5, 5) + GameRun.Taps(1) + "show DamageTapPrefab(Clone)\npause\n",
			GameRun.Player(("CurrentLevel", 30), ("LevelGod1", 1), ("LevelSkillFire", 1), ("LevelSkillUmbrenall", 1), ("LevelSkillWind", 1),
				("LevelSkillEarthQuake", 1), ("LevelSkillBomb", 1), ("LevelSkillFlash", 1)));
		// In order: fire 2, umbrella 1, wind 2, earthquake 1, flash 20, and 1 on the last tap
		// after flash.
		Assert.Equal(new[] { "2", "1", "2", "1", "20", "1" }, run.Texts("DamageTapPrefab(Clone)"));
		// God 1 alone gives 3; readings under umbrella and wind show 9.
		Assert.Equal(new[] { "3", "9", "9", "3", "3" }, run.Texts("DPS"));
		// Each cooldown is read 11 s after its use; fire's 240 s shows as 03;58.
		Assert.Equal(new[] { "03;58", "07;58", "11;58", "15;58" }, Enumerable.Range(0, 4).Select(i => run.Text("TxtWaitTime" + i)));
		Assert.StartsWith("15;5", run.Text("TxtWaitTime5"));
		// Fire's remaining cooldown was saved by the pause.
		Assert.True(float.Parse(run.Prefs["TimeLimitFire"]) > 200);

		// A stage cleared during fire ends it once: its cooldown then counts 10 s in 10 s.
		GameRun cleared = GameRun.Start(GameRun.Play + "click HandlerSkill OpenSkillFire\n" + GameRun.Taps(1) + "wait 3\nclick PopupManager HandlerClickPopup\n"
			+ "click PopupManager HandlerClickPopup\nwait 12\nshow TxtWaitTime0\nwait 10\nshow TxtWaitTime0\n",
			GameRun.Player(("CurrentLevel", 3), ("CurrentTarget", 10), ("LevelItem8", 1), ("LevelSkillFire", 1)));
		// Turns each minutes;seconds reading into seconds; the readings are 10 s apart.
		int[] left = cleared.Texts("TxtWaitTime0").Select(t => int.Parse(t.Split(';')[0]) * 60 + int.Parse(t.Split(';')[1])).ToArray();
		Assert.InRange(left[0] - left[1], 9, 11);
		// An earthquake lasts 10 s and a second for each level above 1, at every use: at level 2 the
		// second one has ended 11.5 s after it began.
		GameRun twice = GameRun.Start(GameRun.Play + Repeat("click HandlerSkill OpenSkillEarthQuake\nwait 11.5\nshow TxtWaitTime3\nwait 960\n", 2),
			GameRun.Player(("CurrentLevel", 30), ("LevelSkillEarthQuake", 2)));
		// Both readings 11.5 s after a use show the cooldown text, so the level 2 earthquake had
		// ended each time.
		Assert.Equal(new[] { true, true }, twice.Active("TxtWaitTime3"));
	}

	[Fact]
	public void Tutorials()
	{
		// Taps the logo and closes the two first-start popups.
		string popup = "click GamePlay TapGame\nwait 0.2\nclick PopupManager HandlerClickPopup\nclick PopupManager HandlerClickPopup\nwait 1\n";
		// Shows the tutorial, clicks through its three steps, then shows it and the cheerleader
		// level again.
		string tutorial = "show Tutorial\nclick Tutorial HandlerTutorial\nwait 1\nclick Tutorial HandlerTutorial\nwait 1\nclick Tutorial HandlerTutorial\nwait 1\nshow Tutorial\nshow LevelMan\n";
		// Five rounds of 12 taps clear enemies before the tutorial; the last two taps are 0.25 s
		// apart, so both count.
		GameRun run = GameRun.Start(FirstStart + popup + Repeat(GameRun.Taps(12) + "wait 1\n", 5) + "wait 5\n" + tutorial + GameRun.Taps(1) + "wait 0.1\n" + GameRun.Taps(1) + "show DamageTapPrefab(Clone)\n");
		Assert.Equal(new[] { true, false }, run.Active("Tutorial"));
		// The cheerleader is at level 2 after the tutorial, and taps do 2.
		Assert.Equal("02", run.Text("LevelMan"));
		Assert.Equal("2", run.Text("DamageTapPrefab(Clone)"));
		Assert.Equal("1", run.Prefs["IsFirstAppearTutorial1"]);
	}

	[Fact]
	public void Comments()
	{
		// One comment by 10.5 s, then SettingGame 3 turns comments off, and none come in the next
		// 12 s.
		GameRun run = GameRun.Start(GameRun.Play + "wait 10.5\nshow\nclick HandlerAnimationFooter SettingGame 3\nwait 12\nshow\n", GameRun.Player());
		string comment = run.Texts("CommentPool1(Clone)").Single();
		// InitUserName fills the name into Common's comment list in this process, matching the
		// game run's Taro.
		GameData.UserName = "Taro";
		Common.InitUserName();
		// Line breaks in a comment are printed as " / ".
		Assert.Contains(comment, Common.LstNormalComment.Select(c => c.Replace("\n", " / ")));
		Assert.Equal("0", run.Prefs["IsCommentOn"]);
	}

	[Fact]
	public void AwayBonus()
	{
		// Three hours away: the bonus button is hidden at the logo and shown in play.
		GameRun run = GameRun.Start("wait 0.2\nshow BonusButton\nclick GamePlay TapGame\nwait 0.5\nshow BonusButton\nclick GamePlay OpenPopupBonus\nshow Message1\nclick PopupManager HandlerClickPopup\nwait 5\nshow TotalCoin\n",
			GameRun.Player(GameRun.Away(3 * 3600)));
		Assert.Equal(new[] { false, true }, run.Active("BonusButton"));
		// The popup offers 4 coins, and with none before, TotalCoin ends at 4.
		Assert.Equal("4", run.Text("Message1"));
		Assert.Equal("4", run.Text("TotalCoin"));
	}

	[Fact]
	public void VideoBonus()
	{
		// The video timer starts at 290 s, so the button is hidden at 5 s, shown by 11 s, and
		// hidden again after the reward.
		GameRun run = GameRun.Start(GameRun.Play + "wait 5\nshow VideoBonusButton\nwait 6\nshow VideoBonusButton\nclick GamePlay OpenPopupVideoBonus\nshow Message1\n"
			+ "click PopupManager HandlerClickPopup\nwait 5\nshow TotalCoin\nshow VideoBonusButton\nquit\n", GameRun.Player(("CurrentLevel", 2), ("timeSecondVideoBonus", 290f)));
		Assert.Equal(new[] { false, true, false }, run.Active("VideoBonusButton"));
		Assert.Equal("5", run.Text("Message1"));
		Assert.Contains("Adfurikun: play reward movie", run.Err);
		Assert.Equal("5", run.Text("TotalCoin"));
		// Claiming resets the timer, and quit saves it under 10.
		Assert.True(float.Parse(run.Prefs["timeSecondVideoBonus"]) < 10);
	}

	[Fact]
	public void Settings()
	{
		// After SettingGame 1, 2 and 0, then a tap, SettingGame 6 and 7.
		GameRun run = GameRun.Start(GameRun.Play + "click HandlerAnimationFooter SettingGame 1\nclick HandlerAnimationFooter SettingGame 2\nclick HandlerAnimationFooter SettingGame 0\n"
			+ GameRun.Taps(1) + "click HandlerAnimationFooter SettingGame 6\nclick HandlerAnimationFooter SettingGame 7\nshow BGM\n", GameRun.Player());
		// Only log lines after the background music stops are checked, so earlier tap sounds don't
		// count.
		string after = run.Err.Substring(run.Err.IndexOf("Audio: stop Sound/play"));
		Assert.DoesNotContain("Audio: play Sound/tap1", after);
		Assert.DoesNotContain("(loop)", after);
		Assert.Contains("Play Games: show leaderboard", after);
		Assert.Contains("OpenURL", after);
		Assert.Contains("sprite button_off", run.Lines("BGM").Single());
		Assert.Equal(new[] { "0", "0", "0" }, new[] { "IsBGMOn", "IsSEOn", "IsCoinNotificationOn" }.Select(k => run.Prefs[k]));
	}

	[Fact]
	public void SaveAndResume()
	{
		string prefs = System.IO.Path.GetTempFileName();
		// 12 taps kill the first enemy for 1 coin; after 5 s one tap hits the next.
		GameRun.Start(GameRun.Play + GameRun.Taps(12) + "wait 5\n" + GameRun.Taps(1) + "click HandlerAnimationFooter SettingGame 3\n", GameRun.Player(), "Title", prefs);
		// Resumes from the same file: target 2 at 9 HP, with 1 coin and comments still off.
		GameRun run = GameRun.Start(GameRun.Play + "show TxtCurrentHp\nshow TxtCurrentTarget\nshow TotalCoin\n", null, "Title", prefs);
		System.IO.File.Delete(prefs);
		Assert.Equal(new[] { "9", "2", "1" }, new[] { "TxtCurrentHp", "TxtCurrentTarget", "TotalCoin" }.Select(run.Text));
		Assert.Equal("0", run.Prefs["IsCommentOn"]);
	}

	[Fact]
	public void EndingAndSecondLap()
	{
		// EndGameForDebug jumps to the ending; the clicks and waits walk its screens up to
		// ResetGame.
		GameRun run = GameRun.Start(GameRun.Play + "click GamePlay EndGameForDebug\nwait 7\nshow Message\nclick EndGame HandlerClickEndGame\nwait 6\nclick EndGame HandlerClickEndGame\nwait 7\n"
			+ "show AnimationMonster\nclick EndGame HandlerClickEndGame\nwait 1.2\nshow Question\nshow Next\nwait 0.5\nshow Next\nclick EndGame ResetGame\nwait 0.5\nshow TxtPopupTutorial\nshow Logo\n"
			+ "click PopupManager HandlerClickPopup\nwait 0.2\nshow HpInfoObj\n", GameRun.Player(("TotalCoin", "500"), ("CurrentLevel", 20)));
		Assert.StartsWith("永遠の愛を見せつけられ", run.Text("Message"));
		Assert.Equal(new[] { true }, run.Active("AnimationMonster"));
		Assert.Contains("非リア充に戻りますか?", run.Text("Question"));
		// Next is read twice 0.5 s apart, and its visibility must differ between them.
		Assert.NotEqual(run.Active("Next")[0], run.Active("Next")[1]);
		Assert.Equal(new[] { true }, run.Active("TxtPopupTutorial"));
		Assert.Equal(new[] { false }, run.Active("Logo"));
		Assert.Equal(new[] { true }, run.Active("HpInfoObj"));
		// ResetGame saves lap 2 with level and coins back to 0.
		Assert.Equal(new[] { "1", "1", "0", "0" }, new[] { "IsLap2", "IsFirstOpenLap2", "CurrentLevel", "TotalCoin" }.Select(k => run.Prefs[k]));
		// The second lap halves the cooldowns: fire waits 120 s.
		GameRun lap2 = GameRun.Start("wait 0.2\nclick HandlerSkill OpenSkillFire\nwait 11\nshow TxtWaitTime0\n", GameRun.Player(("IsLap2", 1), ("IsFirstOpenLap2", 1), ("LevelSkillFire", 1)));
		Assert.Equal("01;58", lap2.Text("TxtWaitTime0"));

		// When lap 2 ends and starts again in the same run, the cooldowns stay halved once.
		float[] full = (float[])Common.LST_TIME_WAIT.Clone();
		try {
			InProcessJobTests.Begin(GameRun.Player(("IsLap2", 1), ("IsFirstOpenLap2", 1)));
			Object.FindObjectOfType<GamePlay>().EndGameForDebug();
			EngineHost.Advance(0.2f);
			Object.FindObjectOfType<EndGame>().ResetGame();
			EngineHost.Advance(0.2f);
			// 120 is half of fire's 240 s, so halving was applied once, not again at the second
			// reset.
			Assert.Equal(120f, Common.LST_TIME_WAIT[0]);
		} finally {
			Common.LST_TIME_WAIT = full;
		}
	}

	[Fact]
	public void PurchasesGoThroughTheStoreOnly()
	{
		// PurchaseSuccess is called directly first, then BuyProduct, which goes through the store.
		GameRun run = GameRun.Start(GameRun.Play + "click PurchaseManager PurchaseSuccess mahoutsukai_rakuraku\nclick PurchaseManager BuyProduct mahoutsukai_rakuraku\n"
			+ GameRun.Taps(1) + "show TxtCurrentHp\n", GameRun.Player());
		// A command can't reach PurchaseSuccess, and with no paid answer the store refuses the
		// purchase.
		Assert.Contains("no method: PurchaseManager PurchaseSuccess mahoutsukai_rakuraku", run.Err);
		Assert.Contains("IAP: purchase mahoutsukai_rakuraku refused", run.Err);
		// One tap still does 1 damage, 10 to 9, and IsDPTx2 is never saved.
		Assert.Equal("9", run.Text("TxtCurrentHp"));
		Assert.False(run.Prefs.ContainsKey("IsDPTx2"));
	}

	[Fact]
	public void ReminderNotification()
	{
		GameRun run = GameRun.Start(GameRun.Play + "pause\nresume\n", GameRun.Player());
		// Pausing schedules a reminder one day ahead; the cancel must come after that line in the
		// log.
		string paused = run.Err.Substring(run.Err.IndexOf("Notification: scheduled OpenApp in 86400 s"));
		Assert.Contains("Notification: cancelled 1", paused);
	}

	[Fact]
	public void AdSampleMenu()
	{
		// The ad sample scene: gui presses the button with that label, and show prints the buttons
		// in brackets.
		GameRun run = GameRun.Start("wait 0.1\nshow\ngui Tablet Ads\nwait 0.1\nshow\ngui TabletBanner (728 x 90)\nwait 0.1\n", null, "SampleTopScene");
		string[] buttons = run.Out.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
		Assert.Contains("[Banner (320 x 50)]", buttons);
		Assert.Contains("[Interstitial (全画面)]", buttons);
		Assert.Contains("[TabletBanner (728 x 90)]", buttons);
		// The tablet button asks for a scene with no builder, which is logged with no exception.
		Assert.Contains("Scene 'TabletAdScene' has no builder", run.Err);
		Assert.DoesNotContain("Exception", run.Err);
	}

	[Fact]
	public void EnemyFrames()
	{
		// Three readings 0.2 s apart.
		GameRun run = GameRun.Start(GameRun.Play + "show Enemy\nwait 0.2\nshow Enemy\nwait 0.2\nshow Enemy\n", GameRun.Player());
		string[] sprites = run.Lines("Enemy").Select(l => l.Split("sprite ")[1].Split(',')[0]).ToArray();
		// The enemy animates between exactly two frames of the enemy_0_ set in these readings.
		Assert.Equal(2, sprites.Distinct().Count());
		Assert.All(sprites, s => Assert.StartsWith("enemy_0_", s));
	}
}
