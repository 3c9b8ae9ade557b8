/*
 * Walks the player through one of three tutorials by placing a bouncing hand and a touch area at
 * preset positions, one step per HandlerTutorial call. Enabling the object resets the step count,
 * sets the caption and shows the first step. Later steps trigger footer, upgrade or skill actions
 * through the shared handlers. The final call records completion and disables the object, and
 * OnDisable then clears the Common popup flags.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
public class Tutorial : MonoBehaviour {

	public RectTransform Handle;
	public Vector3[] lstPosHandleTut1;
	public Vector3[] lstPosHandleTut2;
	public Vector3[] lstPosHandleTut3;
	public PopupManager PopupManager;
	public HandlerAnimationFooter HandlerAnimationFooter;
	public HandlerSkill HandlerSkill;
	LTDescr Hand;
	public RectTransform PosTouch;
	int CountTap;
	/// <summary>
	/// Set false while DelayAppearHandler waits, so taps in that half second are ignored.
	/// </summary>
	bool isSwitchHand;

	void OnEnable () {
		isSwitchHand = true;
		CountTap = 0;
		PosTouch.gameObject.SetActive (true);
		HandlerTutorial ();
		Common.StatePopup = PopupStatusType.PopupTutorial;
		StopCoroutine ("EnableAnimationNext");
		if (Common.StateTutorial == TutorialStatusType.Tutorial1) {
			this.PopupManager.TxtPopupTutorial.text = "リア獣から奪い取ったお金で、同士を\n増やしタップ数値を上げましょう！";
		} else if (Common.StateTutorial == TutorialStatusType.Tutorial2) {
			this.PopupManager.TxtPopupTutorial.text = "リア獣から奪い取ったお金で、先輩を\n召喚し自動ダメージを与えましょう！";
		} else {
			this.PopupManager.TxtPopupTutorial.text = "リア獣から奪い取ったお金で、魔法を\n習得しましょう！";
		}
		// Shifts the caption left by half its preferred width; a 400-wide text ends at x = -200.
		this.PopupManager.TxtPopupTutorial.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-this.PopupManager.TxtPopupTutorial.preferredWidth/2,0,0);
		Common.IsOpenPopup = true;
	}

	public void HandlerTutorial()
	{
		if (!isSwitchHand) {
			return;
		}
		switch (Common.StateTutorial) {
			case TutorialStatusType.Tutorial1:
				Tutorial1 ();
				break;
			case TutorialStatusType.Tutorial2:
				Tutorial2 ();
				break;
			case TutorialStatusType.Tutorial3:
				Tutorial3 ();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Hides this Image for 0.5 s, then places the hand and, 60 units below it, the touch area. It
	/// restarts the bounce and advances CountTap itself.
	/// </summary>
	IEnumerator DelayAppearHandler(Vector3[] lstPosHandler)
	{
		isSwitchHand = false;
		gameObject.GetComponent<Image> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		gameObject.GetComponent<Image> ().enabled = true;
		Handle.anchoredPosition = lstPosHandler [CountTap];
		PosTouch.anchoredPosition = new Vector3 (lstPosHandler [CountTap].x, lstPosHandler [CountTap].y - 60, 0);
		if (Hand != null) {
			LeanTween.cancel (Hand.id);
		}
		AppearHandleAnimation ();
		CountTap++;
		isSwitchHand = true;
	}

	void Tutorial1()
	{
		// Tutorial1 shows steps 0–2; the fourth call saves both first-appear flags and closes the
		// tutorial.
		if (CountTap == 3) {
			GameData.IsFirstAppearTutorial1 = 1;
			GameData.SetIsFirstAppearTutorial1 ();
			GameData.IsFirstAppearTutorial = 1;
			GameData.SetIsFirstAppearTutorial ();
			HandlerAnimationFooter.HanderStateFooterTabs (TabStatus.Category1,false);
			PosTouch.gameObject.SetActive (false);
			gameObject.SetActive (false);
			return;
		}
		if (CountTap == 1) {
			HandlerAnimationFooter.HanderStateFooterTabs (TabStatus.Category1,false);
		}
		if (CountTap == 2) {
			HandlerAnimationFooter.HandlerIncreaseLevelCheerleader ();
		}

		// Steps 0 and 2 move at once; step 1 goes through the delayed coroutine.
		if (CountTap == 0 || CountTap == 2) {
			Handle.anchoredPosition = lstPosHandleTut1 [CountTap];
			PosTouch.anchoredPosition = new Vector3 (lstPosHandleTut1 [CountTap].x, lstPosHandleTut1 [CountTap].y - 60, 0);
			if (Hand != null) {
				LeanTween.cancel (Hand.id);
			}
			AppearHandleAnimation ();
			CountTap++;
		} else {
			StartCoroutine (DelayAppearHandler (lstPosHandleTut1));
		}
	}

	/// <summary>
	/// Same three-step pattern as Tutorial1, but step 2 adds the first summoner and the closing
	/// call saves no flag.
	/// </summary>
	void Tutorial2()
	{
		if (CountTap == 3) {
			HandlerAnimationFooter.HanderStateFooterTabs (TabStatus.Category1, false);
			PosTouch.gameObject.SetActive (false);
			gameObject.SetActive (false);
			return;
		}
		if (CountTap == 1) {
			HandlerAnimationFooter.HanderStateFooterTabs (TabStatus.Category1, false);
		}
		if (CountTap == 2) {
			HandlerAnimationFooter.HandlerAddGod ((int)SummonerType.Summoner1);
		}

		if (CountTap == 0 || CountTap == 2) {
			Handle.anchoredPosition = lstPosHandleTut2 [CountTap];
			PosTouch.anchoredPosition = new Vector3 (lstPosHandleTut2 [CountTap].x, lstPosHandleTut2 [CountTap].y - 60, 0);
			if (Hand != null) {
				LeanTween.cancel (Hand.id);
			}
			AppearHandleAnimation ();
			CountTap++;
		} else {
			StartCoroutine (DelayAppearHandler (lstPosHandleTut2));
		}
	}

	void Tutorial3()
	{
		// Runs on every call, so the flag is saved as soon as the first step shows.
		GameData.IsFirstAppearTutorial3 = 1;
		GameData.SetIsFirstAppearTutorial3 ();
		if (CountTap == 3) {

			Debug.LogError ("CountTap == 3");


			HandlerAnimationFooter.HanderStateFooterTabs (TabStatus.Category2,false);
		}
		// Tutorial3 shows steps 0–3; the fifth call opens the fire skill, marks the popup finished
		// and recalculates the bonus.
		if (CountTap == 4) {
			HandlerSkill.OpenSkillFire ();
			Common.StatePopup = PopupStatusType.PopupTutorial;
			Common.IS_FINISH_POPUPTUTORIAL1 = true;
			Singleton<GameData>.Instance.CalBonus();
			PosTouch.gameObject.SetActive (false);
			gameObject.SetActive (false);
			return;
		}
		if (CountTap == 1) {
			HandlerAnimationFooter.HanderStateFooterTabs (TabStatus.Category2,false);
		}
		if (CountTap == 2) {
			HandlerAnimationFooter.HandlerIncreaseLevelSkill ((int)SkillStatus.Skilll01);
		}

		// Only step 1 is delayed here, so lstPosHandleTut3 needs at least four positions.
		if (CountTap == 1) {
			StartCoroutine (DelayAppearHandler (lstPosHandleTut3));
		} else {
			Handle.anchoredPosition = lstPosHandleTut3 [CountTap];
			PosTouch.anchoredPosition = new Vector3 (lstPosHandleTut3 [CountTap].x, lstPosHandleTut3 [CountTap].y - 60, 0);
			if (Hand != null) {
				LeanTween.cancel (Hand.id);
			}
			AppearHandleAnimation ();
			CountTap++;
		}
	}

	void AppearHandleAnimation()
	{
		// Loops the hand between its y and 30 units higher, 0.3 s each way, until cancelled.
		Hand = LeanTween.moveY (Handle, Handle.anchoredPosition.y + 30, 0.3f).setLoopPingPong ();
	}

	void OnDisable()
	{
		Common.IsShowTutorial = false;
		Common.IsOpenPopup = false;
	}
}
