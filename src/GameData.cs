/*
 * Keeps the game's saved progress and settings in public static fields, loading them from Unity
 * PlayerPrefs and writing them back. Most values come as a pair: an instance Get method reads a
 * key, with a default for a missing key, into a field, and a static Set method writes the field
 * back under the same key, so callers change the field first and then call Set. The component
 * survives scene loads. Its Start allocates the slot arrays and runs InitDataGame, whose load
 * order matters because later steps read fields filled by earlier ones. Upgrade costs, tap damage,
 * per-second damage and the offline coin bonus are derived from saved levels and the tables in
 * Common. The pause and quit handlers add the elapsed play time to a saved total and submit it as
 * a leaderboard score.
 */
using System;
using UnityEngine;

public class GameData : Singleton<GameData>
{
    /// <summary>
    /// Damage per tap, rebuilt by GetDPT from the cheerleader level, item levels, active effects
    /// and the purchased double.
    /// </summary>
    public static float DPT;

    public static int TotalHpEnemy;

    public static int CurrentLevel;

    public static int LevelCheerleader;

    public static int LevelSkillFire;

    public static int LevelSkillUmbrenall;

    public static int LevelSkillWind;

    public static int LevelSkillEarthQuake;

    public static int LevelSkillBomb;

    public static int LevelSkillFlash;

    /// <summary>
    /// Per-slot levels for the eight gods, allocated in Start; slot i is saved under the 1-based
    /// key LevelGod(i+1).
    /// </summary>
    public static int[] lstLevelGod;

    /// <summary>
    /// Current upgrade cost per god slot. It is derived by CalculatorCoinData unless it has 12 or
    /// more digits, in which case the value loaded from prefs is kept.
    /// </summary>
    public static long[] lstCoinGod;

    /// <summary>
    /// Six skill levels, in the same index order that GetLevelSkill and SetLevelSkill use.
    /// </summary>
    public static int[] lstLevelSkill;

    public static long[] lstCoinSkill;

    public static int[] lstLevelItem;

    public static long[] lstCoinItem;

    /// <summary>
    /// Coin balance, saved as a decimal string because a PlayerPrefs int cannot hold a long.
    /// </summary>
    public static long TotalCoin;

    public static long BonusCoin;

    public static int IsLap2;

    public static int IsFirstOpenLap2;

    public static float DPS;

    public static float[] lstTimeLimit;

    public static int CoinTapData;

    public static int OldYear;

    public static int OldMonth;

    public static int OldDay;

    public static int OldHour;

    public static int OldMinute;

    public static int OldSecond;

    public static int FirstYear;

    public static int FirstMonth;

    public static int FirstDay;

    public static int FirstHour;

    public static int FirstMinute;

    public static int FirstSecond;

    public static long CoinMan;

    /// <summary>
    /// Seconds between the saved Old* time and now, set by CalDistanceTime and read by
    /// CalculatorBonus.
    /// </summary>
    public static double DistanceDate;

    /// <summary>
    /// Seconds between the saved First* time and now, set by CalTimeSecondVideoBonus.
    /// </summary>
    public static double DistanceDateVideoBonus;

    /// <summary>
    /// Launch counter bumped by GetIsFirstOpenGame; it is 0 on the first launch.
    /// </summary>
    public static int IsFirstOpenGame;

    public static long CoinBonus;

    public static long VideoCoinBonus;

    public static int CountAppearButtonVideoBonus;

    /// <summary>
    /// HP of the current enemy, saved as a string like TotalCoin.
    /// </summary>
    public static long CurrentHp;

    public static int CurrentTarget;

    public static float TimeSecondVideoBonus;

    public static int IsFirstTimesUseVideoBonus;

    public static int LevelNotificationTab1;

    public static int LevelNotificationTab2;

    public static int LevelNotificationTab3;

    public static int LevelNotificationTab4;

    public static string UserName;

    public static int OrderPopup;

    public static int IsFirstAppearTutorial;

    public static int IsFirstAppearTutorial1;

    public static int IsFirstAppearTutorial3;

    public static int CountTimesOpenGame;

    /// <summary>
    /// Offline-bonus thresholds in seconds, in ascending order. CalculatorBonus depends on that
    /// order to count how many were reached.
    /// </summary>
    public static int[] lstTimeBonus;

    /// <summary>
    /// Start of the current play span, reset on start and on resume and consumed by the pause and
    /// quit handlers.
    /// </summary>
    public static DateTime OldTimeClear;

    /// <summary>
    /// Accumulated play time in milliseconds, submitted as the clear-time leaderboard score.
    /// </summary>
    public static long TotalClearTime;

    public static int CountBonus;

    public static int IsDPTx2;

    public static int IsAutoTapx10;

    public static int IsRestorePurchase;

    public static int IsSEOn;

    public static int IsBGMOn;

    public static int IsCommentOn;

    public static int IsCoinNotificationOn;

    public static int IsFinishPopupTutorial;

    public static float CurrentSpFillAmount;

    public static int CurrentSpId;

    public static float CurrentSpTimeLimit;

    /// <summary>
    /// True between a pause callback and the matching resume; it tells OnApplicationQuit whether
    /// the last span was already counted.
    /// </summary>
    private bool isPaused;

    private void Awake()
    {
        base.Awake();
        // Keeps this object across scene loads, so its pause and quit callbacks keep firing in
        // every scene.
        UnityEngine.Object.DontDestroyOnLoad(this);
    }

    private void Start()
    {
        // Arrays are created before InitDataGame because every Get method indexes them; gods and
        // items have 8 slots, and skills and time limits have 6.
        GameData.lstLevelGod = new int[8];
        GameData.lstCoinGod = new long[8];
        GameData.lstLevelItem = new int[8];
        GameData.lstCoinItem = new long[8];
        GameData.lstTimeLimit = new float[6];
        GameData.lstLevelSkill = new int[6];
        GameData.lstCoinSkill = new long[6];
        GameData.lstTimeBonus = new int[]
		{
			60,
			1800,
			3600,
			7200,
			14400,
			28800
		};
        // Loading runs only after the arrays and the threshold table exist.
        this.InitDataGame();
    }

