using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's popup. Callers set Common.StatePopup, then activate its object: it shows the next
/// stage's enemy, a coin bonus, the video bonus or a tutorial message, and a tap handles it.
/// </summary>
public class PopupManager : MonoBehaviour
{
	public int countTap;

	public Text Message1;

	public Text Message2;

	public Image Icon;

	public Text TxtPopupTutorial;

	void OnEnable()
	{
		Common.IsOpenPopup = true;
		Common.IsOpenSkill = false;
		countTap = 0;

		switch (Common.StatePopup) {
		case PopupStatusType.PopupNextStage:
			// Level 60 means the last stage is cleared.
			if (GameData.CurrentLevel >= 60) {
				SceneManager.LoadScene("EndGame");
				return;
			}
			Singleton<GamePlay>.Instance.HandlerSkill.HanderWaitTimesForSwitchStage();
			Sprite enemy = Singleton<GamePlay>.Instance.LstSpriteEnemy[GameData.CurrentLevel];
			int kind = Singleton<GamePlay>.Instance.HandlerStringName(enemy);
			ShowMessage(Common.lstCommentData[kind].window1);
			Message2.text = Common.lstCommentData[kind].window2;
			Icon.sprite = enemy;
			break;
		case PopupStatusType.PopupBonusCoin:
			ShowMessage(Common.HandlerNumberString(GameData.CoinBonus));
			break;
		case PopupStatusType.PopupVideoBonusCoin:
			GameData.VideoCoinBonus = Common.lstEnemyData[GameData.CurrentLevel].CoinDrop;
			ShowMessage(Common.HandlerNumberString(GameData.VideoCoinBonus));
			break;
		case PopupStatusType.PopupBonusCoinUsername:
			GameData.BonusCoin = Common.lstEnemyData[GameData.CurrentLevel].CoinDrop;
			ShowMessage(Common.HandlerNumberString(GameData.BonusCoin));
			break;
		default:
			break;
		}
	}

	private void ShowMessage(string message)
	{
		Message1.text = message;
		Message1.enabled = true;
		Message2.enabled = false;
		Icon.enabled = false;
		TxtPopupTutorial.enabled = false;
	}

	public void InitPopupTutorial()
	{
		Message1.enabled = false;
		Message2.enabled = false;
		Icon.enabled = false;
		TxtPopupTutorial.enabled = true;
	}

	/// <summary>
	/// A tap on the popup.
	/// </summary>
	public void HandlerClickPopup()
	{
		switch (Common.StatePopup) {
		case PopupStatusType.PopupNextStage:
			countTap++;
			if (countTap == 1) {
				Message2.enabled = true;
				Icon.enabled = true;
			} else {
				gameObject.SetActive(false);
				Singleton<GamePlay>.Instance.SetDataWhenFinishMessage();
			}
			break;
		case PopupStatusType.PopupBonusCoin:
			PayCoin(ReceiverCoinStatusType.Coinbonus, GameData.CoinBonus);
			GameData.CoinBonus = 0;
			break;
		case PopupStatusType.PopupBonusCoinUsername:
			PayCoin(ReceiverCoinStatusType.CoinbonusUsername, GameData.BonusCoin);
			GameData.BonusCoin = 0;
			break;
		case PopupStatusType.PopupVideoBonusCoin:
			// Adfurikun pays when the movie finishes.
			Common.StateReceiverCoin = ReceiverCoinStatusType.Videobonus;
			Common.CoinDrop = GameData.VideoCoinBonus;
			Common.IsFinishPlayingMovie = false;
			Adfurikun.instance.ShowAdfurikunVideoAd();
			gameObject.SetActive(false);
			break;
		case PopupStatusType.PopupTutorial:
			// Only the popup that opens the second lap takes a tap; the tutorial's own purchase
			// closes the others.
			if (GameData.IsLap2 == 1 && GameData.IsFirstOpenLap2 == 0) {
				GameData.IsFirstOpenLap2 = 1;
				GameData.SetIsFirstOpenLap2();
				gameObject.SetActive(false);
				Singleton<GamePlay>.Instance.SetDataGame();
			}
			break;
		default:
			break;
		}
	}

	private void PayCoin(ReceiverCoinStatusType state, long coin)
	{
		Common.StateReceiverCoin = state;
		Common.CoinDrop = coin;
		Singleton<GamePlay>.Instance.CoinDropPool.Spawn(Singleton<GamePlay>.Instance.ObjCoinDrop.transform);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Closes a bonus or video popup without paying.
	/// </summary>
	public void ClosePopup()
	{
		gameObject.SetActive(false);
	}

	void OnDisable()
	{
		Common.IsOpenPopup = false;
		Singleton<GamePlay>.Instance.CheckOpenSkill();
	}
}
