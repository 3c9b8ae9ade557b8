using UnityEngine;

using UnityEngine.UI;
using System;
/// <summary>
/// Keeps the footer shop and settings panels in step with the static GameData values, spends
/// GameData.TotalCoin on cheerleader, god, skill and item upgrades, and lights buy badges when
/// something is affordable. It also advances the tutorial steps and slides a footer tab up or down
/// while tweening the scene layers with it. State is shared through static Common and GameData
/// fields. Common.IsMoveCompele gates tab toggling until FinishMoveTabs runs at the end of each tab
/// tween.
/// </summary>
public class HandlerAnimationFooter : MonoBehaviour
{
    /// <summary>
    /// Opened through Application.OpenURL when SettingGame receives index 7.
    /// </summary>
    private const string URL_STORE_BRAVILOR_ANDROID = "https://play.google.com/store/apps/developer?id=Example+Studio";
	/// <summary>
	/// Ground
	/// </summary>
	public GameObject Ground;
	
	/// <summary>
	/// Enemy
	/// </summary>
	public GameObject Enemy;
	
	/// <summary>
	/// LstGodObj
	/// </summary>
	public GameObject lstGodObj;
	
	/// <summary>
	/// TreeNear
	/// </summary>
	public GameObject TreeNear;
	
	/// <summary>
	/// TreeFar
	/// </summary>
	public GameObject TreeFar;
	
	/// <summary>
	/// Castle
	/// </summary>
	public GameObject Castle;
	
	/// <summary>
	/// BlueSky
	/// </summary>
	public GameObject BlueSky;
	
	/// <summary>
	/// Mountain
	/// </summary>
	public GameObject Mountain;
	
	/// <summary>
	/// LstFooterTabs
	/// </summary>
	public GameObject[] lstFooterTabs;
	/// <summary>
	/// LstHandlerEvent
	/// </summary>
	public GameObject[] lstHandlerEvent;
	/// <summary>
	/// IsMoveCompele
	/// </summary>
	private bool isMoveCompele;
	/// <summary>
	/// LstCheerleader
	/// </summary>
	public GameObject[] lstCheerleader;
	
	/// <summary>
	/// LstGod
	/// </summary>
	public GameObject[] lstGod;
	/// <summary>
	/// LstBgTabs
	/// </summary>
	public GameObject[] lstBgTabs;
	
	/// <summary>
	/// Object
	/// </summary>
	public GameObject obj;
	
	/// <summary>
	/// Level text with format is "0" + "1"
	/// </summary>
	public Text LevelMan;
	
	/// <summary>
	/// InfoDamageMan
	/// </summary>
	public Text InfoDamageMan;
	
	/// <summary>
	/// LstLevelGod
	/// </summary>
	public Text[] lstLevelGod;
	/// <summary>
	/// LstInfoDamageGod
	/// </summary>
	public Text[] lstInfoDamageGod;
	
	/// <summary>
	/// LstLevelSkill
	/// </summary>
	public Text[] lstLevelSkill;
	
	/// <summary>
	/// LstLevelItem
	/// </summary>
	public Text[] lstLevelItem;
	
	/// <summary>
	/// LstInfoDamageItem
	/// </summary>
	public Text[] lstInfoDamageItem;
	
	/// <summary>
	/// LstFooterButton
	/// </summary>
	public GameObject[] lstFooterButton;
	
	/// <summary>
	/// SkillFire
	/// </summary>
	public GameObject SkillFire;
	
	/// <summary>
	/// SkillWind
	/// </summary>
	public GameObject SkillWind;
	
	/// <summary>
	/// SkillBomb
	/// </summary>
	public GameObject SkillBomb;
	
	/// <summary>
	/// SkillUmbrenall
	/// </summary>
	public GameObject SkillUmbrenall;
	
	/// <summary>
	/// SkillFlash
	/// </summary>
	public GameObject SkillFlash;
	
	/// <summary>
	/// Coin to Upgrade for Cheerleader
	/// </summary>
	public Text CoinMan;
	
	/// <summary>
	/// LstButtonBuyMan
	/// </summary>
	public Sprite[] lstButtonBuyMan;
	/// <summary>
	/// BtnUpgradeMan
	/// </summary>
	public Image BtnUpgradeMan;
	
	/// <summary>
	/// LstBtnUpgradeGod
	/// </summary>
	public Image[] lstBtnUpgradeGod;
	/// <summary>
	/// LstCoinGod
	/// </summary>
	public Text[] lstCoinGod;
	
	/// <summary>
	/// LstBtnBuyItem
	/// </summary>
	public Image[] lstBtnBuyItem;
	/// <summary>
	/// LstCoinItem
	/// </summary>
	public Text[] lstCoinItem;
	
	/// <summary>
	/// LstBtnUpgradeSkill
	/// </summary>
	public Image[] lstBtnUpgradeSkill;
	/// <summary>
	/// LstCoinSkill
	/// </summary>
	public Text[] lstCoinSkill;
	/// <summary>
	/// LstBgWaitTime
	/// </summary>
	public GameObject[] lstBgWaitTime;
	
	/// <summary>
	/// LstNotificationBuy
	/// </summary>
	public GameObject[] lstNotificationBuy;
	
	/// <summary>
	/// LstPosHand
	/// </summary>
	public Vector3[] lstPosHand;
	/// <summary>
	/// HandAnimation
	/// </summary>
	public RectTransform HandAnimation;
	
	/// <summary>
	/// Popupmanager
	/// </summary>
	public PopupManager Popupmanager;
	
	/// <summary>
	/// LstCoinDropAnimation
	/// </summary>
	public RectTransform LstCoinDropAnimation;
	
	/// <summary>
	/// CoinDropAnimation
	/// </summary>
	public CoinDropPoolAnimation CoinDropAnimation;
	
	/// <summary>
	/// LstStageButton
	/// </summary>
	public Sprite[] lstStageButton;
	/// <summary>
	/// CoinNotification
	/// </summary>
	public Image CoinNotification;
	
	/// <summary>
	/// BGM
	/// </summary>
	public Image BGM;
	
