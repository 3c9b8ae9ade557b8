/*
 * Drives the game inside the test process instead of a child process. Begin sends the error stream
 * to a StringWriter, registers the scenes, starts the engine host on a scene and prefs file, then
 * advances 0.2 s so start-up has run. Tests then find components, call their methods directly and
 * advance the host between calls. RuleTests checks GameData and Common calculations on static
 * state, and Data resets part of that state first. Both classes share the static fields and the
 * process-wide error writer, so they join one collection that runs on its own.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// DisableParallelization keeps every class in this collection from running alongside any other
/// collection, because they share statics and Console.Error.
/// </summary>
[CollectionDefinition("InProcess", DisableParallelization = true)]
public class InProcess { }

/// <summary>The jobs whose calls a typed command can't make: the game runs in this process through
/// the example's scenes and the engine's player loop.</summary>
[Collection("InProcess")]
public class InProcessJobTests
{
	/// <summary>
	/// prefs may be null, as Ads passes, and the scene then starts without a prefs file. The
	/// returned writer holds only what the game wrote to the error stream after this call.
	/// </summary>
	internal static StringWriter Begin(string scene, string prefs)
	{
		StringWriter log = new StringWriter();
		// SetError is process-wide, so each later Begin takes the stream away from the log
		// returned here.
		System.Console.SetError(log);
		GameScenes.Register();
		EngineHost.Start(scene, prefs);
		// The 0.2 s lets the scene's start-up run before the caller acts on its objects.
		EngineHost.Advance(0.2f);
		return log;
	}

	/// <summary>Starts at the title with these prefs. They are read from the file at the start, and
	/// nothing here pauses or quits to write them back, so the file is removed at once.</summary>
	internal static StringWriter Begin(Dictionary<string, object> prefs)
	{
		string file = Path.GetTempFileName();
		// Each pref becomes a tab-separated line of key, type tag and value; ints are tagged int,
		// floats float, and anything else string.
		GameRun.WritePrefs(file, prefs);
		StringWriter log = Begin("Title", file);
		File.Delete(file);
		return log;
	}

	[Fact]
	public void Purchases()
	{
		// Returning player at the logo; TapGame starts play and the second of advance lets it
		// begin.
		Begin(GameRun.Player());
		GamePlay game = Object.FindObjectOfType<GamePlay>();
		PurchaseManager purchase = Object.FindObjectOfType<PurchaseManager>();
		game.TapGame();
		EngineHost.Advance(1f);
		// Nothing has marked the store's answer as paid, so this purchase grants nothing and DPT
		// stays 1.
		purchase.BuyProduct("mahoutsukai_rakuraku");
		Assert.Equal(1f, GameData.DPT);

		// From here the store answers paid, so each product takes effect: one doubles DPT to 2 and
		// the other makes a held press tap by itself.
		IAP.TestAnswerPaid();
		purchase.BuyProduct("mahoutsukai_rakuraku");
		purchase.BuyProduct("mahoutsukai_kantan");
		Assert.Equal(2f, GameData.DPT);
		int taps = GameData.CoinTapData;
		// The press is held 1.5 s before release; at least 8 taps must be counted in that time.
		game.TapGameDirection();
		EngineHost.Advance(1.5f);
		game.OnPointerUp(null);
		Assert.True(GameData.CoinTapData - taps >= 8);

		// Clearing one flag shows that RestorePurchase sets all three flags back to 1 and saves
		// IsRestorePurchase to the prefs.
		GameData.IsDPTx2 = 0;
		purchase.RestorePurchase();
		Assert.Equal(new[] { 1, 1, 1 }, new[] { GameData.IsDPTx2, GameData.IsAutoTapx10, GameData.IsRestorePurchase });
		Assert.Equal(1, PlayerPrefs.GetInt("IsRestorePurchase"));
	}

	[Fact]
	public void Ads()
	{
		// The ad spots are registered once a process, so an earlier in-process run's are forgotten.
		AdsManager.GetInstance().SPAds.ForEach(ad => ad.AdViewId = null);
		// No prefs file, so the title starts as for a new player.
		StringWriter log = Begin("Title", null);
		AdsContronller ads = Singleton<AdsContronller>.Instance;
		EngineHost.Advance(0.1f);
		// Each full-screen ad shows its own spot, whether or not the banner has been shown.
		ads.ShowAdsInterstitial();
		// The interstitial is checked before any banner has been shown.
		Assert.EndsWith("i-mobile: show full screen TEST_SID_INTERSTITIAL", log.ToString().TrimEnd());
		ads.ShowAdsBanner();
		// The id is read after the first ShowAdsBanner has set it, so the line can be matched in
		// the log later.
		string banner = "i-mobile: view " + AdsManager.GetInstance().SPAds[0].AdViewId + " visible True";
		ads.ShowAdsBanner();
		ads.ShowAdsTextPopup();
		Assert.EndsWith("i-mobile: show full screen TEST_SID_TEXTPOPUP", log.ToString().TrimEnd());
		AdFurrikunManager manager = AdFurrikunManager.instance;
		// Show then hide banner 0; each call must leave its own line.
		manager.ShowAdfurikunBannerAd(0, true);
		manager.ShowAdfurikunBannerAd(0, false);
		manager.ShowAdfurikunCustomSizeAd(1, true);
		manager.ShowAdfurikunIntersAd(2);
		manager.ShowAdfurikunWallAd();
		string before = log.ToString();
		// A reward movie reported as only started writes nothing to the log.
		manager.MovieRewardCallback(new ArrayList { (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.START, "app", "network" });
		Assert.Equal(before, log.ToString());
		manager.adfurikunMovie.playMovieReward();
		string text = log.ToString();
		// Each line only needs to be somewhere in the log; their order is not checked.
		foreach (string line in new[] { "i-mobile: show full screen TEST_SID_TEXTPOPUP", "i-mobile: show TEST_SID_BANNER", banner,
			"i-mobile: show full screen TEST_SID_INTERSTITIAL", "Adfurikun: show banner ad 0", "Adfurikun: hide banner ad 0", "Adfurikun: show custom size ad 1",
			"Adfurikun: show interstitial ad 2", "Adfurikun: show wall ad" }) {
			Assert.Contains(line, text);
		}
		// A finished movie prepares the next one.
		Assert.Contains("Adfurikun: reload reward movie", text.Substring(before.Length));
	}
}

/// <summary>The rules the jobs rest on.</summary>
[Collection("InProcess")]
public class RuleTests
{
	/// <summary>
	/// Replaces the god and item arrays with 8 zeros, the skill arrays with 6, sets the six away
	/// thresholds, and clears the cheerleader level, the purchase flag and the four skill flags.
	/// CurrentLevel, DPT, CoinMan and the rest are set by each test as it needs.
	/// </summary>
	static GameData Data()
	{
		GameData data = Singleton<GameData>.Instance;
		GameData.lstLevelGod = new int[8];
		GameData.lstCoinGod = new long[8];
		GameData.lstLevelItem = new int[8];
		GameData.lstCoinItem = new long[8];
		GameData.lstLevelSkill = new int[6];
		GameData.lstCoinSkill = new long[6];
		GameData.lstTimeLimit = new float[6];
		GameData.lstTimeBonus = new[] { 60, 1800, 3600, 7200, 14400, 28800 };
		GameData.LevelCheerleader = 0;
		GameData.IsDPTx2 = 0;
		Common.IsFiring = Common.IsWinding = Common.IsRaining = Common.IsBomb = false;
		return data;
	}

	[Fact]
	public void CoinCostsRoundEachLevelAndKeepTwelveDigits()
	{
		GameData data = Data();
		// 100 × 1.5 × 1.5 gives 225; 4 × 1.2 = 4.8 becomes 5, and a second level gives 5 × 1.2 =
		// 6.
		Assert.Equal(225, data.CalculatorCoin(2, 100, 1.5f));
		Assert.Equal(5, data.CalculatorCoin(1, 4, 1.2f));
		Assert.Equal(6, data.CalculatorCoin(2, 4, 1.2f));
		GameData.LevelCheerleader = 2;
		GameData.CoinMan = 0;
		GameData.lstLevelGod[0] = 1;
		GameData.lstCoinGod[1] = 123456789012;
		GameData.lstCoinItem[1] = 12345678901;
		// At cheerleader level 2 the man costs 6 and god 0 at level 1 costs 36; the twelve-digit
		// god 1 cost stays as it is, while the item 1 cost becomes 2000.
		data.CalculatorCoinData();
		Assert.Equal(new long[] { 6, 36, 123456789012, 2000 }, new[] { GameData.CoinMan, GameData.lstCoinGod[0], GameData.lstCoinGod[1], GameData.lstCoinItem[1] });
	}

	[Fact]
	public void AwayBonusFollowsTheThresholds()
	{
		Data();
		GameData.CurrentLevel = 0;
		// Before tutorial 1 is done, the bonus is 0 even after 4000.
		GameData.IsFirstAppearTutorial1 = 0;
		GameData.DistanceDate = 4000;
		GameData.CoinBonus = 9;
		GameData.CalculatorBonus();
		Assert.Equal(0, GameData.CoinBonus);
		GameData.IsFirstAppearTutorial1 = 1;
		GameData.CoinBonus = 9;
		// 59 is under the first threshold of 60, so CoinBonus keeps its earlier 9.
		GameData.DistanceDate = 59;
		GameData.CalculatorBonus();
		Assert.Equal(9, GameData.CoinBonus);
		GameData.DistanceDate = 4000;
		GameData.CalculatorBonus();
		// At level 0, 4000 gives 3, and at level 4 it gives 30.
		Assert.Equal(3, GameData.CoinBonus);
		GameData.CurrentLevel = 4;
		GameData.CalculatorBonus();
		Assert.Equal(30, GameData.CoinBonus);
		GameData.CurrentLevel = 59;
		GameData.DistanceDate = 60;
		GameData.CalculatorBonus();
		// At level 59 the lowest threshold pays the coin drop of enemy entry 58.
		Assert.Equal(Common.lstEnemyData[58].CoinDrop, GameData.CoinBonus);
	}

	[Fact]
	public void DamageFromItemsSkillsAndPurchase()
	{
		GameData data = Data();
		GameData.LevelCheerleader = 2;
		GameData.lstLevelItem[1] = 1;
		data.GetDPT();
		// Cheerleader level 2 and item 1 at level 1 give a tap damage of 8.
		Assert.Equal(8f, GameData.DPT);
		Common.IsFiring = true;
		data.GetDPT();
		// Fire sets DPT to twice DPTDefault: 7.5 × 2 = 15.
		Assert.Equal(new[] { 15f, 7.5f }, new[] { GameData.DPT, Common.DPTDefault });
		Common.IsFiring = false;
		GameData.IsDPTx2 = 1;
		data.GetDPT();
		// The purchase flag doubles the 8 to 16 with no fire.
		Assert.Equal(16f, GameData.DPT);
		GameData.lstLevelGod[0] = 1;
		GameData.lstLevelGod[1] = 2;
		data.GetDMPGod();
		Assert.Equal(43f, GameData.DPS);
		Common.IsRaining = true;
		data.GetDMPGod();
		// Gods 0 and 1 at levels 1 and 2 give 43 a second; rain triples it to 129 and keeps 43 in
		// DPSDefault.
		Assert.Equal(new[] { 129f, 43f }, new[] { GameData.DPS, Common.DPSDefault });
		Common.IsRaining = false;
	}

	[Fact]
	public void UnlockedCommentsGrowWithTheStageUpToTheCaps()
	{
		// Sets the stage, recomputes, and returns the unlocked normal and enemy comment counts.
		int[] Unlocked(int level)
		{
			GameData.CurrentLevel = level;
			Common.CalculatorNumUnlockComment();
			return new[] { Common.NumUnlockNormalComment, Common.NumUnlockEnemyComment };
		}
		Assert.Equal(new[] { 9, 9 }, Unlocked(0));
		Assert.Equal(new[] { 13, 11 }, Unlocked(4));
		// Stage 59 gives 57 normal and 38 enemy comments, the caps.
		Assert.Equal(new[] { 57, 38 }, Unlocked(59));
	}

	[Fact]
	public void HpTextIsReadBackWithItsSeparators()
	{
		HpBarControler hp = new GameObject("HpBarControler").AddComponent<HpBarControler>();
		hp.Hp = new GameObject("Hp").AddComponent<Image>();
		hp.TxtCurrentHp = new GameObject("TxtCurrentHp").AddComponent<Text>();
		hp.TxtCurrentHp.text = "1:234:567";
		hp.TotalHp = 2000000;
		GameData.DPT = 7;
		GameData.DPS = 0;
		// The text is read back as 1234567 without its separators; 7 damage leaves 1234560, shown
		// regrouped, and the fill target is 1234560 / 2000000 = 0.61728.
		hp.HandlerHp();
		Assert.Equal("1:234:560", hp.TxtCurrentHp.text);
		Assert.Equal(0.61728f, hp.target, 4);
	}

	[Fact]
	public void CostsOverNineDigitsAreSavedAndRead()
	{
		GameData data = Data();
		GameData.CoinMan = 12345678901;
		GameData.lstCoinGod[2] = 1234567890;
		GameData.lstCoinSkill[5] = 123456789;
		// CoinSkill5 is preset to "0", and the test expects 0 for skill 5 after the save and read,
		// though 123456789 was in memory.
		PlayerPrefs.SetString("CoinSkill5", "0");
		GameData.SetRuleDataCoin();
		GameData.CoinMan = 0;
		GameData.lstCoinGod[2] = 0;
		data.GetRuleDataCoin();
		Assert.Equal(new long[] { 12345678901, 1234567890, 0 }, new[] { GameData.CoinMan, GameData.lstCoinGod[2], GameData.lstCoinSkill[5] });
	}

	[Fact]
	public void ResetGameStartsTheSecondLap()
	{
		GameData data = Data();
		GameData.CurrentLevel = 60;
		GameData.TotalCoin = 999;
		GameData.LevelCheerleader = 5;
		GameData.lstLevelGod[3] = 2;
		GameData.lstTimeLimit[0] = 100;
		GameData.lstCoinGod[3] = 123456789012;
		PlayerPrefs.SetString("CoinGod3", "123456789012");
		data.ResetGame();
		Assert.Equal(new long[] { 0, 0, 1, 1, 0, 0 }, new long[] { GameData.CurrentLevel, GameData.TotalCoin, GameData.IsLap2, GameData.IsFirstOpenGame, GameData.LevelCheerleader, GameData.lstLevelGod[3] });
		// The -1 defaults tell a saved 0 apart from a key that was never written.
		Assert.Equal(new[] { 0, 1, 0 }, new[] { PlayerPrefs.GetInt("CurrentLevel", -1), PlayerPrefs.GetInt("IsLap2"), PlayerPrefs.GetInt("LevelGod4", -1) });
		Assert.Equal(0f, PlayerPrefs.GetFloat("TimeLimitFire", -1));
		Assert.Equal(1f, GameData.DPT);
		// The costs go back to those of level 0, in memory and in the prefs.
		Assert.Equal(Common.LstCostGod[3], GameData.lstCoinGod[3]);
		Assert.Equal("0", PlayerPrefs.GetString("CoinGod3"));
	}

	[Fact]
	public void CooldownsShowMinutesAndSecondsAndShortenByTheTimeAway()
	{
		// Last save 100 s ago. Fire had 250.5 s left and umbrella only 40, which the time away
		// used up.
		GameRun run = GameRun.Start("wait 0.2\nshow TxtWaitTime0\nshow BgWaitTime1\n",
			GameRun.Player(GameRun.Away(100).Concat(new (string, object)[] { ("LevelSkillFire", 1), ("TimeLimitFire", 250.5f), ("LevelSkillUmbrenall", 1), ("TimeLimitUmbrenall", 40f) }).ToArray()));
		string[] shown = run.Text("TxtWaitTime0").Split(';');
		// Cooldown text is minutes;seconds; 250.5 − 100 is about 150 s, allowing for the second it
		// was read in.
		Assert.InRange(int.Parse(shown[0]) * 60 + int.Parse(shown[1]), 149, 150);
		Assert.Equal(new[] { false }, run.Active("BgWaitTime1"));
	}
}