    public void InitDataGame()
    {
        // Order matters below. Settings come before GetDPT because IsDPTx2 is read there. Levels
        // come before CalculatorCoinData and the damage getters. CurrentLevel comes before
        // GetCurrentHp, whose default depends on it.
        this.GetLap2();
        this.GetIsFirstOpenLap2();
        GameData.GetUserName();
        this.GetOrderPopup();
        this.SettingGame();
        this.GetCurrentLevel();
        this.GetLevelCheerleader();
        this.GetLevelGod();
        this.GetLevelItem();
        this.GetTotalCoin();
        this.GetRuleDataCoin();
        this.GetTimeLimit();
        this.GetDPT();
        this.GetDMPGod();
        this.GetLevelSkill();
        this.CalculatorCoinData();
        this.GetIsFirstAppearTutorial();
        this.GetIsFirstAppearTutorial1();
        this.GetIsFirstAppearTutorial3();
        this.GetCoinTapData();
        this.GetIsFinishPopupTutorial();
        // This method does not set IsFirstOpenGame. It still holds the result of the last
        // GetIsFirstOpenGame call, or 0 if none ran, so in that case the accumulated video-bonus
        // seconds start from zero.
        if (GameData.IsFirstOpenGame == 0)
        {
            GameData.TimeSecondVideoBonus = 0f;
        }
        // Starts the play-time span that OnApplicationPause or OnApplicationQuit adds to
        // TotalClearTime.
        GameData.OldTimeClear = DateTime.Now;
        this.GetTotalClearTime();
        Common.CalculatorNumUnlockComment();
        this.GetCurrentHp();
        this.GetCurrentTarget();
        // Loads three notification levels; each defaults to -1 when never saved.
        this.CalculatorLevelActiveNotification();
        this.GetIsRestorePurchase();
    }

    public void GetCoinTapData()
    {
        GameData.CoinTapData = PlayerPrefs.GetInt("CoinTapData", 0);
    }

    public static void SetCoinTapData()
    {
        PlayerPrefs.SetInt("CoinTapData", GameData.CoinTapData);
    }

    public void GetTotalClearTime()
    {
        // A string key holds the long total; long.Parse throws if the stored text is not an
        // integer.
        string s = PlayerPrefs.GetString("TotalClearTime", "0");
        GameData.TotalClearTime = long.Parse(s);
    }

    public void SetTotalClearTime()
    {
        PlayerPrefs.SetString("TotalClearTime", GameData.TotalClearTime.ToString());
    }

    private void SettingGame()
    {
        // Both sound flags, the comment flag and the coin-notification flag default to 1, so they
        // are on for a new player. The two purchase boosts default to 0.
        this.GetIsBGMOn();
        this.GetIsSEOn();
        this.GetIsCoinNotificationOn();
        this.GetIsCommentOn();
        this.GetIsDPTx2();
        this.GetIsAutoTapx10();
    }

    public void GetLap2()
    {
        GameData.IsLap2 = PlayerPrefs.GetInt("IsLap2", 0);
    }

    public static void SetLap2()
    {
        PlayerPrefs.SetInt("IsLap2", GameData.IsLap2);
    }

    public void GetIsFirstOpenLap2()
    {
        GameData.IsFirstOpenLap2 = PlayerPrefs.GetInt("IsFirstOpenLap2", 0);
    }

    public static void SetIsFirstOpenLap2()
    {
        PlayerPrefs.SetInt("IsFirstOpenLap2", GameData.IsFirstOpenLap2);
    }

    public void GetIsFinishPopupTutorial()
    {
        GameData.IsFinishPopupTutorial = PlayerPrefs.GetInt("IsFinishPopupTutorial", 0);
    }

    public static void SetIsFinishPopupTutorial()
    {
        PlayerPrefs.SetInt("IsFinishPopupTutorial", GameData.IsFinishPopupTutorial);
    }

    public static void GetUserName()
    {
        GameData.UserName = PlayerPrefs.GetString("UserName", string.Empty);
    }

    public static void SetUserName()
    {
        PlayerPrefs.SetString("UserName", GameData.UserName);
    }

    public void GetIsSEOn()
    {
        GameData.IsSEOn = PlayerPrefs.GetInt("IsSEOn", 1);
    }

    public static void SetIsSEOn()
    {
        PlayerPrefs.SetInt("IsSEOn", GameData.IsSEOn);
    }

    public void GetIsBGMOn()
    {
        GameData.IsBGMOn = PlayerPrefs.GetInt("IsBGMOn", 1);
    }

    public static void SetIsBGMOn()
    {
        PlayerPrefs.SetInt("IsBGMOn", GameData.IsBGMOn);
    }

    public void GetIsCommentOn()
    {
        GameData.IsCommentOn = PlayerPrefs.GetInt("IsCommentOn", 1);
    }

    public static void SetIsCommentOn()
    {
        PlayerPrefs.SetInt("IsCommentOn", GameData.IsCommentOn);
    }

    public void GetIsCoinNotificationOn()
    {
        GameData.IsCoinNotificationOn = PlayerPrefs.GetInt("IsCoinNotificationOn", 1);
    }

    public static void SetIsCoinNotificationOn()
    {
        PlayerPrefs.SetInt("IsCoinNotificationOn", GameData.IsCoinNotificationOn);
    }

    public void GetOrderPopup()
    {
        GameData.OrderPopup = PlayerPrefs.GetInt("OrderPopup", 0);
    }

    public static void SetOrderPopup()
    {
        PlayerPrefs.SetInt("OrderPopup", GameData.OrderPopup);
    }

    public void GetIsFirstAppearTutorial()
    {
        GameData.IsFirstAppearTutorial = PlayerPrefs.GetInt("IsFirstAppearTutorial", 0);
    }

    public static void SetIsFirstAppearTutorial()
    {
        PlayerPrefs.SetInt("IsFirstAppearTutorial", GameData.IsFirstAppearTutorial);
    }

    public void GetIsFirstAppearTutorial1()
    {
        GameData.IsFirstAppearTutorial1 = PlayerPrefs.GetInt("IsFirstAppearTutorial1", 0);
    }