	/// <summary>
	/// SE
	/// </summary>
	public Image SE;
	
	/// <summary>
	/// Comment
	/// </summary>
	public Image Comment;
	
	/// <summary>
	/// X2Tap
	/// </summary>
	public Image X2Tap;
	
	/// <summary>
	/// AutoX10Tap
	/// </summary>
	public Image AutoX10Tap;
	
	/// <summary>
	/// RestorePurchase
	/// </summary>
	public Image RestorePurchase;
	
	/// <summary>
	/// IsShowTutorial
	/// </summary>
	private bool isShowTutorial;
	
	/// <summary>
	/// CountTapTutorial
	/// </summary>
	int countTapTutorial;
	
	/// <summary>
	/// Hand
	/// </summary>
	LTDescr Hand;
	
	/// <summary>
	/// CurrentTabId
	/// </summary>
	int CurrentTabId;
	
	/// <summary>
	/// LstButtonBuyMan1
	/// </summary>
	public Sprite[] lstButtonBuyMan1;
	
	/// <summary>
	/// LstObjectMoveToTop
	/// </summary>
	public LTDescr[] lstObjectMoveToTop;
    
    /// <summary>
    /// Rebuilds the scene from saved GameData at load: it shows the cheerleaders and owned gods,
    /// hides the event handlers and footer tabs, refreshes every tab's labels, and allocates the
    /// tween slots that the background animation fills.
    /// </summary>
    void Start()
    {
		// countTapTutorial is pre-incremented in CheckIfShowTutorial and used as an index into
		// lstPosHand, so this reset makes the first hand move use lstPosHand[1].
		countTapTutorial = 0;
		
		// The bound is inclusive. Level 0 shows index 0, and level 3 shows indices 0 to 3 (four
		// objects). The i < 105 guard stops activation at index 104 however high the level grows.
		for (int i = 0; i <= GameData.LevelCheerleader; i++) {
			if(i < 105) lstCheerleader[i].SetActive(true);
		}
		
		// A god is visible only when its saved level is above zero. The loop walks
		// GameData.lstLevelGod, so lstGod needs at least as many entries.
		for (int i = 0; i < GameData.lstLevelGod.Length; i++) {
			if(GameData.lstLevelGod[i] > 0) lstGod[i].SetActive(true);		
		}
		
        // Event handler objects stay hidden while a tab is open and are shown again when a tab
        // closes in HandlerAnimationFooterTabObj.
        HandlerSetDeactiveHandler();
		
		// Footer tab panels start hidden; SetLstFooterActive or HandlerSetActiveTabsFooter shows
		// them later.
		for (int i = 0; i < lstFooterTabs.Length; i++) {
			lstFooterTabs[i].SetActive(false);
		}
		
		// Fills the level labels, prices and button sprites and lights the badges from the loaded
		// coin total.
		SetDataTabFooter(GameData.TotalCoin);
		
		// When IsFirstOpenLap2 is 0, the tabs are hidden again after SetDataTabFooter has run.
		if (GameData.IsFirstOpenLap2 == 0) {
			for (int i = 0; i < lstFooterTabs.Length; i++) {
				lstFooterTabs[i].SetActive(false);	
			}
		}
		
		// Thirteen slots, indices 0 to 12, one for each object that HandlerBGAnimationToTop
		// tweens. CheckShowTutorial cancels them by id.
		lstObjectMoveToTop = new LTDescr[13];
    }
	
	/// <summary>
	/// Shows only the tab panels. The footer buttons are left as they are, unlike
	/// HandlerSetActiveTabsFooter.
	/// </summary>
	public void SetLstFooterActive() {
		for (int i = 0; i < lstFooterTabs.Length; i++) {
			lstFooterTabs[i].SetActive(true);	
		}
	}
    
    /// <summary>
    /// Opens the tutorial popup when needed.
    /// </summary>
    public void CheckOpenPopup()
    {
        // On a later launch, while tutorial step 0 is still pending, the tutorial popup reopens.
        // On the very first launch CountTimesOpenGame is 0, so this is skipped and the counter is
        // set below.
        if (GameData.OrderPopup == 0 && GameData.CountTimesOpenGame != 0)
        {
            Common.StatePopup = PopupStatusType.PopupTutorial;
            Popupmanager.gameObject.SetActive(true);
            Popupmanager.InitPopupTutorial();
        }
		
		// Records that the first launch has happened and persists it, so the next launch passes
		// the check above.
		if(GameData.CountTimesOpenGame == 0) {
			GameData.CountTimesOpenGame = 1;
			GameData.SetCountTimesOpenGame();
		}
    }
    
	
	/// <summary>
	/// Sets the data tab footer.
	/// </summary>
	public void SetDataTabFooter(long TotalCoin)
    {
		// Runs before the SetData methods, which all read the GameData price values (CoinMan,
		// lstCoinGod, lstCoinItem, lstCoinSkill).
		Singleton<GameData>.Instance.CalculatorCoinData();
		SetDataMan(TotalCoin);
		SetDataGod (TotalCoin);		
		SetDataItem(TotalCoin);
		SetDataSkill(TotalCoin);
		
		// Badges are evaluated after the button sprites, against the same TotalCoin.
		CheckRealTimeNotification(TotalCoin);
		
		// Settings sprites depend only on the saved flags, not on coins.
		SetDataSetting();
    }
	
	#region Check Notification
	
	/// <summary>
	/// Does nothing while the coin notification setting is off. Otherwise it re-arms all three
	/// badge flags, which opening a tab clears in HanderStateFooterTabs, and re-evaluates which
	/// badges to light.
	/// </summary>
	public void CheckNotificationBuy(long TotalCoin) {
		if(GameData.IsCoinNotificationOn == 0) return;
		Common.BadgeTab1 = true;
		Common.BadgeTab2 = true;
		Common.BadgeTab3 = true;
		CheckRealTimeNotification(TotalCoin);
	}
	
