/*
 * Holds the game's shared static state: constant key and resource-name strings, mutable flags and
 * counters, and tables of enemy, hire, auto-tap, cost and comment data. All members are static or
 * const and are used through the class name, not through an instance. Static fields initialize in
 * textual order. This matters because several arrays copy values from fields declared above them,
 * and CommentPopupFirstOpenGame reads GameData.UserName once during that initialization. The two
 * chat comment arrays stay null until InitUserName fills them. CalculatorNumUnlockComment derives
 * two counts from GameData.CurrentLevel, and HandlerNumberString formats a number with a colon
 * before every group of three digits.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Common : MonoBehaviour
{
	
	public const string URL_STORE_QUOOTA_ANDROID = "http://hyperurl.co/maho";
	public static string GAME_NAME = "魔法使い(30)";
	public static string ANDROID_STORE_URL = "https://play.google.com/store/apps/details?id=com.selnotec.dungeon";
	public static string IOS_STORE_URL = "https://itunes.apple.com/us/app/danjondina-bu-si-yina-mi-gongto/id1064107921";
	public static string LEADERBOARD_COIN = "YOUR_LEADERBOARD_COIN_ID";
	public static string LEADERBOARD_TAP = "YOUR_LEADERBOARD_TAP_ID";
	public static string LEADERBOARD_CLEAR_TIME = "YOUR_LEADERBOARD_CLEAR_TIME_ID";

	/// <summary>
	/// These flags and values are process-wide and mutable. Being static, they keep their values
	/// across scene loads, and nothing in this class resets them, so code that needs a starting
	/// value must assign it itself.
	/// </summary>
	public static bool IS_SET_DATA = false;
	public static bool IS_FINISH_POPUPTUTORIAL1 = false;
	public static float RangeMoveCoinWhenOpenFooterTab = 0f;
	public static bool StartMoveFlag = false;
	public static bool IsEnemyActive = true;
	public static bool IsFinishPlayingMovie = true;
	public static bool IsOpenSkill = true;

	public const string SOUND_SETTING_KEY = "Sound_Setting_Key";

	public const string SOUND_MAIN = "opening";
	public const string SOUND_GAME_PLAY = "game2";

	public const string MUSIC_STATE = "music_state";
	public const string SOUND_STATE = "sound_state";
	public const string VOLUME = "sfx_volume";

	public const string BG_NORMAL_STAGE = "play";
	public const string BG_BOSS_STAGE = "boss";
	public const string BG_OPENING = "open";
	public const string BG_END = "end";
	public const string BG_NEW = "new";

	//＊＊＊＊ For Sound ＊＊＊＊//
	public const string TAP_BUTTON = "enter";
	public const string CANCEL = "cancel";
	public const string BUY = "buy";
	/// <summary>
	/// Six names with suffixes 0 through 5, one per constant.
	/// </summary>
	public const string MAGIC = "magic_0";
	public const string MAGIC1 = "magic_1";
	public const string MAGIC2 = "magic_2";
	public const string MAGIC3 = "magic_3";
	public const string MAGIC4 = "magic_4";
	public const string MAGIC5 = "magic_5";
	public const string COIN_DROP = "coin";
	public const string COIN_ANIMATION = "coin2";
	public const string DIEA = "die_a";
	public const string DIEB = "die_b";
	public const string DOWN = "down";
	public const string ENDING = "end";
	public const string DJ = "dj";
	public const string MISS_BUY = "missBuy";
	public const string GAME_4 = "game4";

	/// <summary>
	/// CoinDrop is a long, so it can hold amounts beyond the int range that most cost fields here
	/// are limited to.
	/// </summary>
	public static int CurrentLevelForCoinDrop = 0;
	public static long CoinDrop = 0;

	/// <summary>
	/// All three badge flags start true.
	/// </summary>
	public static bool BadgeTab1 = true;
	public static bool BadgeTab2 = true;
	public static bool BadgeTab3 = true;
	public static string PId = "YOUR_PID";
	public static string MediaId = "YOUR_MEDIA_ID";
	public static string BannerId = "YOUR_BANNER_ID";
	public static string InterstitialId = "YOUR_INTERSTITIAL_ID";
	/// <summary>
	/// Nullable: it stays null until something assigns it, so readers must check HasValue before
	/// using Value.
	/// </summary>
	public static int? AdViewId;

	public static float PosXCoinDropAnimation = 276f;
	public static float PosYCoinDropAnimation = 506f;

	/// <summary>
	/// Eight offsets. The value -120 appears at every odd index and also equals
	/// PosYStartCoinDropAnimation below.
	/// </summary>
	public static int[] LstYCoinDropAnimation = new int[]{
		-10, -120, -80, -120, -100, -120, -110, -120
	};

	public static float PosYStartCoinDropAnimation = -120f;


	//＊＊＊＊ For UserData ＊＊＊＊//
	public const string CURRENT_LEVEL = "CurrentLevel";
	/// <summary>
	/// Code that uses these keys passes along the string values, not the constant names. Editing a
	/// literal changes the key, while renaming a constant does not; for example,
	/// LEVEL_CHEERLEADER's value is spelled differently from its name.
	/// </summary>
	public const string CURRENT_HP = "CurrentHp";
	public const string CURRENT_TARGET = "CurrentTarget";
	public const string TOTAL_COIN = "TotalCoin";
	public const string LEVEL_CHEERLEADER = "LevelCheedrleader";
	public const string ISFIRSTOPENGAME = "IsFirstOpenGame";
	public const string COUNTAPPEARBUTTONVIDEOBONUS = "CountAppearButtonVideoBonus";
	public const string ORDER_POPUP = "OrderPopup";

	//＊＊＊＊ For GodData ＊＊＊＊//
	public const string LEVEL_GOD1 = "LevelGod1";
	/// <summary>
	/// There are eight god keys, numbered like the eight entries of LstCostGod and LstDPSGod.
	/// </summary>
	public const string LEVEL_GOD2 = "LevelGod2";
	public const string LEVEL_GOD3 = "LevelGod3";
	public const string LEVEL_GOD4 = "LevelGod4";
	public const string LEVEL_GOD5 = "LevelGod5";
	public const string LEVEL_GOD6 = "LevelGod6";
	public const string LEVEL_GOD7 = "LevelGod7";
	public const string LEVEL_GOD8 = "LevelGod8";

	//＊＊＊＊ For ItemData ＊＊＊＊//
	public const string LEVEL_ITEM1 = "LevelItem1";
	public const string LEVEL_ITEM2 = "LevelItem2";
	public const string LEVEL_ITEM3 = "LevelItem3";
	public const string LEVEL_ITEM4 = "LevelItem4";
	public const string LEVEL_ITEM5 = "LevelItem5";
	public const string LEVEL_ITEM6 = "LevelItem6";
	public const string LEVEL_ITEM7 = "LevelItem7";
	public const string LEVEL_ITEM8 = "LevelItem8";

	//＊＊＊＊ For SpecialAttackData ＊＊＊＊//
	public const string LEVEL_SKILL_FIRE = "LevelSkillFire";
	/// <summary>
	/// The six skill keys follow the same fire, umbrenall, wind, earthquake, bomb, flash order used
	/// by the *_ELEMENT indices and LstCostSpecialAttack.
	/// </summary>
	public const string LEVEL_SKILL_UMBRENALL = "LevelSkillUmbrenall";
	public const string LEVEL_SKILL_WIND = "LevelSkillWind";
	public const string LEVEL_SKILL_EARTHQUAKE = "LevelSkillEarthQuake";
	public const string LEVEL_SKILL_BOMB = "LevelSkillBomb";
	public const string LEVEL_SKILL_FLASH = "LevelSkillFlash";

	public static string PUBLIC_KEY =
		"YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";


	//＊＊＊＊ For Game Status ＊＊＊＊//
	public static GameStatusType State = GameStatusType.GamePlay;
	/// <summary>
	/// Starting values of the four state enums, shared by every reader like the other statics.
	/// </summary>
	public static PopupStatusType StatePopup = PopupStatusType.PopupNextStage;
	public static TutorialStatusType StateTutorial = TutorialStatusType.Tutorial1;
	public static ReceiverCoinStatusType StateReceiverCoin = ReceiverCoinStatusType.DestroyEnemy;


	public static bool IsMoveCompele = true;
	public static bool IsStatusMan = true;
	public static bool IsBomb = false;
	public static bool IsOpenPopup = false;
	public static bool IsOpenPopupEndGame = false;
	/// <summary>
	/// Starts as an empty string rather than null, so reads need no null check before the first
	/// assignment.
	/// </summary>
	public static string TabName = string.Empty;
	public static bool IsEnemyB = false;
	public static bool IsEnemyEndB = false;
	public static bool IsFinisFlyAnimation = true;
	public static bool IsFinishAnimationCoinDrop = true;
	public static bool IsFlash = false;
	public static bool IsFinishSpecialAttack = true;
	public static bool IsShowTutorial = false;

	public static int DEFAULT_NO_SOUND = 0;
	public static float SoundSpeed = 1;

	/// <summary>
	/// Four equal entries, each 5 * 60 = 300.
	/// </summary>
	public static double[] LstTimeAppearButtonVideoBonus = new double[]{
		5 * 60,
		5 * 60,
		5 * 60,
		5 * 60
	};

	/// <summary>
	/// Positional enemy rows, 121 in all: a first run of sixty, a second run of sixty that ends
	/// with the row just after the END Theme Sweet comment, then one last row. In both runs every
	/// fifth row (run indices 4, 9, 14, … 59) has 1 as its third argument and a larger second
	/// argument than both neighbours. Inserting or removing a row shifts that pattern and the
	/// position of every later row.
	/// </summary>
	public static EnemyData[] lstEnemyData = new EnemyData[] {
		new EnemyData("スライム", 10, 10, 1),
		new EnemyData("グリフォン", 25, 10, 3),
		new EnemyData("ミミック", 45, 10, 5),
		new EnemyData("スライム", 70, 10, 7),
		new EnemyData("ゴースト", 1000, 1, 100),
		new EnemyData("グリフォン", 150, 10, 15),
		new EnemyData("ユニコーン", 240, 10, 24),
		new EnemyData("スライム", 360, 10, 36),
		new EnemyData("ミミック", 500, 10, 50),
		new EnemyData("オオネズミ", 7000, 1, 700),
		new EnemyData("ゴースト", 1000, 15, 100),
		new EnemyData("グリフォン", 1500, 15, 150),
		new EnemyData("スライム", 2300, 15, 230),
		new EnemyData("ユニコーン", 3500, 15, 350),
		new EnemyData("ギズモ", 50000, 1, 5000),
		new EnemyData("オオネズミ", 8000, 15, 800),
		new EnemyData("ゴースト", 12000, 15, 1200),
		new EnemyData("ミミック", 18000, 15, 1800),
		new EnemyData("グリフォン", 27000, 15, 2700),
		new EnemyData("ホワイトスライム", 400000, 1, 40000),
		new EnemyData("スライム", 56000, 20, 5600),
		new EnemyData("ギズモ", 78000, 20, 7800),
		new EnemyData("ユニコーン", 100000, 20, 10000),
		new EnemyData("オオネズミ", 140000, 20, 14000),
		new EnemyData("デュラハン", 2000000, 1, 200000),
		new EnemyData("ホワイトスライム", 260000, 20, 26000),
		new EnemyData("グリフォン", 340000, 20, 34000),
		new EnemyData("ミミック", 450000, 20, 45000),
		new EnemyData("ユニコーン", 600000, 20, 60000),
		new EnemyData("トロル", 8000000, 1, 800000),
		new EnemyData("サイクロプス", 1000000, 25, 100000),
		new EnemyData("デュラハン", 1300000, 25, 130000),
		new EnemyData("ベヒーモス", 1700000, 25, 170000),
		new EnemyData("サイクロプス", 2200000, 25, 220000),
		new EnemyData("トレント", 28000000, 1, 2800000),
		new EnemyData("トロル", 3700000, 25, 370000),
		new EnemyData("ベヒーモス", 4800000, 25, 480000),
		new EnemyData("サイクロプス", 6400000, 25, 640000),
		new EnemyData("ユニコーン", 8200000, 25, 820000),
     	new EnemyData("ゴーレム", 100000000, 1, 10000000),
      	new EnemyData("サイクロプス", 13000000, 30, 1300000),
       	new EnemyData("ベヒーモス", 17000000, 30, 1700000),
      	new EnemyData("トレント", 22000000, 30, 2200000),
      	new EnemyData("ゴーレム", 28000000, 30, 2800000),
       	new EnemyData("ユグドラシル", 370000000, 1, 37000000),
       	new EnemyData("サイクロプス", 48000000, 30, 4800000),
      	new EnemyData("ベヒーモス", 64000000, 30, 6400000),
       	new EnemyData("ゴーレム", 82000000, 30, 8200000),
       	new EnemyData("ユグドラシル", 100000000, 30, 10000000),
       	new EnemyData("ダテンシ", 1300000000, 1, 130000000),
       	new EnemyData("サイクロプス", 170000000, 30, 17000000),
       	new EnemyData("ベヒーモス", 220000000, 30, 22000000),
      	new EnemyData("ユグドラシル", 280000000, 30, 28000000),
       	new EnemyData("サイクロプス", 370000000, 30, 37000000),
       	new EnemyData("ダテンシ", 5000000000, 1, 500000000),
       	new EnemyData("ゴーレム", 640000000, 30, 64000000),
       	new EnemyData("ユグドラシル", 820000000, 30, 82000000),
       	new EnemyData("ダテンシ", 1000000000, 30, 100000000),
       	new EnemyData("ダテンシ", 1300000000, 30, 130000000),
	   	new EnemyData("アクノコンゲン", 100000000000,1,5000000000000),
		//Theme Sweet
		new EnemyData("スライム青", 10, 10, 0),
		new EnemyData("ミミック ピンク", 12, 10, 1),
		new EnemyData("グリフォン白", 14, 10, 2),
		new EnemyData("スライム緑", 17, 10, 3),
		new EnemyData("ゴースト", 40, 1, 10),
		new EnemyData("ミミック エメラルド", 24, 10, 3),
		new EnemyData("ユニコーン白", 29, 10, 5),
		new EnemyData("グリフォン黄", 35, 10, 7),
		new EnemyData("スライム黄", 42, 10, 10),
		new EnemyData("オオネズミ", 100, 1, 30),
		new EnemyData("ミミック 水色", 60, 15, 10),
		new EnemyData("ゴースト", 72, 15, 15),
		new EnemyData("スライム オレンジ", 86, 15, 20),
		new EnemyData("グリフォン黄", 103, 15, 30),
		new EnemyData("ギズモ", 200, 1, 50),
		new EnemyData("ユニコーン黄", 149, 15, 30),
		new EnemyData("スライム 赤", 179, 15, 40),
		new EnemyData("オオネズミ", 215, 15, 60),
		new EnemyData("ミミック 黒", 258, 15, 80),
		new EnemyData("デュラハン", 500, 1, 100),
		new EnemyData("グリフォンピンク", 372, 20, 80),
		new EnemyData("ギズモ", 446, 20, 100),
		new EnemyData("ホワイトスライム", 535, 20, 120),
		new EnemyData("ユニコーン水色", 642, 20, 150),
		new EnemyData("トロル", 1000, 1, 300),
		new EnemyData("ベヒーモス 黄緑", 924, 20, 150),
		new EnemyData("デュラハン", 1109, 20, 200),
		new EnemyData("ホワイトスライム青", 1331, 20, 250),
		new EnemyData("ベヒーモス 水色", 1597, 20, 300),
		new EnemyData("ピンクエント", 2500, 1, 500),
		new EnemyData("グリフォンピンク", 372, 20, 80),
		new EnemyData("ギズモ", 446, 20, 100),
		new EnemyData("ホワイトスライム", 535, 20, 120),
		new EnemyData("ユニコーン水色", 642, 20, 150),
		new EnemyData("トロル", 1000, 1, 300),
		new EnemyData("ベヒーモス 黄緑", 924, 20, 150),
		new EnemyData("デュラハン", 1109, 20, 200),
		new EnemyData("ホワイトスライム青", 1331, 20, 250),
		new EnemyData("ベヒーモス 水色", 1597, 20, 300),
		new EnemyData("ピンクエント", 2500, 1, 500),
		new EnemyData("ユニコーンピンク", 2299, 25, 300),
		new EnemyData("トロル", 2759, 25, 400),
		new EnemyData("ベヒーモス ピンク", 3311, 25, 500),
		new EnemyData("ピンクエント", 3973, 25, 600),
		new EnemyData("サイクロプス赤", 6000, 1, 1000),
		new EnemyData("サイクロプスオレンジ", 5722, 25, 600),
		new EnemyData("サイクロプス黄", 6866, 25, 800),
		new EnemyData("サイクロプス黄緑", 8239, 25, 1000),
		new EnemyData("サイクロプス緑", 9887, 25, 1200),
     	new EnemyData("ゴーレム茶", 15000, 1, 1500),
      	new EnemyData("サイクロプス水色", 14237, 30, 1200),
       	new EnemyData("サイクロプス青", 17084, 30, 1500),
      	new EnemyData("サイクロプス紫", 20501, 30, 1800),
      	new EnemyData("サイクロプスピンク", 24601, 30, 2000),
       	new EnemyData("イルミエント\t新キャラ", 50000, 1, 3000),
       	new EnemyData("ゴーレム白\t準新キャラ", 35425, 30, 2000),
      	new EnemyData("ホワイトエント\t準新キャラ", 42510, 30, 2500),
       	new EnemyData("ゴーレム銀", 51012, 30, 3000),
       	new EnemyData("魔王と姫君\t新キャラ", 61214, 30, 3500),
		//END Theme Sweet
		new EnemyData("魔王と姫君 金", 100000, 1, 5000),
		new EnemyData("スライム青\t新キャラ", 10, 10, 0)
	};
	
	/// <summary>
	/// Six rows. They share 1.1f, 1.12f and 100 as their last three arguments. In each row the
	/// third argument is 30 times the second: 1→30, 5→150, 20→600, 60→1800, 150→4500, 300→9000.
	/// </summary>
	public static HireData[] lstHireData = new HireData[]{
		new HireData("魔導士", 1, 30, 1.1f, 1.12f, 100),
		new HireData("賢者", 5, 150, 1.1f, 1.12f, 100),
		new HireData("仙人", 20, 600, 1.1f, 1.12f, 100),
		new HireData("妖精", 60, 1800, 1.1f, 1.12f, 100),
		new HireData("天使", 150, 4500, 1.1f, 1.12f, 100),
		new HireData("唯一神", 300, 9000, 1.1f, 1.12f, 100)
	};

	/// <summary>
	/// Five rows. The middle argument is 15 in each, and the first and third arguments grow down
	/// the list.
	/// </summary>
	public static SkillAutoTap[] lstSkillAutoTap = new SkillAutoTap[]{
		new SkillAutoTap(10, 15, 100),
		new SkillAutoTap(30, 15, 500),
		new SkillAutoTap(50, 15, 2000),
		new SkillAutoTap(100, 15, 5000),
		new SkillAutoTap(200, 15, 20000)
	};


	//＊＊＊＊ For SpecialAttackBehaviour ＊＊＊＊//
	public static float TIME_LIMIT_UMBRENALL = 480.0f;
	/// <summary>
	/// Declared with umbrenall first, but the arrays below list fire first, so index by the
	/// *_ELEMENT values rather than by declaration order.
	/// </summary>
	public static float TIME_LIMIT_FIRE = 240.0f;
	public static float TIME_LIMIT_WIND = 720.0f;
	public static float TIME_LIMIT_EARTHQUAKE = 960.0f;
	public static float TIME_LIMIT_BOMB = 960.0f;
	public static float TIME_LIMIT_FLASH = 960.0f;
	
	/// <summary>
	/// Indices into LST_KEY_TIME_LIMIT and LST_TIME_WAIT. Both arrays list fire, umbrenall, wind,
	/// earthquake, bomb, flash at positions 0 to 5, matching these values.
	/// </summary>
	public static int TIME_LIMIT_FIRE_ELEMENT = 0;
	public static int TIME_LIMIT_UMBRENALL_ELEMENT = 1;
	public static int TIME_LIMIT_WIND_ELEMENT = 2;
	public static int TIME_LIMIT_EARTHQUAKE_ELEMENT = 3;
	public static int TIME_LIMIT_BOMB_ELEMENT = 4;
	public static int TIME_LIMIT_FLASH_ELEMENT = 5;
	
	public static string TIME_LIMIT_FIRE_KEY = "TimeLimitFire";
	public static string TIME_LIMIT_UMBRENALL_KEY = "TimeLimitUmbrenall";
	public static string TIME_LIMIT_WIND_KEY = "TimeLimitWind";
	public static string TIME_LIMIT_EARTHQUAKE_KEY = "TimeLimitEarthQuake";
	public static string TIME_LIMIT_BOMB_KEY = "TimeLimitBomb";
	public static string TIME_LIMIT_FLASH_KEY = "TimeLimitFlash";
	
	/// <summary>
	/// This initializer must stay below the six key fields it reads. Static fields initialize in
	/// textual order, so a field read before its own initializer runs would still be null here.
	/// </summary>
	public static string[] LST_KEY_TIME_LIMIT = new string[]{TIME_LIMIT_FIRE_KEY,
		TIME_LIMIT_UMBRENALL_KEY,
		TIME_LIMIT_WIND_KEY,
		TIME_LIMIT_EARTHQUAKE_KEY,
		TIME_LIMIT_BOMB_KEY,
		TIME_LIMIT_FLASH_KEY};
	
	/// <summary>
	/// The float values are copied when Common initializes. Assigning TIME_LIMIT_FIRE later does
	/// not change LST_TIME_WAIT[0], and the same ordering rule as the key array applies: a time
	/// read too early would be 0.
	/// </summary>
	public static float[] LST_TIME_WAIT = new float[]{TIME_LIMIT_FIRE,
		TIME_LIMIT_UMBRENALL,
		TIME_LIMIT_WIND,
		TIME_LIMIT_EARTHQUAKE,
		TIME_LIMIT_BOMB,
		TIME_LIMIT_FLASH};
	
	//＊＊＊＊ For Element Status Fire Wind ＊＊＊＊//
	public static bool IsFiring = false;
	public static bool IsRaining = false;
	public static bool IsWinding = false;
	public static bool IsFlashing = false;

	//＊＊＊＊ For Power Default (DPS,DPT) ＊＊＊＊//
	public static float DPSDefault = 0;
	/// <summary>
	/// Both defaults start at 0 and are not set anywhere in this class.
	/// </summary>
	public static float DPTDefault = 0;
	
	//＊＊＊＊ For Second in day ＊＊＊＊//
	public static string YEAR = "year";
	/// <summary>
	/// These six date-time key names have a second set below with FIRST_ prefixes, so the two sets
	/// never share a name.
	/// </summary>
	public static string MONTH = "month";
	public static string DAY = "day";
	public static string HOUR = "hour";
	public static string MINUTE = "minute";
	public static string SECOND = "second";

	//＊＊＊＊ Frist time for Second in day ＊＊＊＊//
	public static string FIRST_YEAR = "firstYear";
	public static string FIRST_MONTH = "firstMonth";
	public static string FIRST_DAY = "firstDay";
	public static string FIRST_HOUR = "firstHour";
	public static string FIRST_MINUTE = "firstMinute";
	public static string FIRST_SECOND = "firstSecond";
	public static string TIME_SECOND_VIDEO_BONUS = "timeSecondVideoBonus";
	public static string IS_FIRST_TIME_USE_VIDEO_BONUS = "IsFirstTimesUseVideoBonus";
	
	//＊＊＊＊ Time working specialattack ＊＊＊＊//
	public static float TIME_FIRE = 10f;
	public static float TIME_UMBRENALL = 10f;
	public static float TIME_WIND = 10f;
	public static float TIME_EARTHQUAKE = 10f;
	public static float TIME_BOMB = 0.45f;
	public static float TIME_FLASH = 1.1f;

	//＊＊＊＊ Count secondattack times ＊＊＊＊//
	public static int COUNT_TIMES_SKILL_BOMB = 0;
	/// <summary>
	/// Both counters start at 0, and nothing here resets them.
	/// </summary>
	public static int COUNT_TIMES_SKILL_FLASH = 0;

	public static float DPTBombDefault = 0;
	public static float PosYTabFooter = 550f;

	public static float PosYEnemyAfterMoveFooter = 0f;
	public static float PosYSmokeAfterMoveFooter = -43.48f;
	public static float PosYEnemyEffectAfterMoveFooter = 0f;
	public static float PosYEffectFireAfterMoveFooter = -10.08647f;

	public static float RoundUp = 1.2f;

	//＊＊＊＊ COST UNIT: GOD ＊＊＊＊//
	public static int CostMan = 4;
	/// <summary>
	/// CostMan stands apart from the eight god costs gathered into LstCostGod. The largest, God8 at
	/// 160,000,000, fits in an int.
	/// </summary>
	public static int God1 = 30;
	public static int God2 = 300;
	public static int God3 = 2800;
	public static int God4 = 25000;
	public static int God5 = 220000;
	public static int God6 = 2000000;
	public static int God7 = 18000000;
	public static int God8 = 160000000;
	
	//＊＊＊＊ DPS SUPPORT ＊＊＊＊//
	public static int DPSGod1 = 3;
	public static int DPSGod2 = 20;
	public static int DPSGod3 = 150;
	public static int DPSGod4 = 1000;
	public static int DPSGod5 = 6500;
	public static int DPSGod6 = 35000;
	public static int DPSGod7 = 220000;
	public static int DPSGod8 = 1500000;

	/// <summary>
	/// LstCostGod and LstDPSGod are index-parallel, eight entries each: index 0 pairs God1 (30)
	/// with DPSGod1 (3). Both arrays hold copies of the int values taken at initialization, so
	/// later changes to God1 or DPSGod1 do not reach them.
	/// </summary>
	public static int[] LstCostGod = new int[]{God1,
												God2,
												God3,
												God4,
												God5,
												God6,
												God7,
												God8};

	public static int[] LstDPSGod = new int[]{DPSGod1,
												DPSGod2,
												DPSGod3,
												DPSGod4,
												DPSGod5,
												DPSGod6,
												DPSGod7,
												DPSGod8};

	//＊＊＊＊ COST UNIT: ITEM ＊＊＊＊//
	public static int CostWallet = 200;
	/// <summary>
	/// The largest item cost, CostGoddess at 240,000,000, still fits in an int.
	/// </summary>
	public static int CostWipe = 2000;
	public static int CostSword = 15000;
	public static int CostBall = 100000;
	public static int CostGloves = 700000;
	public static int CostKnife = 4500000;
	public static int CostCamera = 30000000;
	public static int CostGoddess = 240000000;
	
	/// <summary>
	/// Index-parallel with LstDPSItem: eight entries each, so index 0 pairs CostWallet 200 with
	/// 0.3f.
	/// </summary>
	public static int[] LstCostItem = new int[]{CostWallet,
												CostWipe,
												CostSword,
												CostBall,
												CostGloves,
												CostKnife,
												CostCamera,
												CostGoddess};
	
	//＊＊＊＊ DPS SUPPORT ＊＊＊＊//
	public static float[] LstDPSItem = new float[]{0.3f,
		1.5f,
		8f,
		40f,
		200f,
		1000f,
		5000f,
		30000f};

	public static int CostFire 			= 200;
	public static int CostUmbrenall		= 300;
	public static int CostWind 			= 3000;
	public static int CostEarthQuake 	= 40000;
	public static int CostBomb 			= 500000;
	public static int CostFlash 		= 6000000;

	/// <summary>
	/// Ordered to match the *_ELEMENT indices, so LstCostSpecialAttack[TIME_LIMIT_BOMB_ELEMENT] is
	/// CostBomb, 500000. Like the other arrays here, it holds copies taken at initialization.
	/// </summary>
	public static int[] LstCostSpecialAttack = new int[]{CostFire,
														CostUmbrenall,
														CostWind,
														CostEarthQuake,
														CostBomb,
														CostFlash};

	/// <summary>
	/// The gaps between entries grow by 25 each step: 46-11=35, 106-46=60, 191-106=85, up to
	/// 1771-1486=285. A thirteenth entry following that pattern would be 1771+310=2081.
	/// </summary>
	public static int[] BonusSpecialStage = new int[]{
		11,
		46,
		106,
		191,
		301,
		436,
		596,
		781,
		991,
		1226,
		1486,
		1771
	};

	/// <summary>
	/// Three display strings that use \n for line breaks. The popup array below holds two.
	/// </summary>
	public static string[] LstEndStageComment = new string[]{
		"永遠の愛を見せつけられ、俺はそっち側にまわることにした。\n彼女を見つけ、デートにでかけ、毎日がエブリデーだった",
		"？！？！　なんだこの振動は！？すごく嫌な予感がした…\nこの振動には心当たりがあったからだ。そう、あいつらだ…",
		"周囲を見渡すと、一人の大男が妬ましそうにタップしていた。\n因果応報とはまさにことことか…"
	};

	public static string[] LstEndStageCommentPopup = new string[]{
		"愛は永遠のようです。あなたもリア充\nになってエンジョイしますか?",
		"あなたは魔法使いにやられました。\n非リア充に戻りますか?"
	};

	/// <summary>
	/// This string is built once during static initialization. It embeds whatever GameData.UserName
	/// holds when Common is first used, and unlike the arrays in InitUserName, no shown code
	/// rebuilds it.
	/// </summary>
	public static string CommentPopupFirstOpenGame = ""
		+ "２０１６年３月２９日\n"
		+ GameData.UserName + "は３０回目の誕生日を迎えた\n"
		+ "彼女いない歴＝年齢の僕にとって\n"
		+ "今年の誕生日は特別なのだ\n"
		+ "それは魔法使いになれるから\n"
		+ "僕は両手に２本のロッドを持ち\n"
		+ "聖なるローブを身にまとい\n"
		+ "リア獣がはびこる街へと出た\n"
		+ "魔法使いの力を見せつけてやる";
	
	/// <summary>
	/// These are only the starting values. CalculatorNumUnlockComment overwrites both and uses 9 as
	/// the base for each.
	/// </summary>
	public static int NumUnlockNormalComment = 9;
	public static int NumUnlockEnemyComment = 2;
	/// <summary>
	/// Three line positions and three creation times (0, 1 and 2), one per comment line.
	/// </summary>
	public static int[] PosLineComment = new int[]{200,150,100};
	public static float TimeCreateComment1 = 0f;
	public static float TimeCreateComment2 = 1f;
	public static float TimeCreateComment3 = 2f;

	/// <summary>
	/// Starts empty and is shared, and nothing in this class clears it.
	/// </summary>
	public static List<int> LstCommentEnemyDestroy = new List<int>();
	
	/// <summary>
	/// Both arrays are null until InitUserName runs, so reading them earlier throws.
	/// </summary>
	public static string[] LstEnemyComment;
	public static string[] LstNormalComment;
	
	public static bool IsEnemyDestroy = false;
	
	/// <summary>
	/// Four entries that evaluate to 180, 600, 1800 and 3600, the same count as
	/// LstTimeAppearButtonVideoBonus.
	/// </summary>
	public static int[] ButtonVideoBonusTimeTheFirst = new int[]{
		3*60,
		10*60,
		30*60,
		1*60*60
	};

	/// <summary>
	/// Seventeen rows of three strings each. The first two strings in each row use \n to split the
	/// text over two lines.
	/// </summary>
	public static CommentData[] lstCommentData = new CommentData[] {
		new CommentData("キャンプ場のテントの中でイチャつく\nカップルが現れた！？", "…いや違う！これはスライムだ！\n違う所にテント張ってんじゃねーぞ！", "リア獣：スライム\n生息地：山"),
		new CommentData("スワンボートに乗ってイチャついてい\nるカップルが現れた！？", "…いや違う！これはグリフォンだ！\nそのまま沈没してしまえ！", "リア獣：グリフォン\n生息地：水辺"),
		new CommentData("楽しそうにツーショット写真を撮って\nいるカップルが現れた！？", "…いや違う！これはミミックだ！\n実際の顔と全然ちがうじゃねーか！", "リア獣：ミミック\n生息地：街の遊技場"),
		new CommentData("ハロウィンで吸血鬼とゾンビナースに\n仮装しているカップルが現れた！？", "…いや違う！これはゴーストだ！\nここは日本だぞ！アメリカかぶれめ！", "リア獣：ゴースト\n生息地：城下町"),
		new CommentData("遊園地のメリーゴーランドに二人乗り\nしているカップルが現れた！？", "…いや違う！これはユニコーンだ！\n羨ましい体勢だなチクショー！", "リア獣：ユニコーン\n生息地：遊園地"),
		new CommentData("テーマパークでマスコットと記念撮影\nをしているカップルが現れた！？", "…いや違う！これは大ネズミだ！\nそこに行ったら別れるって噂だがな！", "リア獣：大ネズミ\n生息地：テーマパーク"),
		new CommentData("バーベキューで仲睦まじく肉を焼いて\nいるカップルが現れた！？", "…いや違う！これはギズモだ！\n肉も野菜も全部黒コゲになっちまえ！", "リア獣：ギズモ\n生息地：河原"),
		new CommentData("大雪のあとにかまくらを作って騒いで\nいるカップルが現れた！？", "…いや違う！これは白いスライムだ！\nその雪に押しつぶされちまえ！", "リア獣：ホワイトスライム\n生息地：北の大地"),
		new CommentData("下町観光で人力車に乗って気分が良さ\nそうなカップルが現れた！？", "…いや違う！これはデュラハンだ！\nお殿様とお姫様気取りかバカヤロー！", "リア獣：デュラハン\n生息地：古代の寺院"),
		new CommentData("観光地の顔出し看板で記念撮影をする\nカップルが現れた！？", "…いや違う！これはトロルだ！\n旅行気分で浮かれてんじゃねーぞ！", "リア獣：トロル\n生息地：観光地"),
		new CommentData("満開の桜の木の下で花見を満喫してい\nるカップルが現れた！？", "…いや違う！これはトレントだ！\nゴミを捨てるんじゃねーぞゴミがー！", "リア獣：トレント\n生息地：公園"),
		new CommentData("遊園地の観覧車に乗って大接近してい\nるカップルが現れた！？", "…いや違う！これはサイクロプスだ！\n頂上でキスとか気持ちわりーんだよ！", "リア獣：サイクロプス\n生息地：遊園地"),
		new CommentData("サーファーがミニバンで海に向か\nっているカップルが現れた！？", "…いや違う！これはベヒーモスだ！\n超チャラいんですけどー！", "リア獣：ベヒーモス\n生息地：海"),
		new CommentData("キャンピングカーに乗ってレジャーを\n楽しんでいるカップルが現れた！？", "…いや違う！これはゴーレムだ！\n中で何やってるんですかねー！", "リア獣：ゴーレム\n生息地：人里離れた村"),
		new CommentData("クリスマスツリーの前でポーズを決め\nているカップルが現れた！？", "…いや違う！これはユグドラシルだ！\n今夜は城の宿屋でお楽しみですかー！", "リア獣：ユグドラシル\n生息地：城下町"),
		new CommentData("教会で家族や友人から祝福され永遠の\n愛を誓っているカップルが現れた！？", "…いや違う！これは漆黒の堕天使だ！\n離婚へのカウントダウン始まったな！", "リア獣：堕天使\n生息地：教会やほこら"),
		new CommentData("人目もはばからず公園のベンチでラブ\nラブなカップルが現れた！？", "…いや違う！これは悪の根源だ！\n公共の場でイチャつくんじゃねーぞ！", "リア獣：悪の根源\n生息地：公園")
	};

	/// <summary>
	/// Replaces both chat arrays with new ones, splicing the current GameData.UserName into several
	/// entries. It must run before either array is read, and again after the name changes for the
	/// text to follow it. The enemy array gets 40 entries and the normal array 59. Those lengths
	/// stay above the caps of 38 and 57 in CalculatorNumUnlockComment, so counts from that method
	/// never exceed them.
	/// </summary>
	public static void InitUserName()
	{
		LstEnemyComment = new string[]{
			"ｷﾀ━(ﾟ∀ﾟ)━!!",
			"正義は勝つ！",
			"ざまぁｗｗｗ",
			"" + GameData.UserName + "の勝利！",
			"メシウマｗｗｗｗｗ",
			"勇者" + GameData.UserName + "現るｗｗｗ",
			"キャプりますた！",
			"吹っ飛んだｗｗ",
			"スイーツ(笑)",
			"おつー",
			"ちょｗｗｗ",
			"" + GameData.UserName + "と俺たちの勝利！",
			"88888888",
			"やったね！" + GameData.UserName,
			"クソワロタｗｗｗ",
			"くぁwせdrftgyふじこlp",
			"＼(＾o＾)／ﾔﾀｰ",
			"" + GameData.UserName + "おめー",
			"よっしゃーーー！！！",
			"(＾∀＾)ｹﾞﾗｹﾞﾗ",
			"完全勝利！",
			"m9",
			"(´∀｀)bｸﾞｯ!!",
			"ｷﾀｷﾀ━━━━(ﾟ∀ﾟ≡ﾟ∀ﾟ)━━━━rrrっ!!",
			"よっしゃーーー！",
			"(ﾟ∀ﾟ)ｱﾋｬ!!",
			"完全におまこう",
			"全俺が泣いた！",
			"" + GameData.UserName + "歓喜！",
			"（ ´,_ゝ｀）ﾌﾟｯ!!",
			"流れ変わったな",
			"おおおおおおおおおお",
			"キター！！！！！",
			"ﾊﾞﾝ∩( ・ω・)∩ｼﾞｬｰｲ",
			"m9(^Д^)",
			"(∩´∀`)∩ﾜｰｲ",
			"ひゃっほーい",
			"(ﾟ∀ﾟ)ｱﾋｬ!",
			"愛は永遠ではない",
			"最後に愛は負ける！"
		};
		
		LstNormalComment = new string[]{
			"彼女なんて都市伝説だから",
			"なにそのリア充",
			"彼女なんて都市伝説だから",
			"" + GameData.UserName + "さんファイト",
			"こいつらうぜー",
			"なにそのリア充",
			"こっちみんなｗ",
			"リア獣爆発しろ！",
			"(,,ﾟДﾟ) ｶﾞﾝｶﾞﾚ" + GameData.UserName + "",
			"イイネ！",
			"( ﾟ∀ﾟ)o彡°",
			"" + GameData.UserName + "さんがんば！",
			"初見あなたが" + GameData.UserName + "マンですか？",
			"通報しますた",
			"┣¨┣¨┣¨┣¨┣¨┣¨┣¨┣¨",
			"勝ったッ！",
			"初見ＤＴですか？",
			"いけいけー",
			"(｀･ω･´)ゞわこつですっ！",
			"" + GameData.UserName + "こんちわー",
			"(；´Д｀)ﾊｧﾊｧ",
			"q(ﾟдﾟ )Boooo↓",
			"ゴーゴーゴー",
			"わこー",
			"退治しよう！",
			"" + GameData.UserName + "ふぁいと",
			"(ﾟДﾟ)ｺﾞﾙｧ",
			"まだ早い",
			"やっぱ二次元だろ",
			"(=ﾟωﾟ)ﾉぃょぅ!!",
			"ＤＴ" + GameData.UserName + "の底力ｗｗｗ",
			"叩きのめせ！",
			"働いたら負けと思ってる",
			"（´・ω・`）ｼｮﾎﾞｰﾝ",
			"なにそれこわい",
			"ぶっさwコミュ抜けるわ",
			"" + GameData.UserName + "はbs",
			"ヽ(`Д´)ﾉﾌﾟﾝｽｶﾌﾟﾝ",
			"リア充爆発しろ！",
			"諦めたらそこで負けですよ",
			"(ﾟДﾟ)ｺﾞﾙｧ!!",
			"はよ",
			"" + GameData.UserName + "の戦闘力は53万",
			"無駄無駄無駄無駄ァーッ！",
			"⊂（ﾟДﾟ⊂⌒｀つ≡ズザー",
			"ねぇねぇ今どんな気持ち？",
			"ヾ(ﾟДﾟ；)ぉぃぉぃ",
			"お前攻略サイト見ただろ！",
			"無限ループって怖くね？",
			"どんがらがっしゃーん",
			"" + GameData.UserName + "もう許してやれよ",
			"コミュ登録しました",
			"絶対に許さない",
			"（・∀・）ﾆﾔﾆﾔ",
			"" + GameData.UserName + "の怒りは大地の怒り",
			" ( ﾟдﾟ )ﾎﾟｶｰﾝ",
			"_( 「ε:)_ｽﾞｺｰ",
			"ミ凹○ｺﾃｯ",
			"わーわー"
		};
		
	}
	
	/// <summary>
	/// Sets both counts from the current level. Each starts at 9, and the normal count adds one per
	/// level past the first while the enemy count adds one per two levels. Both are capped.
	/// </summary>
	public static void CalculatorNumUnlockComment()
	{
		// Adds one to GameData.CurrentLevel. CurrentLevel 0 gives cur_level 1, which skips the
		// branch below and leaves both counts at 9.
		int cur_level = GameData.CurrentLevel + 1;
		// Both fields are reset before anything is added, so repeated calls do not accumulate.
		NumUnlockNormalComment = 9;
		NumUnlockEnemyComment = 9;
		
		if(cur_level!= 1)
		{
			NumUnlockNormalComment += (cur_level - 1);
			// Both branches add cur_level divided by two, rounded down. Integer division makes
			// (cur_level - 1)/2 equal cur_level/2 for odd values. For example, cur_level 5 gives
			// normal 9+4=13 and enemy 9+2=11, and cur_level 6 gives 14 and 12.
			if((cur_level % 2) == 0){
				NumUnlockEnemyComment += (cur_level / 2);
			}else{
				NumUnlockEnemyComment += ((cur_level - 1)/2);
			}
			
			// The normal count reaches its cap of 57 at cur_level 49 (9+48). The enemy count
			// reaches 38 at cur_level 58 (9+29).
			if(NumUnlockNormalComment > 57)
			{
				NumUnlockNormalComment = 57;
			}
			if(NumUnlockEnemyComment > 38)
			{
				NumUnlockEnemyComment =38;
			}
			
		}
		Debug.Log(string.Empty);
	}
	
	/// <summary>
	/// Returns the decimal text of number with a colon before every group of three digits, counted
	/// from the right. For example, 1234567 becomes "1:234:567", 123456 becomes "123:456", and 999
	/// stays "999".
	/// </summary>
	public static string HandlerNumberString(long number)
	{
		// Concatenating with empty strings converts the long to its decimal text.
		string str_numer = String.Empty + number + (String.Empty);
		// Reversing the text lets groups be counted from the least significant digit at fixed
		// offsets.
		str_numer = Reverse(str_numer);
		int temp_leng = str_numer.Length;
		// i is the number of separators: one per full group of three. When the length is an exact
		// multiple of three, one is removed so no colon lands before the leading group. Length 6
		// gives 2-1=1, and length 7 gives 2.
		int i = temp_leng/3;
		if((temp_leng % 3) == 0) i--;
		int count=0;
		
		if(i > 0)
		{
			for( int x = 1; x <= i; ++x)
			{
				// Each insert lengthens the string by one, so count moves later positions past the
				// colons already added. For reversed "7654321", x=1 inserts at 3 giving
				// "765:4321", then x=2 inserts at 6+1=7 giving "765:432:1".
				str_numer = str_numer.Insert((3*x)+count, ":");
				count++;
			}
		}
		
		// Reversing again restores reading order, so "765:432:1" becomes "1:234:567".
		str_numer = Reverse(str_numer);
		return str_numer;
	}
	
	/// <summary>
	/// Reverses the string one char (UTF-16 unit) at a time. HandlerNumberString uses it on digit
	/// text before and after inserting separators.
	/// </summary>
	public static string Reverse(string s)
	{
		char[] charArray = s.ToCharArray();
		Array.Reverse( charArray );
		return new string( charArray );
	}

}
