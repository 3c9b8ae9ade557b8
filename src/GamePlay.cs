/*
 * Runs the main tapping scene. On start it restores the level and kill count from GameData,
 * chooses between the first-run story popup, the logo screen or live play, and starts a loop that
 * swaps the enemy between its two sprite frames every 0.2 s. Each accepted tap in TapGame plays a
 * sound, spawns a damage popup, hands the hit to HpBarController, squashes the enemy and may start
 * a coroutine that animates the background crowd while countTap lasts. HandlerSmoke plays the
 * smoke and coin drop, counts the kill and, once the level's target is passed, advances the level
 * and opens the next-stage popup after a fade. Update handles the tap cooldown, comment spawning
 * and the video-bonus timer, and pause and quit save progress through GameData.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Rng = UnityEngine.Random;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

/// <summary>
/// Scene singleton that also gets pointer up and exit events. Those events end the hold that
/// TapGameDirection starts, and CheckTouchHold watches that hold for auto-tap.
/// </summary>
public class GamePlay : Singleton<GamePlay>, IPointerUpHandler, IPointerExitHandler
{
    public AdfurikunMovieRewardUtility adfurikunMovie;

    public DamageTapPoolObject DamageTapPrefab;
    public CommentPoolObject1 CommentPool1;
    public CommentPoolObject2 CommentPool2;
    public CommentPoolObject3 CommentPool3;
    public CoinDropPoolAnimation CoinDropPool;

    public GameObject ObjCoinDrop;
    public Sprite[] LstSpriteEnemy;
    public Sprite[] lstNameEnemy;
    public HpBarControler HpBarController;
    public HandlerAnimationFooter HandlerAnimationFooter;

    public GameObject Enemy;

    public Image SmokeLeft, SmokeRight;
    public GameObject Enemyf, Enemym;

    public Vector3 StartPosEnemyf;
    public Vector3 StartPosEnemym;

    /// <summary>
    /// Tap cooldown flag. TapGame clears it on each accepted tap and Update sets it again once
    /// timeTap reaches 0.1 s, so at most one tap counts per 0.1 s.
    /// </summary>
    private bool isTap = true;
    private float timeTap = 0;
    public Text TxtCurrentLevel;

    public GameObject Skillfire;
    public GameObject SkillWind;
    public GameObject[] lstSkillEarthquake;
    public GameObject SkillFlash;
    public GameObject SkillBomb;
	public GameObject SkillUmbrenall;

    /// <summary>
    /// Number of the enemy being fought within the current level, starting at 1. It is shown in the
    /// header, compared with lstEnemyData[level].Target when an enemy dies, and saved on pause and
    /// quit.
    /// </summary>
    private int target;

    private bool canStartCheer = true;
    private Sprite SpriteEnemy;

    public Animator[] lstAnimatorMan;

    /// <summary>
    /// Pending crowd-animation steps. Each accepted tap adds one and each step of RecoverStateMan
    /// or RecoverStateManFast removes one. The intro screens set it to 1000 so the crowd keeps
    /// cheering, and SetDataGame sets it back to 0.
    /// </summary>
    private int countTap;
    public Image[] lstImageMan;
    public Sprite[] lstSpriteMan;

    public Image[] lstEffectOfMan;
    /// <summary>
    /// Seconds since the last accepted tap. TapGame treats a gap of 0.5 s or less as fast tapping
    /// and then resets it to 0.
    /// </summary>
    private float timeTapFast = 0;
    private bool isTapFast = false;
    public GameObject GroupEnemyEffect;
    public Image BgSwitchStage;
    private float timeCreateComment1 = 0;
    private float timeCreateComment3 = 0;
    public PopupManager Popupmanager;
    public GameObject FooterTabs;
    public GameObject PopupFirstOpenGame;
    public bool IsFinishComment = false;

    public Sprite[] LstEnemyB;

    public GameObject BonusButton;
    public GameObject VideoBonusButton;
    public int NumCount;
    private int ranTime;

    public Text TxtPopupFirstOpenGame;
    public GameObject Logo;
	public GameObject HeaderInfoObj;
	public GameObject HpInfoObj;
	public GameObject LstSkillObj;
    public HandlerSkill HandlerSkill;

    void Start()
    {
        Application.targetFrameRate = 60;

        // CalBonus runs only on launches after the first one.
        if (GameData.IsFirstOpenGame > 0)
        {
            Singleton<GameData>.Instance.CalBonus();
        }

        Common.InitUserName();
        LocalNotification.CancelNotification(1);
        Singleton<AdsContronller>.Instance.ShowAdsTextPopup();

        // The level is stored from zero and shown from one, so a stored 0 is displayed as "1".
        TxtCurrentLevel.text = (GameData.CurrentLevel + 1) + "";
        NumCount = -1;
        isTap = true;
        isTapFast = false;

        timeCreateComment1 = 0;

        // The sprite is picked by level index, so LstSpriteEnemy needs an entry for every level
        // that can be reached.
        Enemy.GetComponent<Image>().sprite = LstSpriteEnemy[GameData.CurrentLevel];

        ChangeNameEnemy(Enemy.GetComponent<Image>().sprite);

        target = GameData.CurrentTarget;

        DeactiveStateMan();

        // This frame-swap loop is never stopped here, so it runs for as long as the behaviour is
        // enabled.
        StartCoroutine(ChangeEnemySprite());

        // On the very first launch (both flags 0) the story popup is shown. TapGameIsfirstOpen
        // then stays true until Update clears it after 1 s, which stops a tap made during loading
        // from skipping the story. On other launches it is cleared at once.
        if (GameData.IsFirstOpenGame == 0 && GameData.IsLap2 == 0)
        {
            InitSceneTheFirstOpenGame();
        }
        else
        {
            TapGameIsfirstOpen = false;
        }

        // A returning player who has not opened lap 2 yet gets the gameplay HUD hidden and sees
        // either the logo or, on lap 2, the tutorial popup. The crowd cheers behind these screens.
        if (GameData.IsFirstOpenGame != 0 && GameData.IsFirstOpenLap2 == 0)
        {
            if (GameData.IsLap2 == 0)
            {
                Logo.SetActive(true);
            }
            else
            {
                Common.StatePopup = PopupStatusType.PopupTutorial;
                Popupmanager.gameObject.SetActive(true);
                Popupmanager.InitPopupTutorial();
            }

            Enemy.SetActive(false);
			Singleton<HeaderInfo>.Instance.EnemyName.gameObject.SetActive(false);
            // 1000 steps at 0.5 s each give RecoverStateMan about 500 s of cheering. SetDataGame
            // ends it sooner by setting countTap to 0.
            countTap = 1000;     
            Common.IsEnemyActive = false;
            StartCoroutine("RecoverStateMan");
            VideoBonusButton.SetActive(false);
            BonusButton.SetActive(false);
			HeaderInfoObj.SetActive(false);
			HpInfoObj.SetActive(false);
			LstSkillObj.SetActive(false);
        }

        // On the first launch the music starts only after the story popup fades, in
        // FinishFadeOutPopupFirstOpenGame.
        if (GameData.IsFirstOpenGame != 0)
        {
            SoundManager.PlayMusic("play");
        }

        Common.CurrentLevelForCoinDrop = GameData.CurrentLevel;
    }

    /// <summary>
    /// Shows the story popup with the player's name placed into the text, hides the HUD and starts
    /// the long crowd-cheer loop.
    /// </summary>
    void InitSceneTheFirstOpenGame()
    {
        TxtPopupFirstOpenGame.gameObject.SetActive(true);
        PopupFirstOpenGame.SetActive(true);
        TxtPopupFirstOpenGame.text = "拙者、" + GameData.UserName + "は\n今日で３０回目の誕生日を迎えた\n彼女いない暦＝年齢の拙者にとって\n今年の誕生日は特別なのだ\nそれは魔法使いになれるから\n聖なるローブを身にまとい\n光のロッドを両手に持ち\nリア獣がはびこる下界へと出た\n魔法を使ってリア獣の絶滅させる為に";
		HeaderInfoObj.SetActive(false);
		HpInfoObj.SetActive(false);
		LstSkillObj.SetActive(false);
        countTap = 1000;
        StartCoroutine("RecoverStateMan");
    }

    /// <summary>
    /// Closes the story only while its text is visible and the 1 s start-up guard has passed. The
    /// popup image fades out over 1 s, matching the 1 s wait in FinishFadeOutPopupFirstOpenGame,
    /// which then disables it and shows the logo.
    /// </summary>
    public void SwitchLogoTaptitans()
    {
        if (TxtPopupFirstOpenGame.gameObject.activeSelf && !TapGameIsfirstOpen)
        {
            SoundManager.PlaySound("enter");
            TxtPopupFirstOpenGame.gameObject.SetActive(false);
            PopupFirstOpenGame.GetComponent<Image>().CrossFadeAlpha(0, 1, true);
			Singleton<HeaderInfo>.Instance.EnemyName.gameObject.SetActive(false);
            StartCoroutine(FinishFadeOutPopupFirstOpenGame());
        }
    }

    IEnumerator FinishFadeOutPopupFirstOpenGame()
    {
        yield return new WaitForSeconds(1f);
        PopupFirstOpenGame.SetActive(false);
        Logo.SetActive(true);
        SoundManager.PlayMusic("play");
    }

    /// <summary>
    /// Called each frame once tutorial 3 has been seen. It adds frame time to the saved counter
    /// only while the logo and the video button are hidden and IsFinishPlayingMovie is set. When
    /// the counter reaches 300 s (five minutes), it zeroes the counter, saves the counters and
    /// shows the button.
    /// </summary>
    void CalculatorVideoBonus()
    {
        if (!Logo.activeSelf)
        {
            if (!VideoBonusButton.activeSelf && Common.IsFinishPlayingMovie)
            {
                GameData.TimeSecondVideoBonus += Time.deltaTime;
                if (GameData.TimeSecondVideoBonus >= 300)
                {
                    GameData.TimeSecondVideoBonus = 0;
                    GameData.IsFirstTimesUseVideoBonus = 0;
					GameData.SetIsFirstTimeUseVideoBonus();
                    GameData.SetTimeVideoBonus();
					GameData.SetTimeSecondVideoBonus();
                    VideoBonusButton.SetActive(true);
                }
            }
        }
    }


    /// <summary>
    /// Ignored until the coin-drop animation has finished. StatePopup is assigned before the popup
    /// manager object is activated.
    /// </summary>
    public void OpenPopupBonus()
    {
        if (Common.IsFinishAnimationCoinDrop)
        {
            SoundManager.PlaySound("enter");

            BonusButton.SetActive(false);

            Common.StatePopup = PopupStatusType.PopupBonusCoin;
            Popupmanager.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same gate as OpenPopupBonus. It also records that the video button was used, through
    /// SetCountAppearButtonVideoBonus.
    /// </summary>
    public void OpenPopupVideoBonus()
    {
        if (Common.IsFinishAnimationCoinDrop)
        {
            SoundManager.PlaySound("enter");

            VideoBonusButton.SetActive(false);

            GameData.SetCountAppearButtonVideoBonus();

            Common.StatePopup = PopupStatusType.PopupVideoBonusCoin;
            Popupmanager.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Fires ten taps 0.1 s apart, about 1 s in total. Each one still goes through every gate in
    /// TapGame, including the 0.1 s cooldown.
    /// </summary>
    IEnumerator HandlerAutoTap()
    {
        var count = 0;
        while(count < 10)
        {
            count++;
            yield return new WaitForSeconds(0.1f);
            TapGame();
        }
    }

    /// <summary>
    /// Called every frame from Update. When auto-tap x10 is enabled (IsAutoTapx10 == 1) and the
    /// pointer has been held longer than durationThreshold (0.5 s by default) since
    /// TapGameDirection, it starts HandlerAutoTap.
    /// </summary>
    public void CheckTouchHold()
    {
        if (isPointerDown && !longPressTriggered)
        {
            if(GameData.IsAutoTapx10 == 1)
            {
            if (Time.time - timePressStarted > durationThreshold)
            {
                StartCoroutine(HandlerAutoTap());
            }
            }
        }
    }

    /// <summary>
    /// Releasing the pointer ends the hold, so CheckTouchHold stops starting auto-tap runs.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        isPointerDown = false;
    }

    /// <summary>
    /// Moving the pointer off the object ends the hold in the same way as releasing it.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        isPointerDown = false;
    }

    void Update()
    {
        CheckTouchHold();
        if (TapGameIsfirstOpen)
        {
            TimeFlagFirstOpen += Time.deltaTime;
            if (TimeFlagFirstOpen >= 1f)
            {
                TapGameIsfirstOpen = false;
            }
        }

        if (GameData.IsFirstAppearTutorial3 != 0)
        {
            CalculatorVideoBonus();
        }

        // Cooldown example: after a tap at time t, isTap stays false until the first frame where
        // timeTap has reached 0.1 s. Taps made before then are rejected by TapGame.
        if (!isTap)
        {
            timeTap += Time.deltaTime;

            if (timeTap >= 0.1f)
            {
                timeTap = 0;
                isTap = true;
            }
        }
        // Comments appear only after the first tutorial, with a user name set, comments turned on
        // and the logo hidden.
        if (GameData.IsFirstAppearTutorial != 0)
        {
            if (GameData.UserName.Length > 0)
            {
                if (GameData.IsCommentOn == 1)
                {                    
                    if (!Logo.activeSelf)
                    {
                        CreateComment();
                    }
                }
            }
        }
        // Grows every frame. TapGame reads it to tell fast tapping from normal tapping and then
        // zeroes it.
        timeTapFast += Time.deltaTime;

    }

    IEnumerator ChangeEnemySprite()
    {
        while (true)
        {
            HanlderAnimationEnemy();

            yield return new WaitForSeconds(0.2f);
        }
    }

    /// <summary>
    /// Swaps the enemy image between its base sprite and its "b" variant, using the shared
    /// Common.IsEnemyB flag to choose the direction. For base "e_3" and variant "e_3b": in B mode,
    /// "e_3b" split at 'b' gives "e_3", which equals the current name, so the variant is shown and
    /// the flag is cleared. On the next call "e_3b" gives "e_3", which matches the base, so the
    /// base is shown again and the flag is set. If nothing matches, the sprite and flag stay as
    /// they are.
    /// </summary>
    public void HanlderAnimationEnemy()
    {
        string strName = Enemy.GetComponent<Image>().sprite.name;

        string strNameB = null;

        string strNameA = null;

        strNameA = strName.Split('b')[0];

        if (Common.IsEnemyB)
        {
            for (int i = 0; i < LstEnemyB.Length; i++)
            {
                strNameB = LstEnemyB[i].name.Split('b')[0];

                if (strName.Equals(strNameB))
                {
                    Enemy.GetComponent<Image>().sprite = LstEnemyB[i];
                    Common.IsEnemyB = false;
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < LstSpriteEnemy.Length; i++)
            {
                if (strNameA.Equals(LstSpriteEnemy[i].name))
                {
                    Enemy.GetComponent<Image>().sprite = LstSpriteEnemy[i];
                    Common.IsEnemyB = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Called every frame, with one timer for both paths. After more than 3 s, if the enemy is
    /// marked destroyed and this is not a boss level, it refreshes the chosen comments and spawns
    /// from all three pools. Otherwise it spawns from pool 1 alone every 10 s. Example: level index
    /// 4 gives 5 % 5 == 0, a boss level, so the three-pool path is skipped.
    /// </summary>
    void CreateComment()
    {
        timeCreateComment1 += Time.deltaTime;

        if (timeCreateComment1 > 3f && Common.IsEnemyDestroy && (GameData.CurrentLevel + 1) % 5 != 0)
        {
            timeCreateComment1 = 0;

            RandomLstCommentEnemyDestroy();
            CommentPool1.Spawn(ObjCoinDrop.transform);
            CommentPool2.Spawn(ObjCoinDrop.transform);
            CommentPool3.Spawn(ObjCoinDrop.transform);
        }
        else if (timeCreateComment1 >= 10)
        {
            timeCreateComment1 = 0;
            CommentPool1.Spawn(ObjCoinDrop.transform);
        }
    }

    /// <summary>
    /// Fills the list with 0..NumUnlockEnemyComment, then removes random entries until at most four
    /// remain, in ascending order. Example: with 6 unlocked there are 7 entries (0 to 6) and three
    /// are removed. With 3 or fewer unlocked, every entry is kept.
    /// </summary>
    void RandomLstCommentEnemyDestroy()
    {
        Common.LstCommentEnemyDestroy.Clear();

        int randomIndex = 0;
        for (int i = 0; i < Common.NumUnlockEnemyComment + 1; i++)
        {
            Common.LstCommentEnemyDestroy.Add(i);
        }

        while (Common.LstCommentEnemyDestroy.Count > 4)
        {
            randomIndex = Rng.Range(0, Common.LstCommentEnemyDestroy.Count);
            Common.LstCommentEnemyDestroy.RemoveAt(randomIndex);
        }
    }

    /// <summary>
    /// Clears the running skills first, then turns on the effect object named by the string.
    /// DeactiveSkill does not turn off the bomb or umbrella objects. Unknown strings only clear.
    /// </summary>
    public void OpenSkillFire(string skill)
    {
        DeactiveSkill();

        switch (skill)
        {
            case "Fire":
                HandlerSkillFire();
                break;
            case "Umbrenall":
                HandlerSkillUmbrenall();
                break;
            case "Wind":
                HandlerSkillWind();

                break;

            case "Earthquake":
                HandlerSkillEarthquake();
                break;
            case "Flash":
                HandlerSkilFlash();
                break;
            case "Bomb":
                HandlerSkillBomb();
                break;
            default:
                break;
        }
    }

    public void HandlerSkillFire()
    {
        Skillfire.SetActive(true);
    }

    public void HandlerSkillUmbrenall()
    {
        SkillUmbrenall.SetActive(true);
    }

    public void HandlerSkillWind()
    {
        SkillWind.SetActive(true);
    }

    public void HandlerSkilFlash()
    {
        SkillFlash.SetActive(true);
    }

    public void HandlerSkillBomb()
    {
        SkillBomb.SetActive(true);
    }

    public void HandlerSkillEarthquake()
    {
        for (int i = 0; i < lstSkillEarthquake.Length; i++)
        {
            lstSkillEarthquake[i].GetComponent<Animator>().enabled = true;
        }

        // The earthquake animators are stopped again after 3 s. A repeat within that window stops
        // the first timer, so the new shake lasts its full 3 s.
        StopCoroutine("IEDisableAnimationWithTime");
        StartCoroutine("IEDisableAnimationWithTime");
    }

    public IEnumerator IEDisableAnimationWithTime()
    {
        yield return new WaitForSeconds(3f);
        for (int i = 0; i < lstSkillEarthquake.Length; i++)
        {
            lstSkillEarthquake[i].GetComponent<Animator>().enabled = false;
        }
    }

    /// <summary>
    /// Turns off the fire, wind and flash objects and stops every earthquake animator.
    /// </summary>
    public void DeactiveSkill()
    {
        Skillfire.SetActive(false);
        SkillWind.SetActive(false);
        SkillFlash.SetActive(false);

        for (int i = 0; i < lstSkillEarthquake.Length; i++)
        {
            lstSkillEarthquake[i].GetComponent<Animator>().enabled = false;
        }
    }

    public void HandlerAnimationCheerleader()
    {

    }

    /// <summary>
    /// Plays one cheer step every 0.5 s while steps are left and tapping is not fast. A fast tap
    /// sets isTapFast, which ends this loop at its next check. The crowd sprites are then reset.
    /// </summary>
    public IEnumerator RecoverStateMan()
    {
        while (countTap > 0 && !isTapFast)
        {
            ActiveStateMan();
            yield return new WaitForSeconds(0.5f);
        }

        DefaultStateMan();
        // canStartCheer lets TapGame start only one cheer coroutine at a time; it is set back here
        // once the taps are used up.
        canStartCheer = true;
    }

    /// <summary>
    /// Stops every crowd animator, leaving the crowd still.
    /// </summary>
    public void DeactiveStateMan()
    {
        for (int i = 0; i < lstAnimatorMan.Length; i++)
        {
            lstAnimatorMan[i].enabled = false;
        }
    }

    /// <summary>
    /// The fast version. It swaps sprites every 0.15 s and keeps going until countTap is used up,
    /// whatever isTapFast says.
    /// </summary>
    public IEnumerator RecoverStateManFast()
    {
        while (countTap > 0)
        {
            HandlerAnimationManFastTap();
            yield return new WaitForSeconds(0.15f);
        }

        DefaultStateMan();
        canStartCheer = true;
    }

    /// <summary>
    /// The crowd is split into groups of 15 images, and group g (0 to 6) gets the idle sprite
    /// lstSpriteMan[8 + g]. Example: image 20 is in group 1 and gets sprite 9. The effect images
    /// are made fully transparent. Images at index 105 or above are not changed.
    /// </summary>
    public void DefaultStateMan()
    {
        for (int i = 0; i < lstImageMan.Length; i++)
        {
            lstEffectOfMan[i].color = new Color(1, 1, 1, 0);

            if (i < 15)
            {
                lstImageMan[i].sprite = lstSpriteMan[8];
            }
            else if (i < 30)
            {
                lstImageMan[i].sprite = lstSpriteMan[9];
            }
            else if (i < 45)
            {
                lstImageMan[i].sprite = lstSpriteMan[10];
            }
            else if (i < 60)
            {
                lstImageMan[i].sprite = lstSpriteMan[11];
            }
            else if (i < 75)
            {
                lstImageMan[i].sprite = lstSpriteMan[12];
            }
            else if (i < 90)
            {
                lstImageMan[i].sprite = lstSpriteMan[13];
            }
            else if (i < 105)
            {
                lstImageMan[i].sprite = lstSpriteMan[14];
            }
        }
    }

    /// <summary>
    /// Uses up one step. Animators are turned off and the crowd is driven by sprites: group g gets
    /// lstSpriteMan[g] and its effect is shown at full alpha. The loop runs over lstEffectOfMan, so
    /// lstAnimatorMan and lstImageMan need at least that many entries. Each call flips every image
    /// 180° about Y or turns it back, alternating through Common.IsStatusMan.
    /// </summary>
    public void HandlerAnimationManFastTap()
    {
        if (countTap > 0)
        {
            countTap--;
        }

        for (int i = 0; i < lstEffectOfMan.Length; i++)
        {
            lstAnimatorMan[i].enabled = false;
            lstEffectOfMan[i].enabled = true;
            lstEffectOfMan[i].color = new Color(1, 1, 1, 1);

            if (i < 15)
            {
                lstImageMan[i].sprite = lstSpriteMan[0];
            }
            else if (i < 30)
            {
                lstImageMan[i].sprite = lstSpriteMan[1];
            }
            else if (i < 45)
            {
                lstImageMan[i].sprite = lstSpriteMan[2];
            }
            else if (i < 60)
            {
                lstImageMan[i].sprite = lstSpriteMan[3];
            }
            else if (i < 75)
            {
                lstImageMan[i].sprite = lstSpriteMan[4];
            }
            else if (i < 90)
            {
                lstImageMan[i].sprite = lstSpriteMan[5];
            }
            else if (i < 105)
            {
                lstImageMan[i].sprite = lstSpriteMan[6];
            }

            if (!Common.IsStatusMan)
            {
                lstImageMan[i].gameObject.transform.eulerAngles = new Vector3(0, 180, 0);
            }
            else
            {
                lstImageMan[i].gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
            }
        }

        Common.IsStatusMan = !Common.IsStatusMan;
    }


    public void ActiveStateManFast()
    {
    }

    /// <summary>
    /// Uses up one step. It enables each animator and restarts its group's clip from time 0,
    /// switching between the left and "Right" clips on alternate calls. Example: animator 50 is in
    /// group 3 and plays "CheerleaderBgAnimation4" or "CheerleaderBgAnimation4Right".
    /// </summary>
    public void ActiveStateMan()
    {
        if (countTap > 0)
        {
            countTap--;
        }

        for (int i = 0; i < lstAnimatorMan.Length; i++)
        {
            lstAnimatorMan[i].enabled = true;

            if (Common.IsStatusMan)
            {
                if (i < 15)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation", -1, 0f);
                }
                else if (i < 30)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation2", -1, 0f);
                }
                else if (i < 45)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation3", -1, 0f);
                }
                else if (i < 60)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation4", -1, 0f);
                }
                else if (i < 75)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation5", -1, 0f);
                }
                else if (i < 90)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation6", -1, 0f);
                }
                else if (i < 105)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation7", -1, 0f);
                }
            }
            else
            {
                if (i < 15)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimationRight", -1, 0f);
                }
                else if (i < 30)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation2Right", -1, 0f);
                }
                else if (i < 45)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation3Right", -1, 0f);
                }
                else if (i < 60)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation4Right", -1, 0f);
                }
                else if (i < 75)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation5Right", -1, 0f);
                }
                else if (i < 90)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation6Right", -1, 0f);
                }
                else if (i < 105)
                {
                    lstAnimatorMan[i].Play("CheerleaderBgAnimation7Right", -1, 0f);
                }
            }
        }

        Common.IsStatusMan = !Common.IsStatusMan;
    }

    /// <summary>
    /// Hold-tracking state for auto-tap. TapGameDirection sets it, the pointer handlers clear it
    /// and CheckTouchHold reads it.
    /// </summary>
    private bool isPointerDown = false;
    private bool longPressTriggered = false;
    private float timePressStarted;
    public float durationThreshold = 0.5f;
    /// <summary>
    /// Start-up guard for the story popup. Update clears it 1 s after the scene starts, or Start
    /// clears it at once when the story is not shown.
    /// </summary>
    private bool TapGameIsfirstOpen = true;

    private float TimeFlagFirstOpen = 0f;

    /// <summary>
    /// Pointer-down entry point. It records the press time for hold detection, then handles the
    /// press as an ordinary tap.
    /// </summary>
    public void TapGameDirection()
    {
        longPressTriggered = false;
        isPointerDown = true;
        timePressStarted = Time.time;
        TapGame();
    }

    /// <summary>
    /// A tap is dropped during the cooldown, while a popup or tutorial is open, while the enemy is
    /// hidden, or while the logo or story popup is shown. A tap on the logo starts play through
    /// SetDataGame instead of doing damage.
    /// </summary>
    public void TapGame()
    {
        if (!isTap || Common.IsOpenPopup || !Enemy.activeSelf || Logo.activeSelf || Common.IsShowTutorial || PopupFirstOpenGame.activeSelf)
        {
            if (Logo.activeSelf)
            {
                SetDataGame();
            }

			return;
		}

        countTap++;

        // Total taps. They are saved on pause and quit and sent to the tap leaderboard after each
        // kill.
        GameData.CoinTapData++;

        isTap = false;

        isTapFast = false;

        timeTap = 0;

        // The fire sound takes priority over the wind sound, and tap1 plays when neither effect is
        // active.
        if (Common.IsFiring)
        {
            SoundManager.PlaySound("tap5");
        }
        else if (Common.IsWinding)
        {
            SoundManager.PlaySound("tap4");
        }
        else
        {
			SoundManager.PlaySound("tap1");
        }

        // Example: if the last accepted tap was 0.3 s ago, the tap counts as fast and
        // RecoverStateManFast is used. After 0.6 s, RecoverStateMan is used.
        if (timeTapFast > 0.5f)
        {
            isTapFast = false;
        }
        else
        {
            isTapFast = true;
        }

        // A new cheer coroutine starts only when none is running (canStartCheer). The named Start
        // and Stop calls are needed because StopCoroutine by name only works for coroutines
        // started by name.
        if (countTap > 0 && canStartCheer)
        {
            canStartCheer = false;
            if (isTapFast)
            {
                StopCoroutine("RecoverStateManFast");

                StartCoroutine("RecoverStateManFast");
            }
            else
            {
                StopCoroutine("RecoverStateMan");

                StartCoroutine("RecoverStateMan");
            }
        }
        timeTapFast = 0;

        // Each accepted tap spawns a damage popup, passes the hit to HpBarController and squashes
        // the enemy.
        DamageTapPrefab.Spawn(gameObject.transform);

        HpBarController.HandlerHp();

        HandlerAnimationEnemy();
    }

    /// <summary>
    /// Leaves the logo screen and starts play. It shows the banner ad, the enemy and the HUD, and
    /// sets the enemy flags to alive. The bonus button appears only when bonus coins are waiting.
    /// On the first launch the popup manager is opened and the "new" music plays. Otherwise the
    /// "play" music plays.
    /// </summary>
    public void SetDataGame()
    {
        SoundManager.PlaySound("enter");

        Logo.SetActive(false);

        Singleton<AdsContronller>.Instance.ShowAdsBanner();

        // Zeroing countTap ends the intro cheering loop at its next check.
        countTap = 0;
        Enemy.SetActive(true);
        Common.IsEnemyDestroy = false;
        Common.IsEnemyActive = true;
		HeaderInfoObj.SetActive(true);
		HpInfoObj.SetActive(true);
		LstSkillObj.SetActive(true);
        HandlerAnimationFooter.SetLstFooterActive();
        HandlerAnimationFooter.HandlerSetActiveHandler();
        HandlerAnimationFooter.CheckOpenPopup();
		Singleton<HeaderInfo>.Instance.EnemyName.gameObject.SetActive(true);

        if (GameData.CoinBonus > 0)
        {
            BonusButton.SetActive(true);
        }
        if (GameData.IsFirstOpenGame == 0)
        {
            Popupmanager.gameObject.SetActive(true);
        }

        if (GameData.IsFirstOpenGame == 0 && GameData.IsLap2 == 0)
        {
            SoundManager.PlayMusic("new");
        }
        else
        {
            SoundManager.PlayMusic("play");
        }
    }

    /// <summary>
    /// Hides the enemy at once and has AppearEnemy bring it back after 0.6 s. Meanwhile the smoke,
    /// the two enemy effect objects and the coin drop play, at heights from the Common footer
    /// values. The HP bar shows 0 until the enemy comes back.
    /// </summary>
    public void HandlerSmoke()
    {
        Common.IsFinisFlyAnimation = false;

        HpBarController.TxtCurrentHp.text = "0";
        HpBarController.Hp.fillAmount = 0f;

        Enemy.SetActive(false);

        StartCoroutine(AppearEnemy());

        SmokeLeft.gameObject.SetActive(false);
        SmokeRight.gameObject.SetActive(false);

        Enemyf.gameObject.SetActive(false);
        Enemym.gameObject.SetActive(false);

        // The smoke objects are moved while they are inactive and switched on again afterwards,
        // and the enemy effect group is moved to the footer-based height.
        SmokeLeft.gameObject.transform.position = new Vector3(SmokeLeft.gameObject.transform.position.x, Common.PosYSmokeAfterMoveFooter, 0);
        SmokeRight.gameObject.transform.position = new Vector3(SmokeRight.gameObject.transform.position.x, Common.PosYSmokeAfterMoveFooter, 0);

        GroupEnemyEffect.transform.position = new Vector3(0, Common.PosYEnemyEffectAfterMoveFooter, 0);

        SmokeLeft.gameObject.SetActive(true);
        SmokeRight.gameObject.SetActive(true);

        Enemyf.gameObject.SetActive(true);
        Enemym.gameObject.SetActive(true);

        Common.StateReceiverCoin = ReceiverCoinStatusType.DestroyEnemy;

        // The coin amount is taken from the current level's data before the pool spawns the drop.
        Common.CoinDrop = Common.lstEnemyData[GameData.CurrentLevel].CoinDrop;

        CoinDropPool.Spawn(ObjCoinDrop.transform);
        // This runs before TotalHp is read, so if the kill ends the level, TotalHp comes from the
        // next level's data.
        HandlerFinishAnimationSmoke();

        HpBarController.TotalHp = Common.lstEnemyData[GameData.CurrentLevel].Hp;
    }

    /// <summary>
    /// After the 0.6 s gap, shows the enemy again with full HP, taken from the current level, which
    /// may be the new one. It also unlocks the coin-drop gate used by the bonus buttons and updates
    /// the header target.
    /// </summary>
    IEnumerator AppearEnemy()
    {
        yield return new WaitForSeconds(0.6f);

        Enemy.SetActive(true);

        Common.IsFinisFlyAnimation = true;

        Common.IsFinishAnimationCoinDrop = true;

        HpBarController.TxtCurrentHp.text = Common.HandlerNumberString(Common.lstEnemyData[GameData.CurrentLevel].Hp);
        HpBarController.Hp.fillAmount = 1;

		Singleton<HeaderInfo>.Instance.TxtCurrentTarget.text = target + "";

        HpBarController.CurrentHp = Common.lstEnemyData[GameData.CurrentLevel].Hp;
        Common.IsEnemyDestroy = false;
    }

    /// <summary>
    /// Counts the kill. Example with Target 10: target goes from 10 to 11, which is greater than
    /// 10, so the level goes up, target restarts at 1, the stage fade runs and an interstitial ad
    /// is shown 2 s later. Setting IsOpenPopup also blocks taps. Otherwise taps are allowed again
    /// and boss music plays on every fifth level (indexes 4, 9, …). Both leaderboard scores are
    /// sent after every kill.
    /// </summary>
    public void HandlerFinishAnimationSmoke()
    {
        target = target + 1;
        SoundManager.PlaySound("die_a");
        SoundManager.PlaySound("die_b");
        SoundManager.PlaySound("down");

        if (target > Common.lstEnemyData[GameData.CurrentLevel].Target)
        {
            GameData.CurrentLevel = GameData.CurrentLevel + 1;
            GameData.SetCurrentLevel();

            // UI and sprite updates are skipped once the level index reaches 60.
            if (GameData.CurrentLevel < 60)
            {
                TxtCurrentLevel.text = (GameData.CurrentLevel + 1) + "";
                target = 1;

                Singleton<HeaderInfo>.Instance.TxtTarget.text = Common.lstEnemyData[GameData.CurrentLevel].Target +"";
                
                Enemy.GetComponent<Image>().sprite = LstSpriteEnemy[GameData.CurrentLevel];

                Common.CalculatorNumUnlockComment();

            }

            HandlerEffectFadeOutSwitchStage();

            Common.IsOpenPopup = true;

            SoundManager.PlayMusic("new");

            StartCoroutine(DelayShowAdsInterstitial());
            
            Debug.LogError("Call ShowAdsInterstitial");
        }
        else
        {
            Common.IsOpenPopup = false;
            if ((GameData.CurrentLevel + 1) % 5 == 0)
            {
                SoundManager.PlayMusic("boss");
            }
            else
            {
                SoundManager.PlayMusic("play");
            }
        }

        if (GameData.CurrentLevel < 60)
        {
            HpBarController.target = 1;
        }

        Singleton<GooglePlayServiceManager>.Instance.SubmitScoreData(GameData.TotalCoin, Common.LEADERBOARD_COIN);
        Singleton<GooglePlayServiceManager>.Instance.SubmitScoreData(GameData.CoinTapData, Common.LEADERBOARD_TAP);
    }

    /// <summary>
    /// Shows the interstitial ad 2 s after a level-up.
    /// </summary>
    IEnumerator DelayShowAdsInterstitial()
    {
        yield return new WaitForSeconds(2f);

        Singleton<AdsContronller>.Instance.ShowAdsInterstitial();
    }

    /// <summary>
    /// Fades the stage-change overlay toward transparent over 2 s. The coroutine hides it at 1.5 s
    /// and then opens the next-stage popup.
    /// </summary>
    public void HandlerEffectFadeOutSwitchStage()
    {
        BgSwitchStage.gameObject.SetActive(true);
        BgSwitchStage.CrossFadeAlpha(0, 2, false);

        StartCoroutine(HandlerEffectFadeOutFinishSwitchStage());
    }

    /// <summary>
    /// Once the overlay is hidden, resets the HP bar display for the new level while one is left,
    /// then opens the next-stage popup.
    /// </summary>
    public IEnumerator HandlerEffectFadeOutFinishSwitchStage()
    {
        yield return new WaitForSeconds(1.5f);
        BgSwitchStage.gameObject.SetActive(false);

        if (GameData.CurrentLevel < 60)
        {
            HpBarController.TxtCurrentHp.text = Common.HandlerNumberString(Common.lstEnemyData[GameData.CurrentLevel].Hp);
            HpBarController.Hp.fillAmount = 1;
        }

        if (Common.IsShowTutorial || Common.IsOpenPopup)
        {
            yield return null;
        }

        Common.StatePopup = PopupStatusType.PopupNextStage;
        Popupmanager.gameObject.SetActive(true);
    }

    public void OpenPopupShare()
    {

    }

    /// <summary>
    /// Updates the header enemy name to match the sprite the enemy is showing now.
    /// </summary>
    public void SetDataWhenFinishMessage()
    {
        ChangeNameEnemy(Enemy.GetComponent<Image>().sprite);
    }

    /// <summary>
    /// Reads the number between the first and second underscore of the sprite name, for example 12
    /// from "x_12_y". A name without an underscore, or with a non-number in that place, throws.
    /// </summary>
    public int HandlerStringName(Sprite sprite)
    {
        return int.Parse(sprite.name.Split('_')[1]);
    }


    /// <summary>
    /// Pairs the enemy sprite with the name sprite that has the same number. There is no break, so
    /// the last match wins, and with no match the header name is left as it was.
    /// </summary>
    public void ChangeNameEnemy(Sprite spriteEnemy)
    {
        for (int i = 0; i < lstNameEnemy.Length; i++)
        {
            if (HandlerStringName(spriteEnemy) == HandlerStringName(lstNameEnemy[i]))
            {
                Singleton<HeaderInfo>.Instance.EnemyName.sprite = lstNameEnemy[i];
            }
        }
    }

    /// <summary>
    /// Squashes the enemy to 1.2 × 0.9 over 0.05 s, then iTween calls FinishScale on this object to
    /// scale it back. This is separate from HanlderAnimationEnemy, which swaps the frames.
    /// </summary>
    public void HandlerAnimationEnemy()
    {
        Hashtable hash = new Hashtable();
        hash.Add("scale", new Vector3(1.2f, 0.9f, 1));
        hash.Add("time", 0.05f);
        hash.Add("oncomplete", "FinishScale");
        hash.Add("onCompleteTarget", gameObject);
        iTween.ScaleTo(Enemy, hash);
    }

    /// <summary>
    /// Returns the enemy to its normal scale over 0.05 s, completing the squash on each hit.
    /// </summary>
    public void FinishScale()
    {
        Hashtable hash = new Hashtable();
        hash.Add("scale", new Vector3(1, 1, 1));
        hash.Add("time", 0.05f);
        iTween.ScaleTo(Enemy, hash);
    }

    /// <summary>
    /// Marks the coin drop as finished, sends the clear-time score and loads the EndGame scene.
    /// </summary>
    public void EndGameForDebug()
    {
        Common.IsFinishAnimationCoinDrop = true;

        Singleton<GooglePlayServiceManager>.Instance.SubmitScoreData(GameData.TotalClearTime, Common.LEADERBOARD_CLEAR_TIME);

        SceneManager.LoadScene("EndGame");
    }

    /// <summary>
    /// Saves the local clock's date and time, field by field, into GameData, which SetOldTime then
    /// persists.
    /// </summary>
    public void SaveTimeData()
    {
        DateTime now = System.DateTime.Now;
        GameData.OldYear = now.Year;
        GameData.OldMonth = now.Month;
        GameData.OldDay = now.Day;
        GameData.OldHour = now.Hour;
        GameData.OldMinute = now.Minute;
        GameData.OldSecond = now.Second;

        GameData.SetOldTime();
    }


    public void CheckOpenSkill()
    {
        StartCoroutine(IECheckOpenSkill());
    }

    /// <summary>
    /// Allows skills 0.5 s after CheckOpenSkill is called.
    /// </summary>
    IEnumerator IECheckOpenSkill()
    {
        yield return new WaitForSeconds(0.5f);
        Common.IsOpenSkill = true;
    }

    /// <summary>
    /// Persists the current target, the saved time, the video-bonus timers, the tap count and the
    /// coin data.
    /// </summary>
    void OnApplicationQuit()
    {
        SaveTimeData();
        GameData.CurrentTarget = target;
        GameData.SetCurrentTarget();
        GameData.SetTimeVideoBonus();
        GameData.SetTimeSecondVideoBonus();
        GameData.SetCoinTapData();
        GameData.SetRuleDataCoin();
    }

    /// <summary>
    /// On resume it marks movie playback as finished, checks whether the reward movie is ready and
    /// reloads the video-bonus timing. On pause it saves the same data as OnApplicationQuit.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {

        if (pauseStatus == false)
        {
            Common.IsFinishPlayingMovie = true;
            adfurikunMovie.isPreparedMovieReward();
            Singleton<GameData>.Instance.GetTimeVideoBonus();
            Singleton<GameData>.Instance.CalTimeSecondVideoBonus();
            Debug.LogError("pauseStatus = false");
        }
        else
        {
            Debug.LogError("pauseStatus = true");
            SaveTimeData();

            GameData.CurrentTarget = target;
            GameData.SetCurrentTarget();

            GameData.SetTimeVideoBonus();
            GameData.SetTimeSecondVideoBonus();


            GameData.SetCoinTapData();
            GameData.SetRuleDataCoin();
        }
    }
}