	/// <summary>
	/// Before the first cheerleader level, badge 0 lights only when CoinMan is affordable, and
	/// tutorial step 0 may start. After that, it lights when any unowned god (level 0 or below)
	/// costs no more than TotalCoin. It never turns the badge off.
	/// </summary>
	void CheckNotificationTab1(long TotalCoin) {
		int countCoinEnoughToBuyGod = 0;
		if(GameData.LevelCheerleader <= 0) {
			if(GameData.CoinMan <= TotalCoin) {
				if(GameData.OrderPopup == 0) CheckShowTutorial();
				lstNotificationBuy[0].SetActive(true);
			}
		}
		else {
			// The loop breaks on the first match, so the counter is only ever 0 or 1.
			for (int i = 0; i < GameData.lstCoinGod.Length; i++) {
				if(GameData.lstLevelGod[i] <= 0) {
					if(GameData.lstCoinGod[i] <= TotalCoin) {
						countCoinEnoughToBuyGod++;
						break;
					}
				}
			}
			if(countCoinEnoughToBuyGod > 0) {
				lstNotificationBuy[0].SetActive(true);
				if(GameData.OrderPopup == 1) CheckShowTutorial();
			}
		}
	}
	
	/// <summary>
	/// Checks the real time notification.
	/// </summary>
	void CheckRealTimeNotification(long TotalCoin) {
		int countCoinEnoughToBuy = 0;
		// Uses <=, so owning exactly the price counts as affordable. An affordable CoinMan also
		// triggers tutorial step 0.
		if(GameData.CoinMan <= TotalCoin) {
			if(GameData.OrderPopup == 0) CheckShowTutorial();
			if(Common.BadgeTab1) lstNotificationBuy[0].SetActive(true);
		}
		
		// Unlike CheckNotificationTab1, this ignores whether the god is already owned.
		for (int i = 0; i < GameData.lstCoinGod.Length; i++) {
				if(GameData.lstCoinGod[i] <= TotalCoin) {
					countCoinEnoughToBuy++;
					break;
				}
		}
		if(countCoinEnoughToBuy > 0) {
			if(Common.BadgeTab1) lstNotificationBuy[0].SetActive(true);
			if(GameData.OrderPopup == 1) CheckShowTutorial();
		}
		countCoinEnoughToBuy = 0;
		
		for (int i = 0; i < GameData.lstCoinSkill.Length; i++) {
				if(GameData.lstCoinSkill[i] <= TotalCoin) {
					countCoinEnoughToBuy++;
					break;
				}
		}
		if(countCoinEnoughToBuy > 0) {
			if(Common.BadgeTab2) lstNotificationBuy[1].SetActive(true);
			if(GameData.OrderPopup == 2) CheckShowTutorial();
		}
		else {			
			// Badge 1 is hidden when no skill is affordable, even when BadgeTab2 is false.
			lstNotificationBuy[1].SetActive(false);
		}
		countCoinEnoughToBuy = 0;
		
		for (int i = 0; i < GameData.lstCoinItem.Length; i++) {
				if(GameData.lstCoinItem[i] <= TotalCoin) {
					countCoinEnoughToBuy++;
					break;
				}
		}
		if(countCoinEnoughToBuy > 0) {
			if(Common.BadgeTab3)lstNotificationBuy[2].SetActive(true);
		}
		else {			
			// Badge 2 is cleared the same way for items. Items trigger no tutorial step.
			lstNotificationBuy[2].SetActive(false);
		}
		
		countCoinEnoughToBuy = 0;
	}
	
	/// <summary>
	/// Scans the skills from last to first and picks the highest index of an unlearned, affordable
	/// skill. When that index exceeds the saved LevelNotificationTab2, the saved value moves up by
	/// one, not to the index. For example, with a saved value of 0 and index 3 found, it becomes 1,
	/// and each later call with index 3 relights badge 1 until the saved value reaches 3.
	/// </summary>
	void CheckNotificationTab2(long TotalCoin) {
		int CurrentLevelNotificationTab2 = -1;
		
		for (int i = GameData.lstCoinSkill.Length - 1; i >= 0; i--) {
			if(GameData.lstLevelSkill[i] <= 0) {
				if(GameData.lstCoinSkill[i] <= TotalCoin) {
					CurrentLevelNotificationTab2 = i;
					break;
				}
			}
		}
		
		if(CurrentLevelNotificationTab2 > GameData.LevelNotificationTab2) {
			GameData.LevelNotificationTab2++;
			GameData.SetLevelActiveNotificationTab2();
			lstNotificationBuy[1].SetActive(true);
		}
		
		// Any unlearned, affordable skill is enough to start tutorial step 2.
		if(CurrentLevelNotificationTab2 != -1) {
			if(GameData.OrderPopup == 2) CheckShowTutorial();
		}
	}
	
	/// <summary>
	/// Same scan and one-step advance as CheckNotificationTab2, but over items and
	/// LevelNotificationTab3, with no tutorial trigger.
	/// </summary>
	void CheckNotificationTab3(long TotalCoin) {
		int CurrentLevelNotificationTab3 = -1;
		
		for (int i = GameData.lstCoinItem.Length - 1; i >= 0; i--) {
			if(GameData.lstLevelItem[i] <= 0) {
				if(GameData.lstCoinItem[i] <= TotalCoin) {
					CurrentLevelNotificationTab3 = i;
					break;
				}
			}
		}
		
		if(CurrentLevelNotificationTab3 > GameData.LevelNotificationTab3) {
			GameData.LevelNotificationTab3++;
			GameData.SetLevelActiveNotificationTab3();
			lstNotificationBuy[2].SetActive(true);
		}
	}
	