    public static void SetIsFirstAppearTutorial1()
    {
        PlayerPrefs.SetInt("IsFirstAppearTutorial1", GameData.IsFirstAppearTutorial1);
    }

    public void GetIsFirstAppearTutorial3()
    {
        GameData.IsFirstAppearTutorial3 = PlayerPrefs.GetInt("IsFirstAppearTutorial3", 0);
    }

    public static void SetIsFirstAppearTutorial3()
    {
        PlayerPrefs.SetInt("IsFirstAppearTutorial3", GameData.IsFirstAppearTutorial3);
    }

    public void CalBonus()
    {
        // Reads the video-bonus start time before CalTimeSecondVideoBonus uses it, and the saved
        // Old* time before CalDistanceTime measures from it. CalculatorBonus last turns that
        // distance into CoinBonus.
        this.GetCountAppearButtonVideoBonus();
        this.GetTimeVideoBonus();
        this.GetTimeSecondVideoBonus();
        this.CalTimeSecondVideoBonus();
        this.GetIsFirstTimeUseVideoBonus();
        this.GetCountAppearButtonVideoBonus();
        this.GetOldTime();
        this.CalDistanceTime();
        GameData.CalculatorBonus();
    }

    private void CalculatorLevelActiveNotification()
    {
        this.GetLevelActiveNotificationTab1();
        this.GetLevelActiveNotificationTab2();
        this.GetLevelActiveNotificationTab3();
    }

    public void GetLevelActiveNotificationTab1()
    {
        // -1 when the key was never written, the same value ResetGame stores.
        GameData.LevelNotificationTab1 = PlayerPrefs.GetInt("LevelNotificationTab1", -1);
    }

    public static void SetLevelActiveNotificationTab1()
    {
        PlayerPrefs.SetInt("LevelNotificationTab1", GameData.LevelNotificationTab1);
    }

    public void GetLevelActiveNotificationTab2()
    {
        GameData.LevelNotificationTab2 = PlayerPrefs.GetInt("LevelNotificationTab2", -1);
    }

    public static void SetLevelActiveNotificationTab2()
    {
        PlayerPrefs.SetInt("LevelNotificationTab2", GameData.LevelNotificationTab2);
    }

    public void GetLevelActiveNotificationTab3()
    {
        GameData.LevelNotificationTab3 = PlayerPrefs.GetInt("LevelNotificationTab3", -1);
    }

    public static void SetLevelActiveNotificationTab3()
    {
        PlayerPrefs.SetInt("LevelNotificationTab3", GameData.LevelNotificationTab3);
    }

    public void GetCurrentHp()
    {
        // When no HP was saved, the full HP of the enemy at CurrentLevel in Common.lstEnemyData is
        // used, so GetCurrentLevel must already have run.
        GameData.CurrentHp = long.Parse(PlayerPrefs.GetString("CurrentHp", Common.lstEnemyData[GameData.CurrentLevel].Hp.ToString()));
    }

    public static void SetCurrentHp()
    {
        PlayerPrefs.SetString("CurrentHp", GameData.CurrentHp.ToString());
    }

    public void GetCurrentTarget()
    {
        // Targets start at 1 for a new save.
        GameData.CurrentTarget = PlayerPrefs.GetInt("CurrentTarget", 1);
    }

    public static void SetCurrentTarget()
    {
        PlayerPrefs.SetInt("CurrentTarget", GameData.CurrentTarget);
    }

    public static void GetIsFirstOpenGame()
    {
        // Reads the counter with -1 as the default, increments it and saves it at once. The first
        // call ever yields 0, the next 1, and so on, each call counting as one launch.
        GameData.IsFirstOpenGame = PlayerPrefs.GetInt("IsFirstOpenGame", -1);
        GameData.IsFirstOpenGame++;
        PlayerPrefs.SetInt("IsFirstOpenGame", GameData.IsFirstOpenGame);
    }

    public static void SetIsFirstOpenGame()
    {
        PlayerPrefs.SetInt("IsFirstOpenGame", GameData.IsFirstOpenGame);
    }

    public void GetCountAppearButtonVideoBonus()
    {
        GameData.CountAppearButtonVideoBonus = PlayerPrefs.GetInt("CountAppearButtonVideoBonus", 0);
    }

    public static void SetCountAppearButtonVideoBonus()
    {
        PlayerPrefs.SetInt("CountAppearButtonVideoBonus", GameData.CountAppearButtonVideoBonus);
    }

    public void GetTimeVideoBonus()
    {
        DateTime now = DateTime.Now;
        // Each missing part defaults to the current clock. With nothing saved, the start time is
        // now and the elapsed span comes out near zero.
        GameData.FirstYear = PlayerPrefs.GetInt(Common.FIRST_YEAR, now.Year);
        GameData.FirstMonth = PlayerPrefs.GetInt(Common.FIRST_MONTH, now.Month);
        GameData.FirstDay = PlayerPrefs.GetInt(Common.FIRST_DAY, now.Day);
        GameData.FirstHour = PlayerPrefs.GetInt(Common.FIRST_HOUR, now.Hour);
        GameData.FirstMinute = PlayerPrefs.GetInt(Common.FIRST_MINUTE, now.Minute);
        GameData.FirstSecond = PlayerPrefs.GetInt(Common.FIRST_SECOND, now.Second);
    }

    public static void SetTimeVideoBonus()
    {
        DateTime now = DateTime.Now;
        // Stamps the current time as the new start of the video-bonus timer; GetTimeVideoBonus
        // reads it back.
        PlayerPrefs.SetInt(Common.FIRST_YEAR, now.Year);
        PlayerPrefs.SetInt(Common.FIRST_MONTH, now.Month);
        PlayerPrefs.SetInt(Common.FIRST_DAY, now.Day);
        PlayerPrefs.SetInt(Common.FIRST_HOUR, now.Hour);
        PlayerPrefs.SetInt(Common.FIRST_MINUTE, now.Minute);
        PlayerPrefs.SetInt(Common.FIRST_SECOND, now.Second);
    }

    public void GetTimeSecondVideoBonus()
    {
        // Accumulated seconds carried over from earlier sessions.
        GameData.TimeSecondVideoBonus = PlayerPrefs.GetFloat(Common.TIME_SECOND_VIDEO_BONUS, 0f);
    }

