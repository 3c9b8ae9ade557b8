public enum GameStatusType
{
	GamePlay,
	OpenFooterTab
}

public enum PopupStatusType
{
	PopupNextStage,
	PopupTutorial,
	PopupBonusCoin,
	PopupVideoBonusCoin,
	PopupBonusCoinUsername
}

public enum TutorialStatusType
{
	Tutorial1,
	Tutorial2,
	Tutorial3
}

public enum ReceiverCoinStatusType
{
	DestroyEnemy,
	Coinbonus,
	CoinbonusUsername,
	Videobonus
}

/// <summary>
/// Footer tab ids as HandlerAnimationFooter.HanderStateFooterTabs takes them.
/// </summary>
public static class TabStatus
{
	// The cheer-crowd and helpers tab.
	public const int Category1 = 1;
	// The skills tab.
	public const int Category2 = 2;
}

public enum SummonerType
{
	Summoner1
}

public enum SkillStatus
{
	Skilll01
}