	/// <summary>
	/// Skipped while a tutorial is showing, while a popup is open, or when IsLap2 is nonzero.
	/// Setting IsShowTutorial first keeps repeated badge checks from advancing more than one step.
	/// </summary>
	void CheckShowTutorial() {
		if(Common.IsShowTutorial || Common.IsOpenPopup || GameData.IsLap2 != 0) return;
		Common.IsShowTutorial = true;
		
		// If a tab is open, its background tweens are cancelled and IsMoveCompele is forced true
		// so that AnimationFooterTabs passes its guard and closes the tab. The hand is still
		// inactive at this point, so the hand check there does not block the close.
		if(Common.State == GameStatusType.OpenFooterTab) {
			for (int i = 0; i < lstObjectMoveToTop.Length; i++) {
				LeanTween.cancel(lstObjectMoveToTop[i].id);
			}
			Common.IsMoveCompele = true;
			AnimationFooterTabs(CurrentTabId);
		}
		// The step number is advanced and persisted before it is read. After the increment, 1
		// selects Tutorial1 (popup only if IsFirstOpenGame > 0), 2 selects Tutorial2, and 3
		// selects Tutorial3. Higher values show only the hand.
		GameData.OrderPopup ++;
		GameData.SetOrderPopup();
		
		if(GameData.OrderPopup == 1) {
			Common.StateTutorial = TutorialStatusType.Tutorial1;
			if(GameData.IsFirstOpenGame > 0) {
				Common.StatePopup = PopupStatusType.PopupTutorial;
				Popupmanager.gameObject.SetActive(true);
				Popupmanager.InitPopupTutorial();
			}
		}
		else if(GameData.OrderPopup == 2) {
			Common.StatePopup = PopupStatusType.PopupTutorial;
			Popupmanager.gameObject.SetActive(true);
			Popupmanager.InitPopupTutorial();
			
			Common.StateTutorial = TutorialStatusType.Tutorial2;
		}
		else if(GameData.OrderPopup == 3) {
			Common.StateTutorial = TutorialStatusType.Tutorial3;
			Common.StatePopup = PopupStatusType.PopupTutorial;
			Popupmanager.gameObject.SetActive(true);
			Popupmanager.InitPopupTutorial();
		}
		// While the hand is active, IncreaseLevelCheerleader, IncreaseLevelSkill, AddGod and tab
		// toggles with flag true are ignored. The Handler variants of the purchase methods skip
		// that check.
		HandAnimation.gameObject.SetActive(true);
	}
	
	void CheckNotificationTab4(long TotalCoin) {
		
	}
	
	public void CheckDisableNotificationBuy() {
	}
	
	/// <summary>
	/// Acts only while a tutorial is showing and the open tab id equals OrderPopup, so tab 1 pairs
	/// with step 1. Each call moves the hand to the next entry of lstPosHand and cancels the Hand
	/// tween, so lstPosHand needs an entry for every call.
	/// </summary>
	void CheckIfShowTutorial() {
		if(Common.IsShowTutorial) {
			if(CurrentTabId != GameData.OrderPopup) return;
			HandAnimation.gameObject.SetActive(true);
			countTapTutorial ++;
			HandAnimation.anchoredPosition = lstPosHand[countTapTutorial];
			LeanTween.cancel(Hand.id);
		}
	}
	
	#endregion
	
	#region SetData
	
	
	/// <summary>
	/// Sets the data skill.
	/// </summary>
	public void SetDataSkill(long TotalCoin) {
		// For each skill row, it writes the level as two digits and picks button sprite 1 when the
		// price exceeds TotalCoin, or sprite 0 otherwise. The loop bound is lstLevelSkill.Length,
		// so the GameData skill arrays and the other skill UI arrays need at least that many
		// entries.
		for (int i = 0; i < lstLevelSkill.Length; i++) {
			lstLevelSkill[i].text = GameData.lstLevelSkill[i].ToString("00");
			if(GameData.lstCoinSkill[i] > TotalCoin) {
				lstBtnUpgradeSkill[i].sprite = lstButtonBuyMan[1];
			}
			else {
				lstBtnUpgradeSkill[i].sprite = lstButtonBuyMan[0];
			}
			
			// Prices below 10 are padded by hand, so 7 shows as "07". Larger prices go through
			// Common.HandlerNumberString.
			if(GameData.lstCoinSkill[i] < 10) {
				lstCoinSkill[i].text = "0" + GameData.lstCoinSkill[i];
			}
			else {
				lstCoinSkill[i].text = Common.HandlerNumberString(GameData.lstCoinSkill[i]);
			}
		}
	}
	
	/// <summary>
	/// Sets the data setting.
	/// </summary>
	public void SetDataSetting() {
		// Sprite 0 of lstStageButton marks a setting as off and sprite 1 as on, matching the 0/1
		// flag values that SettingGame uses as indices.
		if(GameData.IsCoinNotificationOn == 0) {
			CoinNotification.sprite = lstStageButton[0];
		}
		else {
			CoinNotification.sprite = lstStageButton[1];
		}
		
		if(GameData.IsBGMOn == 0) {
			BGM.sprite = lstStageButton[0];
		}
		else {
			BGM.sprite = lstStageButton[1];
		}
		
		if(GameData.IsSEOn == 0) {
			SE.sprite = lstStageButton[0];
		}
		else {
			SE.sprite = lstStageButton[1];
		}
		
		if(GameData.IsCommentOn == 0) {
			Comment.sprite = lstStageButton[0];
		}
		else {
			Comment.sprite = lstStageButton[1];
		}
		
		// These three only switch to the on sprite. When the flag is not 1, the sprite is left
		// unchanged.
		if(GameData.IsDPTx2 == 1) {
			X2Tap.sprite = lstStageButton[1];
		}
		if(GameData.IsAutoTapx10 == 1) {
			AutoX10Tap.sprite = lstStageButton[1];
		}
		if(GameData.IsRestorePurchase == 1) {
			RestorePurchase.sprite = lstStageButton[1];
		}
	}
	
	/// <summary>
	/// Sets the data item.
	/// </summary>
	public void SetDataItem(long TotalCoin) {
		// Same layout as SetDataSkill, but for items: two-digit level, sprite 1 when unaffordable,
		// and a "0" pad for prices under 10.
		for (int i = 0; i < lstLevelItem.Length; i++) {
			lstLevelItem[i].text = GameData.lstLevelItem[i].ToString("00");
			
			if(GameData.lstCoinItem[i] > TotalCoin) {
				lstBtnBuyItem[i].sprite = lstButtonBuyMan[1];
			}
			else {
				lstBtnBuyItem[i].sprite = lstButtonBuyMan[0];
			}
			
			if(GameData.lstCoinItem[i] < 10) {
				lstCoinItem[i].text = "0" + GameData.lstCoinItem[i];
			}
			else {
				lstCoinItem[i].text = Common.HandlerNumberString(GameData.lstCoinItem[i]);
			}
		}
	}
	