    public static void SetTimeSecondVideoBonus()
    {
        PlayerPrefs.SetFloat(Common.TIME_SECOND_VIDEO_BONUS, GameData.TimeSecondVideoBonus);
    }

    public void CalTimeSecondVideoBonus()
    {
        DateTime now = DateTime.Now;
        Debug.LogError(string.Concat(new object[]
		{
			"FirstYear",
			GameData.FirstYear,
			"FirstMonth",
			GameData.FirstMonth,
			"FirstDay",
			GameData.FirstDay,
			"FirstHour",
			GameData.FirstHour,
			"FirstMinute",
			GameData.FirstMinute,
			"FirstSecond",
			GameData.FirstSecond
		}));
        // Rebuilds the saved start time; the DateTime constructor throws if the saved parts do not
        // form a valid date.
        DateTime t = new DateTime(GameData.FirstYear, GameData.FirstMonth, GameData.FirstDay, GameData.FirstHour, GameData.FirstMinute, GameData.FirstSecond);
        TimeSpan timeSpan = now.Subtract(t);
        GameData.DistanceDateVideoBonus = timeSpan.TotalSeconds;
        // Adds the elapsed seconds to the carried total. Example: 100 saved, start 10:00:00, now
        // 10:05:00 gives 300 more, for a total of 400.
        GameData.TimeSecondVideoBonus += (float)GameData.DistanceDateVideoBonus;
        Debug.LogError("TimeSecondVideoBonus : " + GameData.TimeSecondVideoBonus);
    }

    public void GetIsFirstTimeUseVideoBonus()
    {
        // Defaults to 1 for a player who never used the video bonus.
        GameData.IsFirstTimesUseVideoBonus = PlayerPrefs.GetInt(Common.IS_FIRST_TIME_USE_VIDEO_BONUS, 1);
    }

    public static void SetIsFirstTimeUseVideoBonus()
    {
        PlayerPrefs.SetInt(Common.IS_FIRST_TIME_USE_VIDEO_BONUS, GameData.IsFirstTimesUseVideoBonus);
    }

    public void CalDistanceTime()
    {
        DateTime now = DateTime.Now;
        // The Old* fields must be loaded by GetOldTime first. If no time was saved they equal now,
        // so DistanceDate is near 0 and no bonus is earned.
        DateTime t = new DateTime(GameData.OldYear, GameData.OldMonth, GameData.OldDay, GameData.OldHour, GameData.OldMinute, GameData.OldSecond);
        TimeSpan timeSpan = now.Subtract(t);
        GameData.DistanceDate = timeSpan.TotalSeconds;
        Debug.Log(string.Empty);
    }

    public static void CalculatorBonus()
    {
        int countBonus = 0;
        // With the flag at 0 the bonus is forced to zero and no thresholds are checked.
        if (GameData.IsFirstAppearTutorial1 == 0)
        {
            GameData.CoinBonus = 0L;
            return;
        }
        // Walk the thresholds from the largest down, so countBonus is the count of thresholds
        // reached. Example: 4000 seconds away passes 60, 1800 and 3600, giving countBonus 3.
        for (int i = GameData.lstTimeBonus.Length - 1; i >= 0; i--)
        {
            if (GameData.DistanceDate >= GameData.lstTimeBonus[i])
            {
                countBonus = i + 1;
                break;
            }
        }
        // No threshold reached: CoinBonus and CountBonus keep their previous values.
        if (countBonus == 0)
        {
            return;
        }
        GameData.CountBonus = countBonus;
        if (GameData.CurrentLevel == 59)
        {
            // Level 59 takes its drop from entry 58 of the enemy table.
            GameData.CoinBonus = Common.lstEnemyData[58].CoinDrop * countBonus;
        }
        else if ((GameData.CurrentLevel + 1) % 5 == 0)
        {
            // Every fifth level (CurrentLevel 4, 9, 14 and so on) pays a tenth. Example: CoinDrop
            // 500 with countBonus 3 gives 1500 / 10 = 150.
            GameData.CoinBonus = Common.lstEnemyData[GameData.CurrentLevel].CoinDrop * countBonus / 10L;
        }
        else
        {
            // Other levels pay CoinDrop times the threshold count, for example 500 * 3 = 1500.
            GameData.CoinBonus = Common.lstEnemyData[GameData.CurrentLevel].CoinDrop * countBonus;
        }
        Debug.Log(string.Empty);
    }

    /// <summary>
    /// Compounds the base cost once per level, rounding after each step. Example: cost 10, roundUp
    /// 1.5, level 2 gives 10, then 15, then 22.5, which Math.Round makes 22. Level 0 returns the
    /// base cost unchanged.
    /// </summary>
    public long CalculatorCoin(int level, long cost, float roundUp)
    {
        for (int i = 0; i < level; i++)
        {
            cost = (long)Math.Round(cost * roundUp);
        }
        return cost;
    }

    public void CalculatorCoinData()
    {
        // Costs with 12 or more digits are kept as loaded; shorter ones are recomputed from the
        // saved level.
        if (GameData.CoinMan.ToString().Length < 12)
        {
            GameData.CoinMan = this.CalculatorCoin(GameData.LevelCheerleader, Common.CostMan, Common.RoundUp);
        }
        // One loop serves gods and items, both 8 long; skills share it but only indexes below 6
        // exist.
        for (int i = 0; i < GameData.lstLevelGod.Length; i++)
        {
            if (GameData.lstCoinGod[i].ToString().Length < 12)
            {
                GameData.lstCoinGod[i] = this.CalculatorCoin(GameData.lstLevelGod[i], Common.LstCostGod[i], Common.RoundUp);
            }
            if (GameData.lstCoinItem[i].ToString().Length < 12)
            {
                GameData.lstCoinItem[i] = this.CalculatorCoin(GameData.lstLevelItem[i], Common.LstCostItem[i], Common.RoundUp);
            }
            if (i < 6 && GameData.lstCoinSkill[i].ToString().Length < 12)
            {
                GameData.lstCoinSkill[i] = this.CalculatorCoin(GameData.lstLevelSkill[i], Common.LstCostSpecialAttack[i], Common.RoundUp);
            }
        }
        Debug.Log(string.Empty);
    }

    public static void SetRuleDataCoin()
    {
        // Only costs with more than 9 digits are written. Shorter ones are rebuilt from levels on
        // load, and so are 10 and 11 digit values, since CalculatorCoinData recomputes anything
        // under 12 digits.
        if (GameData.CoinMan.ToString().Length > 9)
        {
            PlayerPrefs.SetString("CoinMan", GameData.CoinMan + "");
        }
        for (int i = 0; i < GameData.lstLevelGod.Length; i++)
        {
            if (GameData.lstCoinGod[i].ToString().Length > 9)
            {
                PlayerPrefs.SetString("CoinGod" + i, GameData.lstCoinGod[i] + "");
            }
            if (GameData.lstCoinItem[i].ToString().Length > 9)
            {
                PlayerPrefs.SetString("CoinItem" + i, GameData.lstCoinItem[i] + "");
            }
            if (i < 6 && GameData.lstCoinSkill[i].ToString().Length > 9)
            {
                PlayerPrefs.SetString("CoinSkill" + i, GameData.lstCoinSkill[i] + "");
            }
        }
    }

    public void GetRuleDataCoin()
    {
        // Missing entries default to "0" for CoinMan and to the array's current value for the
        // others, which is 0 after Start. CalculatorCoinData then fills them from levels.
        GameData.CoinMan = long.Parse(PlayerPrefs.GetString("CoinMan", "0"));
        for (int i = 0; i < GameData.lstLevelGod.Length; i++)
        {
            GameData.lstCoinGod[i] = long.Parse(PlayerPrefs.GetString("CoinGod" + i, GameData.lstCoinGod[i] + ""));
            GameData.lstCoinItem[i] = long.Parse(PlayerPrefs.GetString("CoinItem" + i, GameData.lstCoinItem[i] + ""));
            if (i < 6)
            {
                GameData.lstCoinSkill[i] = long.Parse(PlayerPrefs.GetString("CoinSkill" + i, GameData.lstCoinSkill[i] + ""));
            }
        }
    }

    public void GetLevelSkill()
    {
        // Values go into lstLevelSkill; the LevelSkill* fields are not assigned here.
        GameData.lstLevelSkill[0] = PlayerPrefs.GetInt("LevelSkillFire", 0);
        GameData.lstLevelSkill[1] = PlayerPrefs.GetInt("LevelSkillUmbrenall", 0);
        GameData.lstLevelSkill[2] = PlayerPrefs.GetInt("LevelSkillWind", 0);
        GameData.lstLevelSkill[3] = PlayerPrefs.GetInt("LevelSkillEarthQuake", 0);
        GameData.lstLevelSkill[4] = PlayerPrefs.GetInt("LevelSkillBomb", 0);
        GameData.lstLevelSkill[5] = PlayerPrefs.GetInt("LevelSkillFlash", 0);
    }

    public void SetListLevelSkill()
    {
    }

    public void GetLevelGod()
    {
        // Keys are numbered from 1 while array slots start at 0.
        GameData.lstLevelGod[0] = PlayerPrefs.GetInt("LevelGod1", 0);
        GameData.lstLevelGod[1] = PlayerPrefs.GetInt("LevelGod2", 0);
        GameData.lstLevelGod[2] = PlayerPrefs.GetInt("LevelGod3", 0);
        GameData.lstLevelGod[3] = PlayerPrefs.GetInt("LevelGod4", 0);
        GameData.lstLevelGod[4] = PlayerPrefs.GetInt("LevelGod5", 0);
        GameData.lstLevelGod[5] = PlayerPrefs.GetInt("LevelGod6", 0);
        GameData.lstLevelGod[6] = PlayerPrefs.GetInt("LevelGod7", 0);
        GameData.lstLevelGod[7] = PlayerPrefs.GetInt("LevelGod8", 0);
    }

    public void GetLevelItem()
    {
        GameData.lstLevelItem[0] = PlayerPrefs.GetInt("LevelItem1", 0);
        GameData.lstLevelItem[1] = PlayerPrefs.GetInt("LevelItem2", 0);
        GameData.lstLevelItem[2] = PlayerPrefs.GetInt("LevelItem3", 0);
        GameData.lstLevelItem[3] = PlayerPrefs.GetInt("LevelItem4", 0);
        GameData.lstLevelItem[4] = PlayerPrefs.GetInt("LevelItem5", 0);
        GameData.lstLevelItem[5] = PlayerPrefs.GetInt("LevelItem6", 0);
        GameData.lstLevelItem[6] = PlayerPrefs.GetInt("LevelItem7", 0);
        GameData.lstLevelItem[7] = PlayerPrefs.GetInt("LevelItem8", 0);
    }

    public static void SetLevelGod(int index)
    {
        // Maps a 0-based slot to its setter, which saves that slot's current level. Indexes
        // outside 0 to 7 save nothing.
        switch (index)
        {
        case 0:
            GameData.SetLevelGod1();
            return;
        case 1:
            GameData.SetLevelGod2();
            return;
        case 2:
            GameData.SetLevelGod3();
            return;
        case 3:
            GameData.SetLevelGod4();
            return;
        case 4:
            GameData.SetLevelGod5();
            return;
        case 5:
            GameData.SetLevelGod6();
            return;
        case 6:
            GameData.SetLevelGod7();
            return;
        case 7:
            GameData.SetLevelGod8();
            return;
        default:
            return;
        }
    }

    public static void SetLevelItem(int index)
    {
        switch (index)
        {
        case 0:
            GameData.SetLevelItem1();
            return;
        case 1:
            GameData.SetLevelItem2();
            return;
        case 2:
            GameData.SetLevelItem3();
            return;
        case 3:
            GameData.SetLevelItem4();
            return;
        case 4:
            GameData.SetLevelItem5();
            return;
        case 5:
            GameData.SetLevelItem6();
            return;
        case 6:
            GameData.SetLevelItem7();
            return;
        case 7:
            GameData.SetLevelItem8();
            return;
        default:
            return;
        }
    }