	/// <summary>
	/// Sets the data man.
	/// </summary>
	public void SetDataMan(long TotalCoin) {
		// Displays the level plus one. LevelCheerleader 0 shows "01" and "(1)", and 9 shows "10"
		// and "(10)".
		LevelMan.text = (GameData.LevelCheerleader + 1).ToString("00");
		InfoDamageMan.text = "(" + (GameData.LevelCheerleader + 1) + ")";
		if(GameData.CoinMan < 10) {
			CoinMan.text = "0" + GameData.CoinMan;
		} else {
			CoinMan.text = Common.HandlerNumberString(GameData.CoinMan);
		}
		
		// The cheerleader button uses its own sprite pair, lstButtonBuyMan1, with index 1 when
		// unaffordable and 0 when affordable.
		if(GameData.CoinMan > TotalCoin) {
			BtnUpgradeMan.sprite = lstButtonBuyMan1[1];
		}
		else {
			BtnUpgradeMan.sprite = lstButtonBuyMan1[0];
		}
	}
	
	/// <summary>
	/// Sets the data god.
	/// </summary>
	public void SetDataGod(long TotalCoin) {
		// Gods show their raw level, so an unowned god reads "00". Affordability and price padding
		// follow the same rules as skills and items.
		for (int i = 0; i < lstLevelGod.Length; i++) {
			lstLevelGod[i].text = GameData.lstLevelGod[i].ToString("00");
			if(GameData.lstCoinGod[i] > TotalCoin) {
				lstBtnUpgradeGod[i].sprite = lstButtonBuyMan[1];
			}
			else {
				lstBtnUpgradeGod[i].sprite = lstButtonBuyMan[0];
			}
			
			if(GameData.lstCoinGod[i] < 10) {
				lstCoinGod[i].text = "0" + GameData.lstCoinGod[i];
			}
			else {
				lstCoinGod[i].text = Common.HandlerNumberString(GameData.lstCoinGod[i]);
			}
		}
	}
	
	#endregion
    
    public void Test() {
        Debug.Log("afasas");
    }
	
	#region Event Action Btn
	
	/// <summary>
	/// Increases the level cheerleader.
	/// </summary>
	public void IncreaseLevelCheerleader() {
		// Ignored while the tutorial hand is visible. HandlerIncreaseLevelCheerleader has no such
		// check.
		if (HandAnimation.gameObject.activeSelf)
			return;
		
		HandlerIncreaseLevelCheerleader();
	}
	