    public static void SetLevelSkill(int index)
    {
        // Same scheme for the six skills; indexes outside 0 to 5 save nothing.
        switch (index)
        {
        case 0:
            GameData.SetLevelSkillFire();
            return;
        case 1:
            GameData.SetLevelSkillUmbrenall();
            return;
        case 2:
            GameData.SetLevelSkillWind();
            return;
        case 3:
            GameData.SetLevelSkillEarthQuake();
            return;
        case 4:
            GameData.SetLevelSkillBomb();
            return;
        case 5:
            GameData.SetLevelSkillFlash();
            return;
        default:
            return;
        }
    }

    public static void SetLevelSkillFire()
    {
        PlayerPrefs.SetInt("LevelSkillFire", GameData.lstLevelSkill[0]);
    }

    public static void SetLevelSkillUmbrenall()
    {
        PlayerPrefs.SetInt("LevelSkillUmbrenall", GameData.lstLevelSkill[1]);
    }

    public static void SetLevelSkillWind()
    {
        PlayerPrefs.SetInt("LevelSkillWind", GameData.lstLevelSkill[2]);
    }

    public static void SetLevelSkillEarthQuake()
    {
        PlayerPrefs.SetInt("LevelSkillEarthQuake", GameData.lstLevelSkill[3]);
    }

    public static void SetLevelSkillBomb()
    {
        PlayerPrefs.SetInt("LevelSkillBomb", GameData.lstLevelSkill[4]);
    }

    public static void SetLevelSkillFlash()
    {
        PlayerPrefs.SetInt("LevelSkillFlash", GameData.lstLevelSkill[5]);
    }

    public void GetLevelCheerleader()
    {
        // Get and Set share this exact key string; changing it in only one of them loses the saved
        // level.
        GameData.LevelCheerleader = PlayerPrefs.GetInt("LevelCheedrleader", 0);
    }

    public static void SetLevelCheerleader()
    {
        PlayerPrefs.SetInt("LevelCheedrleader", GameData.LevelCheerleader);
    }

    public static void SetLevelGod1()
    {
        PlayerPrefs.SetInt("LevelGod1", GameData.lstLevelGod[0]);
    }

    public static void SetLevelGod2()
    {
        PlayerPrefs.SetInt("LevelGod2", GameData.lstLevelGod[1]);
    }

    public static void SetLevelGod3()
    {
        PlayerPrefs.SetInt("LevelGod3", GameData.lstLevelGod[2]);
    }

    public static void SetLevelGod4()
    {
        PlayerPrefs.SetInt("LevelGod4", GameData.lstLevelGod[3]);
    }

    public static void SetLevelGod5()
    {
        PlayerPrefs.SetInt("LevelGod5", GameData.lstLevelGod[4]);
    }

    public static void SetLevelGod6()
    {
        PlayerPrefs.SetInt("LevelGod6", GameData.lstLevelGod[5]);
    }

    public static void SetLevelGod7()
    {
        PlayerPrefs.SetInt("LevelGod7", GameData.lstLevelGod[6]);
    }

    public static void SetLevelGod8()
    {
        PlayerPrefs.SetInt("LevelGod8", GameData.lstLevelGod[7]);
    }

    public static void SetLevelItem1()
    {
        PlayerPrefs.SetInt("LevelItem1", GameData.lstLevelItem[0]);
    }

    public static void SetLevelItem2()
    {
        PlayerPrefs.SetInt("LevelItem2", GameData.lstLevelItem[1]);
    }

    public static void SetLevelItem3()
    {
        PlayerPrefs.SetInt("LevelItem3", GameData.lstLevelItem[2]);
    }

    public static void SetLevelItem4()
    {
        PlayerPrefs.SetInt("LevelItem4", GameData.lstLevelItem[3]);
    }

    public static void SetLevelItem5()
    {
        PlayerPrefs.SetInt("LevelItem5", GameData.lstLevelItem[4]);
    }

    public static void SetLevelItem6()
    {
        PlayerPrefs.SetInt("LevelItem6", GameData.lstLevelItem[5]);
    }

    public static void SetLevelItem7()
    {
        PlayerPrefs.SetInt("LevelItem7", GameData.lstLevelItem[6]);
    }

    public static void SetLevelItem8()
    {
        PlayerPrefs.SetInt("LevelItem8", GameData.lstLevelItem[7]);
    }

    public static void GetCountTimesOpenGame()
    {
        // Not read by InitDataGame; callers load it themselves.
        GameData.CountTimesOpenGame = PlayerPrefs.GetInt("CountTimesOpenGame", 0);
    }

    public static void SetCountTimesOpenGame()
    {
        PlayerPrefs.SetInt("CountTimesOpenGame", GameData.CountTimesOpenGame);
    }

    public void GetCurrentLevel()
    {
        GameData.CurrentLevel = PlayerPrefs.GetInt("CurrentLevel", 0);
    }

    public static void SetCurrentLevel()
    {
        PlayerPrefs.SetInt("CurrentLevel", GameData.CurrentLevel);
    }

    public void GetTotalCoin()
    {
        // Stored as a string for the same reason as TotalClearTime; long.Parse throws on
        // non-numeric text.
        string s = PlayerPrefs.GetString("TotalCoin", "0");
        GameData.TotalCoin = long.Parse(s);
    }

    public static void SetTotalCoin()
    {
        PlayerPrefs.SetString("TotalCoin", GameData.TotalCoin.ToString());
    }

    public void GetDPT()
    {
        // The base tap damage is one more than the cheerleader level.
        GameData.DPT = GameData.LevelCheerleader + 1;
        float itemDamage = 0f;
        for (int i = 0; i < GameData.lstLevelItem.Length; i++)
        {
            // Each item adds a share of the base scaled by its level and rate. Example: base 3,
            // one item at level 4 with rate 0.5 adds 3 * 4 * 0.5 = 6, so DPT is 9.
            itemDamage += GameData.DPT * GameData.lstLevelItem[i] * Common.LstDPSItem[i];
        }
        GameData.DPT += itemDamage;
        Debug.Log(string.Empty);
        if (Common.IsWinding || Common.IsFiring)
        {
            // The unboosted value is kept in Common.DPTDefault before wind or fire doubles it, for
            // example 9 becomes 18.
            Common.DPTDefault = GameData.DPT;
            GameData.DPT *= 2f;
        }
        if (Common.IsBomb)
        {
            // The bomb overwrites DPTDefault with the value before the bomb, which may already
            // include the wind or fire doubling.
            Common.DPTDefault = GameData.DPT;
            GameData.DPT *= 100f;
        }
        // Rounding happens before the purchased double, so that doubling always acts on a whole
        // number.
        GameData.DPT = Mathf.RoundToInt(GameData.DPT);
        if (GameData.IsDPTx2 == 1)
        {
            GameData.DPT *= 2f;
        }
    }

    public static void SetDMP()
    {
        // Changes only the in-memory value; nothing is saved, and the next GetDPT call recomputes
        // DPT from scratch.
        GameData.DPT += 1f;
    }

    public void GetDMPGod()
    {
        GameData.DPS = 0f;
        for (int i = 0; i < GameData.lstLevelGod.Length; i++)
        {
            // Sums the rate times the level for every god. Example: rates 1.5 and 4 at levels 2
            // and 1 give 3 + 4 = 7.
            GameData.DPS += Common.LstDPSGod[i] * (float)GameData.lstLevelGod[i];
        }
        // Rain or wind keeps the plain sum in DPSDefault and triples it, so 7 becomes 21. Only
        // this branch rounds.
        if (Common.IsRaining || Common.IsWinding)
        {
            Common.DPSDefault = GameData.DPS;
            GameData.DPS = 3f * GameData.DPS;
            GameData.DPS = Mathf.RoundToInt(GameData.DPS);
        }
        Debug.Log(string.Empty);
    }

    public static void SetDMPGod()
    {
        GameData.DPS += 1f;
    }

    public void GetTimeLimit()
    {
        // The array indexes and pref keys both come from Common; each limit defaults to 0 when
        // absent.
        GameData.lstTimeLimit[Common.TIME_LIMIT_FIRE_ELEMENT] = PlayerPrefs.GetFloat(Common.TIME_LIMIT_FIRE_KEY, 0f);
        GameData.lstTimeLimit[Common.TIME_LIMIT_UMBRENALL_ELEMENT] = PlayerPrefs.GetFloat(Common.TIME_LIMIT_UMBRENALL_KEY, 0f);
        GameData.lstTimeLimit[Common.TIME_LIMIT_WIND_ELEMENT] = PlayerPrefs.GetFloat(Common.TIME_LIMIT_WIND_KEY, 0f);
        GameData.lstTimeLimit[Common.TIME_LIMIT_EARTHQUAKE_ELEMENT] = PlayerPrefs.GetFloat(Common.TIME_LIMIT_EARTHQUAKE_KEY, 0f);
        GameData.lstTimeLimit[Common.TIME_LIMIT_BOMB_ELEMENT] = PlayerPrefs.GetFloat(Common.TIME_LIMIT_BOMB_KEY, 0f);
        GameData.lstTimeLimit[Common.TIME_LIMIT_FLASH_ELEMENT] = PlayerPrefs.GetFloat(Common.TIME_LIMIT_FLASH_KEY, 0f);
    }

    public static void SetTimeLimit(string id, float time)
    {
        // Writes only to prefs. The caller updates lstTimeLimit itself, as ResetGame does.
        PlayerPrefs.SetFloat(id, time);
    }

    public void GetOldTime()
    {
        DateTime now = DateTime.Now;
        // Missing parts default to the current clock, which makes CalDistanceTime yield about
        // zero.
        GameData.OldYear = PlayerPrefs.GetInt(Common.YEAR, now.Year);
        GameData.OldMonth = PlayerPrefs.GetInt(Common.MONTH, now.Month);
        GameData.OldDay = PlayerPrefs.GetInt(Common.DAY, now.Day);
        GameData.OldHour = PlayerPrefs.GetInt(Common.HOUR, now.Hour);
        GameData.OldMinute = PlayerPrefs.GetInt(Common.MINUTE, now.Minute);
        GameData.OldSecond = PlayerPrefs.GetInt(Common.SECOND, now.Second);
    }

    public static void SetOldTime()
    {
        // Callers must fill the Old* fields before this call; it saves them as they stand.
        PlayerPrefs.SetInt(Common.YEAR, GameData.OldYear);
        PlayerPrefs.SetInt(Common.MONTH, GameData.OldMonth);
        PlayerPrefs.SetInt(Common.DAY, GameData.OldDay);
        PlayerPrefs.SetInt(Common.HOUR, GameData.OldHour);
        PlayerPrefs.SetInt(Common.MINUTE, GameData.OldMinute);
        PlayerPrefs.SetInt(Common.SECOND, GameData.OldSecond);
    }

    public void GetIsDPTx2()
    {
        // 1 turns on the doubling at the end of GetDPT.
        GameData.IsDPTx2 = PlayerPrefs.GetInt("IsDPTx2", 0);
    }

    public static void SetIsDPTx2()
    {
        PlayerPrefs.SetInt("IsDPTx2", GameData.IsDPTx2);
    }

    public void GetIsAutoTapx10()
    {
        GameData.IsAutoTapx10 = PlayerPrefs.GetInt("IsAutoTapx10", 0);
    }

    public static void SetIsAutoTapx10()
    {
        PlayerPrefs.SetInt("IsAutoTapx10", GameData.IsAutoTapx10);
    }

    public void GetIsRestorePurchase()
    {
        GameData.IsRestorePurchase = PlayerPrefs.GetInt("IsRestorePurchase", 0);
    }

    public static void SetIsRestorePurchase()
    {
        PlayerPrefs.SetInt("IsRestorePurchase", GameData.IsRestorePurchase);
    }