	/// <summary>
	/// Purchase sequence: affordability check, deduct the price, update the header, raise and
	/// persist the level, show the new cheerleader, persist damage and coins, refresh the footer,
	/// hide the badges, refresh DPT data, and close the tutorial popup if it is showing.
	/// </summary>
	public void HandlerIncreaseLevelCheerleader() {
		// When the price exceeds the coins, nothing changes and no sound plays.
		if(GameData.CoinMan > GameData.TotalCoin) return;
		SoundManager.PlaySound("buy",true);
		
		GameData.TotalCoin -= GameData.CoinMan;
		Singleton<HeaderInfo>.Instance.TotalCoin.text = Common.HandlerNumberString(GameData.TotalCoin);
		
		GameData.LevelCheerleader ++;
		GameData.SetLevelCheerleader();
		
		// Shows the object at the new level index. Going from level 2 to 3 shows
		// lstCheerleader[3], which matches Start's inclusive loop. The length guard avoids
		// indexing past the array.
		if(GameData.LevelCheerleader < lstCheerleader.Length) lstCheerleader[GameData.LevelCheerleader].SetActive(true);
		
		ResetAnimationCheerleader();
		
		GameData.SetDMP();
		GameData.SetTotalCoin();
		// SetDataTabFooter may light badges through CheckRealTimeNotification, but the loop below
		// then hides all of them. Badges stay off after a purchase until the next check.
		SetDataTabFooter(GameData.TotalCoin);
		
		for (int i = 0; i < lstNotificationBuy.Length; i++) {
			lstNotificationBuy[i].SetActive(false);
		}
		Singleton<GameData>.Instance.GetDPT();
		// Resets the tutorial popup to its first message with the icon hidden, then hides it. The
		// purchase is taken as completing the tutorial step.
		if(Common.StatePopup == PopupStatusType.PopupTutorial) {
			Popupmanager.countTap = 0;
			Popupmanager.Message1.enabled = true;
			Popupmanager.Message2.enabled = false;
			Popupmanager.Icon.enabled = false;
			Popupmanager.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Increases the level skill.
	/// </summary>
	public void IncreaseLevelSkill(int index) {
		// Ignored while the tutorial hand is visible.
		if (HandAnimation.gameObject.activeSelf)
			return;
		
		HandlerIncreaseLevelSkill(index);
	}
	
	/// <summary>
	/// Same purchase sequence as HandlerIncreaseLevelCheerleader, applied to the skill at index,
	/// but without refreshing DPT data.
	/// </summary>
	public void HandlerIncreaseLevelSkill(int index) {
		if(GameData.lstCoinSkill[index] > GameData.TotalCoin) return;
		SoundManager.PlaySound("buy",true);
		
		// On the first purchase of a skill (level still 0 or below), its wait-time overlay is
		// hidden, but only when Common.IsFinishSpecialAttack is true.
		if(GameData.lstLevelSkill[index] <= 0 && Common.IsFinishSpecialAttack) {
			lstBgWaitTime[index].SetActive(false);
		}
		
		GameData.TotalCoin -= GameData.lstCoinSkill[index];
		Singleton<HeaderInfo>.Instance.TotalCoin.text = Common.HandlerNumberString(GameData.TotalCoin);
		
		GameData.lstLevelSkill[index] ++;
		GameData.SetLevelSkill(index);
		
		// Pads the level to two digits by hand. SetDataTabFooter below rewrites the same label
		// with ToString("00").
		if(GameData.lstLevelSkill[index] <10) {
			lstLevelSkill[index].text = "0" + GameData.lstLevelSkill[index];
		} else {
			lstLevelSkill[index].text = string.Empty + GameData.lstLevelSkill[index];
		}
		GameData.SetTotalCoin();
		SetDataTabFooter(GameData.TotalCoin);
		
		for (int i = 0; i < lstNotificationBuy.Length; i++) {
			lstNotificationBuy[i].SetActive(false);
		}
		if(Common.StatePopup == PopupStatusType.PopupTutorial) {
			Popupmanager.countTap = 0;
			Popupmanager.Message1.enabled = true;
			Popupmanager.Message2.enabled = false;
			Popupmanager.Icon.enabled = false;
			Popupmanager.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Adds the god.
	/// </summary>
	public void AddGod(int index) {
		// Ignored while the tutorial hand is visible.
		if (HandAnimation.gameObject.activeSelf)
			return;
		
		HandlerAddGod(index);
	}
	
	/// <summary>
	/// Buys or levels up the god at index with the same deduct, persist and refresh order as the
	/// other purchases, then recomputes god damage and updates the header DPS text.
	/// </summary>
	public void HandlerAddGod(int index) {
		if(GameData.lstCoinGod[index] > GameData.TotalCoin) return;
		SoundManager.PlaySound("buy",true);
		
		GameData.TotalCoin -= GameData.lstCoinGod[index];
		Singleton<HeaderInfo>.Instance.TotalCoin.text = Common.HandlerNumberString(GameData.TotalCoin);
		
		lstGod[index].SetActive(true);
		GameData.lstLevelGod[index] ++;
		GameData.SetLevelGod(index);
		// Hiding every god and reshowing those above level 0 leaves exactly the owned gods
		// visible, including the one just raised from 0 to 1.
		for (int i = 0; i < lstGod.Length; i++) {
			lstGod[i].SetActive(false);		
		}
		
		for (int i = 0; i < GameData.lstLevelGod.Length; i++) {
			if(GameData.lstLevelGod[i] > 0) lstGod[i].SetActive(true);		
		}
		Singleton<GameData>.Instance.GetDMPGod();
		// DPS is rounded to the nearest whole number before formatting.
		Singleton<HeaderInfo>.Instance.DPS.text = Common.HandlerNumberString(Mathf.RoundToInt(GameData.DPS));
		
		GameData.SetTotalCoin();
		SetDataTabFooter(GameData.TotalCoin);
		
		for (int i = 0; i < lstNotificationBuy.Length; i++) {
			lstNotificationBuy[i].SetActive(false);
		}
		if(Common.StatePopup == PopupStatusType.PopupTutorial) {
			Popupmanager.countTap = 0;
			Popupmanager.Message1.enabled = true;
			Popupmanager.Message2.enabled = false;
			Popupmanager.Icon.enabled = false;
			Popupmanager.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Buies the item.
	/// </summary>
	public void BuyItem(int index) {
		// Unlike the other purchase entry points, this has no tutorial hand check and does not
		// close the tutorial popup. DPT data is refreshed after the footer.
		if(GameData.lstCoinItem[index] > GameData.TotalCoin) return;
		SoundManager.PlaySound("buy",true);
		
		GameData.TotalCoin -= GameData.lstCoinItem[index];
		Singleton<HeaderInfo>.Instance.TotalCoin.text = Common.HandlerNumberString(GameData.TotalCoin);
		
		GameData.lstLevelItem[index] ++;
		GameData.SetLevelItem(index);
		
		GameData.SetTotalCoin();
		SetDataTabFooter(GameData.TotalCoin);
		for (int i = 0; i < lstNotificationBuy.Length; i++) {
			lstNotificationBuy[i].SetActive(false);
		}
		Singleton<GameData>.Instance.GetDPT();
	}
	
	/// <summary>
	/// Settings the game.
	/// </summary>
	/// <param name="index">Index.</param>
	public void SettingGame(int index) {
		// Each toggle flips its flag between 0 and 1, uses the new value directly as the
		// lstStageButton index, and persists the flag. Indices 4 and 5 do nothing.
		SoundManager.PlaySound("enter",true);
		switch (index) {
		case 0:
			if(GameData.IsCoinNotificationOn == 0) GameData.IsCoinNotificationOn = 1;
			else GameData.IsCoinNotificationOn = 0;
			
			CoinNotification.sprite = lstStageButton[GameData.IsCoinNotificationOn];
			GameData.SetIsCoinNotificationOn();
			break;
		case 1:
			if(GameData.IsBGMOn == 0) {
				GameData.IsBGMOn = 1;
				// Boss music plays when the next level number is a multiple of 5. CurrentLevel 4
				// gives 5 % 5 == 0, so "boss"; CurrentLevel 5 gives 6, so "play".
				if((GameData.CurrentLevel+ 1)%5 == 0) {
					SoundManager.PlayMusic("boss");
				} else {
					SoundManager.PlayMusic("play");
				}
			} else {
				GameData.IsBGMOn = 0;
				SoundManager.StopMusic();
			}
			BGM.sprite = lstStageButton[GameData.IsBGMOn];
			GameData.SetIsBGMOn();
			break;
		case 2:
			if(GameData.IsSEOn == 0) GameData.IsSEOn = 1;
			else GameData.IsSEOn = 0;
			
			SE.sprite = lstStageButton[GameData.IsSEOn];
			GameData.SetIsSEOn();
			break;
		case 3:
			if(GameData.IsCommentOn == 0) GameData.IsCommentOn = 1;
			else GameData.IsCommentOn = 0;
			
			Comment.sprite = lstStageButton[GameData.IsCommentOn];
			GameData.SetIsCommentOn();
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			Singleton<GooglePlayServiceManager>.Instance.ShowLeaderboard();
			break;
        case 7:
            Application.OpenURL(URL_STORE_BRAVILOR_ANDROID);
            break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Deactivates and then reactivates cheerleaders 0 to LevelCheerleader - 1 (capped at 104)
	/// within the same call. The object at index LevelCheerleader itself is not touched.
	/// </summary>
	public void ResetAnimationCheerleader() {
		for (int i = 0; i < GameData.LevelCheerleader; i++) {
			if(i < 105) lstCheerleader[i].SetActive(false);
		}
		
		for (int i = 0; i < GameData.LevelCheerleader; i++) {
			if(i < 105) lstCheerleader[i].SetActive(true);
		}
	}
	
	/// <summary>
	/// Animations the footer tabs.
	/// </summary>
	/// <param name="TabId">Tab identifier.</param>
	public void AnimationFooterTabs(int TabId) {
		HanderStateFooterTabs(TabId);
	}
	
	/// <summary>
	/// Hander state footer tabs.
	/// </summary>
	public void HanderStateFooterTabs(int TabId, bool flag = true) {
		if(!Common.IsMoveCompele)
			return;
		if(flag && HandAnimation.gameObject.activeSelf) {
			return;
		}
		// CurrentTabId is later read by CheckShowTutorial to close the same tab and by
		// CheckIfShowTutorial to match the tutorial step.
		CurrentTabId = TabId;
		Common.IsMoveCompele = false;
		Common.StartMoveFlag = true;
		switch (TabId) 
		{
		case 1:
			Common.BadgeTab1 = false;
			HandlerAnimationFooterTabObj(lstFooterTabs[0], lstBgTabs[0]);
			HandlerSetDeactiveTabsFooter(0);
			break;
		case 2:
			Common.BadgeTab2 = false;
			HandlerSetDeactiveTabsFooter(1);
			HandlerAnimationFooterTabObj(lstFooterTabs[1], lstBgTabs[1]);
			break;
		case 3:
			Common.BadgeTab3 = false;
			HandlerSetDeactiveTabsFooter(2);
			HandlerAnimationFooterTabObj(lstFooterTabs[2], lstBgTabs[2]);
			break;
		case 4:
			HandlerSetDeactiveTabsFooter(3);
			HandlerAnimationFooterTabObj(lstFooterTabs[3], lstBgTabs[3]);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Handlers the set deactive tabs footer.
	/// </summary>
	public void HandlerSetDeactiveTabsFooter(int index) {
		for (int i = 0; i < lstFooterTabs.Length; i++) {
			if(i != index) {
				lstFooterTabs[i].SetActive(false);
				lstFooterButton[i].SetActive(false);
			}
		} 
		lstNotificationBuy[index].SetActive(false);
	}
	
	/// <summary>
	/// Handlers the set active tabs footer.
	/// </summary>
	public void HandlerSetActiveTabsFooter() {
		for (int i = 0; i < lstFooterTabs.Length; i++) {
			lstFooterTabs[i].SetActive(true);
			lstFooterButton[i].SetActive(true);
		}
	}
	
	/// <summary>
	/// Handlers the set deactive handler.
	/// </summary>
	public void HandlerSetDeactiveHandler() {
		// Hides the event handlers while a tab is open, so the scene behind it takes no input
		// through them.
		for (int i = 0; i < lstHandlerEvent.Length; i++) {
			lstHandlerEvent[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Handlers the set active handler.
	/// </summary>
	public void HandlerSetActiveHandler() {
		// Shows the event handlers again when a tab closes.
		for (int i = 0; i < lstHandlerEvent.Length; i++) {
			lstHandlerEvent[i].SetActive(true);
		}
	}
	
	/// <summary>
	/// Moves the scene up for an open footer tab.
	/// </summary>
	public void HandlerBGAnimationToTop() {
		Common.RangeMoveCoinWhenOpenFooterTab += 135;
		Common.PosYEnemyAfterMoveFooter = 49;
		Common.PosYSmokeAfterMoveFooter = 1;
		Common.PosYEnemyEffectAfterMoveFooter = 49;
		Common.PosYEffectFireAfterMoveFooter = 34.58647f;
		
		RectTransform enemyRect = Enemy.GetComponent<RectTransform> ();
		RectTransform groundRect = Ground.GetComponent<RectTransform> ();
		RectTransform godRect = lstGodObj.GetComponent<RectTransform> ();
		
		RectTransform treeNearRect = TreeNear.GetComponent<RectTransform> ();
		RectTransform treeFarRect = TreeFar.GetComponent<RectTransform> ();
		RectTransform castleRect = Castle.GetComponent<RectTransform> ();
		RectTransform blueSkyRect = BlueSky.GetComponent<RectTransform> ();
		RectTransform mountainRect = Mountain.GetComponent<RectTransform> ();
		RectTransform skillFireRect = SkillFire.GetComponent<RectTransform> ();
		RectTransform skillWinRect = SkillWind.GetComponent<RectTransform> ();
		RectTransform skillBombRect = SkillBomb.GetComponent<RectTransform> ();
		RectTransform skillUmbrenallRect = SkillUmbrenall.GetComponent<RectTransform> ();
		RectTransform skillFlashRect = SkillFlash.GetComponent<RectTransform> ();
		
		// Moves are relative to the current position. The enemy, ground, gods and skills rise 135
		// (SkillFire 134), while the background layers rise less (trees 100 and 90, castle 70, sky
		// 60, mountain 55). Each tween is stored so that CheckShowTutorial can cancel it.
		lstObjectMoveToTop[0] = LeanTween.moveY(enemyRect,enemyRect.anchoredPosition.y + 135,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[1] = LeanTween.moveY(skillFireRect,skillFireRect.anchoredPosition.y + 134,0.5f).setEase(LeanTweenType.easeInBack);
		
		lstObjectMoveToTop[2] = LeanTween.moveY(skillWinRect,skillWinRect.anchoredPosition.y + 135,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[3] = LeanTween.moveY(skillBombRect,skillBombRect.anchoredPosition.y + 135,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[4] = LeanTween.moveY(skillUmbrenallRect,skillUmbrenallRect.anchoredPosition.y + 135,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[5] = LeanTween.moveY(skillFlashRect,skillFlashRect.anchoredPosition.y + 135,0.5f).setEase(LeanTweenType.easeInBack);
		
		lstObjectMoveToTop[6] = LeanTween.moveY(groundRect,groundRect.anchoredPosition.y + 135,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[7] = LeanTween.moveY(godRect,godRect.anchoredPosition.y + 135,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[8] = LeanTween.moveY(treeNearRect,treeNearRect.anchoredPosition.y + 100,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[9] = LeanTween.moveY(treeFarRect,treeFarRect.anchoredPosition.y + 90,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[10] = LeanTween.moveY(castleRect,castleRect.anchoredPosition.y + 70,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[11] = LeanTween.moveY(blueSkyRect,blueSkyRect.anchoredPosition.y + 60,0.5f).setEase(LeanTweenType.easeInBack);
		lstObjectMoveToTop[12] = LeanTween.moveY(mountainRect,mountainRect.anchoredPosition.y + 55,0.5f).setEase(LeanTweenType.easeInBack);
	}
	
	/// <summary>
	/// Moves the scene back down when the footer tab closes.
	/// </summary>
	public void HandlerBGAnimationToBottom() {
		Common.RangeMoveCoinWhenOpenFooterTab -= 135;
		Common.PosYEnemyAfterMoveFooter = 0;
		Common.PosYSmokeAfterMoveFooter = -43.48f;
		Common.PosYEnemyEffectAfterMoveFooter = 0;
		Common.PosYEffectFireAfterMoveFooter = -10.08647f;
		
		RectTransform enemyRect = Enemy.GetComponent<RectTransform> ();
		RectTransform groundRect = Ground.GetComponent<RectTransform> ();
		RectTransform godRect = lstGodObj.GetComponent<RectTransform> ();
		
		RectTransform treeNearRect = TreeNear.GetComponent<RectTransform> ();
		RectTransform treeFarRect = TreeFar.GetComponent<RectTransform> ();
		RectTransform castleRect = Castle.GetComponent<RectTransform> ();
		RectTransform blueSkyRect = BlueSky.GetComponent<RectTransform> ();
		RectTransform mountainRect = Mountain.GetComponent<RectTransform> ();
		
		RectTransform skillFireRect = SkillFire.GetComponent<RectTransform> ();
		RectTransform skillWinRect = SkillWind.GetComponent<RectTransform> ();
		RectTransform skillBombRect = SkillBomb.GetComponent<RectTransform> ();
		RectTransform skillUmbrenallRect = SkillUmbrenall.GetComponent<RectTransform> ();
		RectTransform skillFlashRect = SkillFlash.GetComponent<RectTransform> ();
		
		LeanTween.moveY(enemyRect,-126,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(skillFireRect,-34f,0.5f).setEase(LeanTweenType.easeInBack);
		
		LeanTween.moveY(skillWinRect,-10f,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(skillBombRect,-32f,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(skillUmbrenallRect,220,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(skillFlashRect,214,0.5f).setEase(LeanTweenType.easeInBack);
		
		LeanTween.moveY(groundRect,-390,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(godRect,85,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(treeNearRect,-304,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(treeFarRect,-287,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(castleRect,-205,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(blueSkyRect,0,0.5f).setEase(LeanTweenType.easeInBack);
		LeanTween.moveY(mountainRect,-269,0.5f).setEase(LeanTweenType.easeInBack);
	}
	
	/// <summary>
	/// Handlers the animation footer tab object.
	/// </summary>
	/// <param name="TabObj">Tab object.</param>
	/// <param name="Tab">Tab.</param>
	public void HandlerAnimationFooterTabObj(GameObject TabObj, GameObject Tab) {
		RectTransform TabTransform = TabObj.GetComponent<RectTransform>();
		// Stored so that FinishMoveTabs can hide this panel once the closing tween ends.
		obj = Tab;
		if(Common.State == GameStatusType.OpenFooterTab) {
			SoundManager.PlaySound("cancel",true);
			Common.State = GameStatusType.GamePlay;
			HandlerSetActiveHandler();
			LeanTween.move(TabTransform, new Vector3(TabTransform.anchoredPosition.x, 0, 0), 0.5f).
				setEase(LeanTweenType.easeInBack).setOnComplete(FinishMoveTabs).setOnCompleteOnRepeat(false).
					setDestroyOnComplete(false);
			HandlerBGAnimationToBottom();
		} else {
			for (int i = 0; i < lstNotificationBuy.Length; i++) {
				lstNotificationBuy[i].SetActive(false);
			}
			SoundManager.PlaySound("enter",true);
			Common.State = GameStatusType.OpenFooterTab;
			HandlerSetDeactiveHandler();
			// Relative rise, so a tab resting at y 0 lands at Common.PosYTabFooter. Closing
			// returns it to y 0.
			LeanTween.move(TabTransform, 
			new Vector3(TabTransform.anchoredPosition.x, TabTransform.anchoredPosition.y + Common.PosYTabFooter, 0), 0.5f).
				setEase(LeanTweenType.easeInBack).setOnComplete(FinishMoveTabs).setOnCompleteOnRepeat(false).
					setDestroyOnComplete(false);
			HandlerBGAnimationToTop();
			obj.SetActive(true);
		}
	}
	
	/// <summary>
	/// Runs when the tab tween completes. SkillFire is placed at a world-space position using the Y
	/// value that the last background move stored in Common.
	/// </summary>
	private void FinishMoveTabs() {
		SkillFire.transform.position = new Vector3(0, Common.PosYEffectFireAfterMoveFooter, 0);
		
		// Only after a close: restores the tabs and buttons, hides the panel kept in obj, and
		// re-evaluates the badges that opening had hidden.
		if(Common.State == GameStatusType.GamePlay) {
			HandlerSetActiveTabsFooter();
			obj.SetActive(false);
			CheckRealTimeNotification(GameData.TotalCoin);
		}
	
	
		// Re-enables tab toggling. Until this line, HanderStateFooterTabs rejects every call.
		Common.IsMoveCompele = true;
	}
	
	#endregion
}