    /// <summary>
    /// Resets progress and writes each value straight to prefs. Tutorial, lap and open flags are
    /// set to 1, so the first-run flow does not replay. Coin costs go back to those of level 0, and
    /// the saved large costs to "0"; settings are not reset here.
    /// </summary>
    public void ResetGame()
    {
        GameData.IsFirstAppearTutorial1 = 1;
        GameData.CurrentLevel = 0;
        GameData.IsFinishPopupTutorial = 1;
        GameData.IsFirstOpenGame = 1;
        GameData.TotalCoin = 0L;
        GameData.IsLap2 = 1;
        GameData.OrderPopup = 10;
        GameData.CurrentHp = 10L;
        GameData.CurrentTarget = 1;
        Common.IsEnemyDestroy = false;
        Common.IsShowTutorial = false;
        Common.IsFinisFlyAnimation = true;
        Common.IsFiring = false;
        Common.IsWinding = false;
        Common.State = GameStatusType.GamePlay;
        Common.RangeMoveCoinWhenOpenFooterTab = 0f;
        Common.IsFinishAnimationCoinDrop = true;
        GameData.SetIsFirstAppearTutorial1();
        // Each Set call writes the value just assigned above, so memory and prefs agree after the
        // reset.
        GameData.SetCurrentLevel();
        GameData.SetTotalCoin();
        GameData.SetLap2();
        GameData.SetIsFirstOpenGame();
        GameData.SetCurrentHp();
        GameData.SetCurrentTarget();
        GameData.SetIsFinishPopupTutorial();
        GameData.SetOrderPopup();
        GameData.LevelCheerleader = 0;
        GameData.SetLevelCheerleader();
        GameData.CoinMan = 0L;
        PlayerPrefs.SetString("CoinMan", "0");
        for (int i = 0; i < GameData.lstLevelGod.Length; i++)
        {
            GameData.lstLevelGod[i] = 0;
            GameData.SetLevelGod(i);
            GameData.lstCoinGod[i] = 0L;
            PlayerPrefs.SetString("CoinGod" + i, "0");
        }
        for (int j = 0; j < GameData.lstLevelSkill.Length; j++)
        {
            GameData.lstLevelSkill[j] = 0;
            GameData.SetLevelSkill(j);
            GameData.lstCoinSkill[j] = 0L;
            PlayerPrefs.SetString("CoinSkill" + j, "0");
        }
        for (int k = 0; k < GameData.lstLevelItem.Length; k++)
        {
            GameData.lstLevelItem[k] = 0;
            GameData.SetLevelItem(k);
            GameData.lstCoinItem[k] = 0L;
            PlayerPrefs.SetString("CoinItem" + k, "0");
        }
        // The costs were just zeroed, so every cost is under 12 digits and is rebuilt from the
        // level-0 base costs.
        this.CalculatorCoinData();
        for (int l = 0; l < GameData.lstTimeLimit.Length; l++)
        {
            GameData.lstTimeLimit[l] = 0f;
            // Pref keys come from Common.LST_KEY_TIME_LIMIT in array order.
            GameData.SetTimeLimit(Common.LST_KEY_TIME_LIMIT[l], 0f);
        }
        GameData.LevelNotificationTab1 = -1;
        GameData.LevelNotificationTab2 = -1;
        GameData.LevelNotificationTab3 = -1;
        GameData.SetLevelActiveNotificationTab1();
        GameData.SetLevelActiveNotificationTab2();
        GameData.SetLevelActiveNotificationTab3();
        // Damage is recomputed from the zeroed levels. Fire and wind were cleared above, but other
        // Common effect flags and IsDPTx2 still apply.
        this.GetDPT();
        this.GetDMPGod();
        // Restarts the video-bonus timer at now; the Old* fields are reloaded from the prefs as
        // they stand.
        GameData.SetTimeVideoBonus();
        this.GetOldTime();
    }

    public static void SaveDataSpInfo()
    {
        // The floats are stored as text and parsed back by GetDataSpInfo.
        PlayerPrefs.SetString("CurrentSpFillAmount", GameData.CurrentSpFillAmount.ToString());
        PlayerPrefs.SetInt("CurrentSpId", GameData.CurrentSpId);
        PlayerPrefs.SetString("CurrentSpTimeLimit", GameData.CurrentSpTimeLimit.ToString());
    }

    public static void GetDataSpInfo()
    {
        string s = PlayerPrefs.GetString("CurrentSpFillAmount", string.Empty);
        // float.Parse throws on an empty string, so this needs SaveDataSpInfo to have run at least
        // once before.
        GameData.CurrentSpFillAmount = float.Parse(s);
        GameData.CurrentSpId = PlayerPrefs.GetInt("CurrentSpId", 0);
        string s2 = PlayerPrefs.GetString("CurrentSpTimeLimit", string.Empty);
        GameData.CurrentSpTimeLimit = float.Parse(s2);
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        isPaused = pauseStatus;
        // On resume only the span start is reset; the time spent paused is never added.
        if (!pauseStatus)
        {
            GameData.OldTimeClear = DateTime.Now;
            return;
        }
        DateTime now = DateTime.Now;
        TimeSpan timeSpan = now.Subtract(GameData.OldTimeClear);
        // Milliseconds since the span start, rounded up. Example: 90000.4 ms adds 90001 to the
        // total, which is then saved and submitted.
        GameData.TotalClearTime += (long)Math.Ceiling(timeSpan.TotalMilliseconds);
        this.SetTotalClearTime();
        Debug.LogError("Jalletra Time OnApplicationPause: " + GameData.TotalClearTime);
        // The new total goes to the clear-time leaderboard through GooglePlayServiceManager.
        Singleton<GooglePlayServiceManager>.Instance.SubmitScoreData(GameData.TotalClearTime, Common.LEADERBOARD_CLEAR_TIME);
    }

    private void OnApplicationQuit()
    {
        // Quit adds the time since the last resume or start; a pause with no resume after it has
        // already counted that span.
        if (isPaused)
        {
            return;
        }
        DateTime now = DateTime.Now;
        TimeSpan timeSpan = now.Subtract(GameData.OldTimeClear);
        // Same accounting as a pause: adds the span since the last start or resume, rounded up to
        // whole milliseconds.
        GameData.TotalClearTime += (long)Math.Ceiling(timeSpan.TotalMilliseconds);
        this.SetTotalClearTime();
        Debug.LogError("Jalletra Time OnApplicationQuit: " + GameData.TotalClearTime);
        // Submits the final total to the same leaderboard as the pause handler.
        Singleton<GooglePlayServiceManager>.Instance.SubmitScoreData(GameData.TotalClearTime, Common.LEADERBOARD_CLEAR_TIME);
    }
}
