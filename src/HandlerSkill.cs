/*
 * Drives six timed skills, each an index into the per-skill arrays, through one cycle. An
 * OpenSkill method checks that the skill is unlocked, off cooldown and that special attacks are
 * allowed. It then boosts damage, saving the old value. DisableAnimationWithTime runs the effect
 * for its duration while a fill image shows progress. When the duration ends, HandlerWaitTimes
 * ends the effect, RecoveryState restores the boosted values and CalculatorWaitTime starts the
 * cooldown. CalTime counts that cooldown down in GameData.lstTimeLimit and shows it as minutes and
 * seconds. Cooldowns are saved on pause and quit, and reduced by the time away on start and
 * resume.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HandlerSkill : MonoBehaviour
{
    public HpBarControler hpBarController;
    public DamageTapPoolObject DamageTapPrefab;
    public Animator[] lstAnimator;
    public GameObject[] lstSkill;
    public UnityEngine.UI.Image[] lstBgWaitTime;
    public UnityEngine.UI.Text[] lstTxtWaitTime;
    /// <summary>
    /// Last formatted cooldown text, written by CalTime as minutes;seconds, for example "02;05".
    /// </summary>
    public string StrTime;
    private string minutes;
    private string seconds;

    public float[] lstTime;
    /// <summary>
    /// True while skill i is running or cooling down; every OpenSkill method returns early while it
    /// is set.
    /// </summary>
    public bool[] lstIsTimeWait;

    public Animator[] lstSkillEarthQuake;

    public RectTransform[] lstDamageSkillWind;

    public UnityEngine.UI.Text[] lstDamageSkillWindTxt;

    public GameObject AnimationRain;
    /// <summary>
    /// These flags keep the wind and earthquake HP loops going; HandlerWaitTimes clears them to end
    /// those loops.
    /// </summary>
    bool isHanlderHpWithSkillWind = true;
    bool isHanlderHpWithSkillEarthQuake = true;

    

    /// <summary>
    /// Interval between earthquake hits, set to 0.1 s at launch.
    /// </summary>
    float timeTapEarthQuake;
    float timeTapWind;

    public GameObject Hand;
    public GameObject PosTouch;

    List<int> LstIdSkill;
    /// <summary>
    /// Index of the skill launched most recently; pause and quit read its fill to decide whether
    /// its cooldown restarts in full.
    /// </summary>
    int idSp;
    /// <summary>
    /// Holds each skill's duration coroutine so HanderWaitTimesForSwitchStage can stop it.
    /// </summary>
    Coroutine[] lstCoroutineTime = new Coroutine[6];

    public GameObject Popupmanager;

    private void Start()
    {
        Debug.LogError("HandlerSkill Start");
        // Halves the shared static wait table in place for lap 2, once: a later Start finds it no
        // longer at the full fire time and leaves it.
        if (GameData.IsLap2 == 1 && Common.LST_TIME_WAIT[Common.TIME_LIMIT_FIRE_ELEMENT] == Common.TIME_LIMIT_FIRE)
        {
            for(int i = 0; i < Common.LST_TIME_WAIT.Length; i++)
            {
                Common.LST_TIME_WAIT[i] = Common.LST_TIME_WAIT[i] / 2f;
            }
        }
        // The arrays are created before SetSkillOpenGame and CalTimeLimit run, since CalTimeLimit
        // writes lstIsTimeWait.
        lstTime = new float[6];
        lstIsTimeWait = new bool[6];
        LstIdSkill = new List<int>();
        SetSkillOpenGame();
        CalTimeLimit();
    }

    public void SetSkillOpenGame()
    {
        for (int i = 0; i < GameData.lstLevelSkill.Length; i++)
        {
            // A level of zero or less means the skill is locked, so its wait overlay stays on to
            // show it as unavailable.
            if (GameData.lstLevelSkill[i] <= 0)
            {
                lstBgWaitTime[i].gameObject.SetActive(true);
            }
        }
    }

    

    /// <summary>
    /// Subtracts the time away from each unlocked skill's saved cooldown. A saved 120 with
    /// DistanceDate 50 leaves 70, and the countdown restarts. A saved 40, or exactly 50, leaves
    /// nothing, so the skill is ready and its record is set to 0.
    /// </summary>
    public void CalTimeLimit()
    {
        for(int i = 0; i < GameData.lstTimeLimit.Length; i ++)
        {
            if(GameData.lstLevelSkill[i] > 0)
            {
                if (GameData.lstTimeLimit[i] > GameData.DistanceDate)
                {
                    GameData.lstTimeLimit[i] = (float)(GameData.lstTimeLimit[i] - GameData.DistanceDate);
                    lstIsTimeWait[i] = true;
                    lstBgWaitTime[i].gameObject.SetActive(true);
                    lstTxtWaitTime[i].gameObject.SetActive(true);
                    StartCoroutine(CalTime(i));
                }else if(GameData.lstLevelSkill[i] > 0)
                {
                    lstIsTimeWait[i] = false;
                    lstBgWaitTime[i].gameObject.SetActive(false);
                    GameData.lstTimeLimit[i] = 0;
                }
            }
        }
    }

    /// <summary>
    /// While one skill runs, every other skill not on cooldown gets its overlay shown, marking it
    /// as blocked.
    /// </summary>
    void DisableObjectWhenOpenSkill(int id)
    {
        for(int i = 0; i < GameData.lstTimeLimit.Length; i++)
        {
            if(i != id)
            {
                if(GameData.lstTimeLimit[i] <= 0)
                {
                    lstBgWaitTime[i].gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Undoes that after the skill ends, but only for unlocked skills that are not on cooldown, so
    /// locked skills and skills still counting down keep their overlay.
    /// </summary>
    void EnableObjectWhenOpenSkill(int id)
    {
        for (int i = 0; i < GameData.lstTimeLimit.Length; i++)
        {
            if (i != id)
            {
                if (GameData.lstTimeLimit[i] <= 0 && GameData.lstLevelSkill[i] > 0)
                {
                    lstBgWaitTime[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Stops this object's own Animator and runs the earthquake animators for 3 s.
    /// </summary>
    public void DisableAnimationEarthquake() {
        gameObject.GetComponent<Animator>().enabled = false;
        EnableEarthquake();
    }

    /// <summary>
    /// Common entry for every launched skill. It records the skill as idSp, starts its fill image
    /// and marks it waiting so it cannot relaunch. It then blocks the other skills and starts the
    /// duration timer, keeping its handle for stage switches.
    /// </summary>
    public void DisableAnimationWithTime(int id, float time) {
        idSp = id;
        lstBgWaitTime[id].gameObject.SetActive(true);
        StartCoroutine(CalTimeImage(id, time));
        lstIsTimeWait[id] = true;
        DisableObjectWhenOpenSkill(id);
        lstCoroutineTime[id] = StartCoroutine(IEDisableAnimationWithTime(id, time));
    }

    public IEnumerator IEDisableAnimationWithTime(int id, float time)
    {
        float timeCount = 0;
        // Time accrues only while no popup is open, so a popup pauses the skill. With <=, the loop
        // ends on the first frame after the full time.
        while(timeCount <= time)
        {
            if (!Common.IsOpenPopup)
            {
                timeCount += Time.deltaTime;
            }
            yield return null;
        }
        HandlerWaitTimes(id);
    }

    /// <summary>
    /// Ends skill id. Ordinary skills hide their effect and allow special attacks again here.
    /// Earthquake, bomb and flash instead reset the shake animators unless a bomb is running. Of
    /// those three, only earthquake allows special attacks again in this method.
    /// </summary>
    public void HandlerWaitTimes(int id)
    {
        if (id == Common.TIME_LIMIT_WIND_ELEMENT)
        {
            isHanlderHpWithSkillWind = false;
        }else if(id == Common.TIME_LIMIT_EARTHQUAKE_ELEMENT)
        {
            isHanlderHpWithSkillEarthQuake = false;
        }
            
        AnimationRain.SetActive(false);
        if (id != Common.TIME_LIMIT_EARTHQUAKE_ELEMENT && id != Common.TIME_LIMIT_BOMB_ELEMENT && id != Common.TIME_LIMIT_FLASH_ELEMENT)
        {
            lstSkill[id].SetActive(false);

            Common.IsFinishSpecialAttack = true;
        }
        else
        {
            if (!Common.IsBomb)
            {
                for (int i = 0; i < lstSkillEarthQuake.Length; i++)
                {
                    lstSkillEarthQuake[i].GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                    lstSkillEarthQuake[i].enabled = false;
                }
            }
        }

        if (id == Common.TIME_LIMIT_EARTHQUAKE_ELEMENT)
        {
            Common.IsFinishSpecialAttack = true;
        }

        // The overlay and timer text stay on through the cooldown; values are restored first, then
        // the cooldown is started.
        lstBgWaitTime[id].gameObject.SetActive(true);
        lstTxtWaitTime[id].gameObject.SetActive(true);
        RecoveryState(id);
        CalculatorWaitTime(id);
    }

    /// <summary>
    /// Used on stage change to end at once every skill whose effect is still showing; its active
    /// time stops counting, so it does not end a second time.
    /// </summary>
    public void HanderWaitTimesForSwitchStage()
    {
        for(int i = 0; i < lstSkill.Length; i++)
        {
            if (lstSkill[i].activeSelf)
            {
                if (lstCoroutineTime[i] != null)
                {
                    // Stopping the duration coroutine keeps it from calling HandlerWaitTimes a
                    // second time when its time would have run out.
                    StopCoroutine(lstCoroutineTime[i]);
                }
                HandlerWaitTimes(i);
            }
        }
    }

    /// <summary>
    /// The cooldown always restarts from the full wait in Common.LST_TIME_WAIT, which Start halves
    /// on lap 2.
    /// </summary>
    public void CalculatorWaitTime(int id)
    {
        EnableObjectWhenOpenSkill(id);
        GameData.lstTimeLimit[id] = Common.LST_TIME_WAIT[id];
        StartCoroutine(CalTime(id));
    }

    /// <summary>
    /// Fills the overlay from 0 to 1 across the skill's duration and pauses with popups like the
    /// duration timer. Pause and quit treat a fill below 1 as a skill still running.
    /// </summary>
    IEnumerator CalTimeImage(int id, float timeLimit)
    {
        float timeCount = 0;
        lstBgWaitTime[id].gameObject.SetActive(true);
        lstBgWaitTime[id].fillAmount = 0;
        while (timeCount < timeLimit) {
            if (!Common.IsOpenPopup)
            {
                timeCount += Time.deltaTime;
                lstBgWaitTime[id].fillAmount = timeCount / timeLimit;
            }
            yield return null;
        }
    }
    /// <summary>
    /// Counts the cooldown down by frame time, not paused by popups. For example, 125.7 truncates
    /// to 125, giving minutes 2 and seconds 5, shown as "02;05".
    /// </summary>
    public IEnumerator CalTime(int id)
    {
       
        while(GameData.lstTimeLimit[id] > 0)
        {
            GameData.lstTimeLimit[id] -= Time.deltaTime;
            // Minutes under 10 get a leading zero, and zero minutes show as "00".
            if (((int)GameData.lstTimeLimit[id] / 60) < 10)
            {
                if (((int)GameData.lstTimeLimit[id] / 60) <= 0)
                {
                    minutes = "00";
                }
                else
                {
                    minutes = "0" + (int)GameData.lstTimeLimit[id] / 60;
                }
            }
            else
            {
                minutes = ((int)GameData.lstTimeLimit[id] / 60) + string.Empty;
            }

            // Seconds under 10 are padded the same way, so 7 shows as "07".
            if (((int)GameData.lstTimeLimit[id] % 60) < 10)
            {
                seconds = "0" + (int)GameData.lstTimeLimit[id] % 60;
            }
            else
            {
                seconds = ((int)GameData.lstTimeLimit[id] % 60) + string.Empty;
            }

            StrTime = minutes + ";" + seconds;
            lstTxtWaitTime[id].text = StrTime + string.Empty;
            yield return null;
        }
        // At zero the record is cleared in memory and in storage, and the skill becomes usable.
        // The overlay hides only if no special attack is running; otherwise it stays as a blocked
        // marker.
        GameData.lstTimeLimit[id] = 0;
        GameData.SetTimeLimit(Common.LST_KEY_TIME_LIMIT[id], 0);
        lstIsTimeWait[id] = false;
        if (Common.IsFinishSpecialAttack)
        {
            lstBgWaitTime[id].gameObject.SetActive(false);
        }
        lstTxtWaitTime[id].gameObject.SetActive(false);
    }

    /// <summary>
    /// Undoes the launch boosts by restoring the damage saved at launch and resetting the duration,
    /// which each launch raised by level minus 1. For example, a level-3 fire skill runs 10 + 2 =
    /// 12 s, then its duration goes back to 10.
    /// </summary>
    public void RecoveryState(int id)
    {
        switch (id)
        {
            case 0:
                Common.IsFiring = false;
                GameData.DPT = Common.DPTDefault;
                Common.TIME_FIRE = 10f;

                // The first time fire ends with the tutorial flag clear, a bonus popup opens if
                // the user name contains the given character. The flag is then set and saved, so
                // this check runs at most once.
                if (GameData.IsFinishPopupTutorial == 0 && GameData.UserName.Contains("助"))
                {
                    Common.StatePopup = PopupStatusType.PopupBonusCoinUsername;
                    Popupmanager.SetActive(true);
                }

                GameData.IsFinishPopupTutorial = 1;
                GameData.SetIsFinishPopupTutorial();
                break;
            case 1:
                Common.IsRaining = false;
                GameData.DPS = Common.DPSDefault;
                // The header's DPS text is refreshed with the restored value, rounded to an int.
                Singleton<HeaderInfo>.Instance.DPS.text = Common.HandlerNumberString(Mathf.RoundToInt(GameData.DPS));
                Common.TIME_UMBRENALL = 10f;
                break;
            case 2:
                Common.IsWinding = false;
                GameData.DPT = Common.DPTDefault;
                GameData.DPS = Common.DPSDefault;
                Singleton<HeaderInfo>.Instance.DPS.text = Common.HandlerNumberString(Mathf.RoundToInt(GameData.DPS));
                Common.TIME_WIND = 10f;
                break;
            case 3:
                Common.TIME_EARTHQUAKE = 10f;
                break;
            case 4:
                break;
            case 5:
                break;
        }
    }

    /// <summary>
    /// Turns on every listed animator; DisableEarthquake turns them all off again 3 s later.
    /// </summary>
    public void EnableEarthquake()
    {
        for (int i = 0; i < lstAnimator.Length; i++)
        {
            lstAnimator[i].enabled = true;
        }
        StartCoroutine(DisableEarthquake());
    }

    public IEnumerator DisableEarthquake()
    {
        yield return new WaitForSeconds(3f);
        for (int i = 0; i < lstAnimator.Length; i++)
        {
            lstAnimator[i].enabled = false;
        }
    }

    public void OpenSkillFire()
    {
        // Hides the tutorial hand and touch marker if they are showing, before the usual launch
        // checks.
        if (Hand.activeSelf)
        {
            Hand.SetActive(false);
            PosTouch.SetActive(false);
        }
        HandlerOpenSkillFire();
    }

    public void HandlerOpenSkillFire()
    {
        if (lstIsTimeWait[Common.TIME_LIMIT_FIRE_ELEMENT] || GameData.lstLevelSkill[Common.TIME_LIMIT_FIRE_ELEMENT] <= 0)
        {
            return;
        }

        if (!Common.IsFinishSpecialAttack || !Common.IsOpenSkill)
        {
            return;
        }
        SoundManager.PlaySound("magic_0", true);
        Common.IsFiring = true;
        Common.IsFinishSpecialAttack = false;
        // Current DPT is saved before doubling so RecoveryState can restore it; for example, DPT
        // 15 becomes 30.
        Common.DPTDefault = GameData.DPT;
        GameData.DPT *= 2;
        GameData.DPT = Mathf.RoundToInt(GameData.DPT);
        lstSkill[Common.TIME_LIMIT_FIRE_ELEMENT].SetActive(true);
        // The duration grows by level minus 1 seconds and is reset to 10 by RecoveryState.
        Common.TIME_FIRE += 1 * (GameData.lstLevelSkill[Common.TIME_LIMIT_FIRE_ELEMENT] - 1);
        DisableAnimationWithTime(Common.TIME_LIMIT_FIRE_ELEMENT, Common.TIME_FIRE);
    }

    public void OpenSkillUmbrenall()
    {
        if (lstIsTimeWait[Common.TIME_LIMIT_UMBRENALL_ELEMENT] || GameData.lstLevelSkill[Common.TIME_LIMIT_UMBRENALL_ELEMENT] <= 0)
        {
            return;
        }

        if (!Common.IsFinishSpecialAttack || !Common.IsOpenSkill)
        {
            return;
        }
        SoundManager.PlaySound("magic_1", true);
        Common.IsRaining = true;
        Common.IsFinishSpecialAttack = false;
        Common.DPSDefault = GameData.DPS;
        // DPS is tripled and rounded, so 5 becomes 15; DPSDefault keeps the old value for
        // RecoveryState.
        GameData.DPS *= 3f;
        GameData.DPS = Mathf.RoundToInt(GameData.DPS);
        Common.TIME_UMBRENALL += 1 * (GameData.lstLevelSkill[Common.TIME_LIMIT_UMBRENALL_ELEMENT] - 1);
        Singleton<HeaderInfo>.Instance.DPS.text = Common.HandlerNumberString(Mathf.RoundToInt(GameData.DPS));
        lstSkill[Common.TIME_LIMIT_UMBRENALL_ELEMENT].SetActive(true);
        AnimationRain.SetActive(true);
        DisableAnimationWithTime(Common.TIME_LIMIT_UMBRENALL_ELEMENT, Common.TIME_UMBRENALL);
    }

    /// <summary>
    /// Rounds half up by the first digit after the decimal point.
    /// </summary>
    public int HandlerNumber(float number)
    {
        int rounded = 0;
        if(number.ToString().Split('.').Length > 1)
        {
            if(int.Parse(number.ToString().Split('.')[1].Substring(0, 1)) < 5)
            {
                rounded = int.Parse(number.ToString().Split('.')[0]);
            }
            else
            {
                rounded = int.Parse(number.ToString().Split('.')[0]) + 1;
            }
        }
        else
        {
            rounded = int.Parse(number.ToString().Split('.')[0]);
        }
        return rounded;
    }


    public void OpenSkillWind()
    {
        if (lstIsTimeWait[Common.TIME_LIMIT_WIND_ELEMENT] || GameData.lstLevelSkill[Common.TIME_LIMIT_WIND_ELEMENT] <= 0)
        {
            return;
        }
        if (!Common.IsFinishSpecialAttack || !Common.IsOpenSkill)
        {
            return;
        }
        SoundManager.PlaySound("magic_2", true);
        isHanlderHpWithSkillWind = true;
        Common.IsFinishSpecialAttack = false;
        Common.IsWinding = true;
        // Both values are boosted and saved: DPT 10 becomes 20 and DPS 4 becomes 12.
        Common.DPTDefault = GameData.DPT;
        GameData.DPT *= 2;
        GameData.DPT = Mathf.RoundToInt(GameData.DPT);
        Common.DPSDefault = GameData.DPS;
        GameData.DPS *= 3f;
        GameData.DPS = Mathf.RoundToInt(GameData.DPS);
        Singleton<HeaderInfo>.Instance.DPS.text = Common.HandlerNumberString(Mathf.RoundToInt(GameData.DPS));
        Common.TIME_WIND += 1 * (GameData.lstLevelSkill[Common.TIME_LIMIT_WIND_ELEMENT] - 1);
        lstSkill[Common.TIME_LIMIT_WIND_ELEMENT].SetActive(true);
        // Applies a wind hit every 0.2 s until HandlerWaitTimes clears isHanlderHpWithSkillWind.
        StartCoroutine(HandlerHpWithSkillWind());
        DisableAnimationWithTime(Common.TIME_LIMIT_WIND_ELEMENT, Common.TIME_WIND);
    }

    public IEnumerator HandlerHpWithSkillWind()
    {
        while (isHanlderHpWithSkillWind)
        {
            hpBarController.HandlerHpWithSkillWind();
            yield return new WaitForSeconds(0.2f);
        }
    }

    /// <summary>
    /// Resets every label to (0, 23), hidden and showing DPT + DPS. It then flies labels 0 to 3 one
    /// after another to four fixed spots in 0.3 s each. The last completion calls this method
    /// again, so the chain repeats.
    /// </summary>
    public void HandlerDamageAnimationSkillWind()
    {
        for (int i = 0; i < lstDamageSkillWind.Length; i ++)
        {
            lstDamageSkillWind[i].anchoredPosition = new Vector3(0, 23, 0);
            lstDamageSkillWind[i].gameObject.SetActive(false);
            lstDamageSkillWindTxt[i].text = (GameData.DPT + GameData.DPS) + string.Empty;
        }
        lstDamageSkillWind[0].gameObject.SetActive(true);

        LeanTween.move(lstDamageSkillWind[0], new Vector3(-365, 93, 0), 0.3f).setEase(LeanTweenType.easeInOutCubic).setOnComplete(FinishMoveDamage1);

    }

    void FinishMoveDamage1()
    {
        lstDamageSkillWind[1].gameObject.SetActive(true);
        LeanTween.move(lstDamageSkillWind[1], new Vector3(390, 190, 0), 0.3f).setEase(LeanTweenType.easeInOutCubic).setOnComplete(FinishMoveDamage2);

    }
    void FinishMoveDamage2()
    {
        lstDamageSkillWind[2].gameObject.SetActive(true);
        LeanTween.move(lstDamageSkillWind[2], new Vector3(-370, 410, 0), 0.3f).setEase(LeanTweenType.easeInOutCubic).setOnComplete(FinishMoveDamage3);
    }

    void FinishMoveDamage3()
    {
        lstDamageSkillWind[3].gameObject.SetActive(true);
        LeanTween.move(lstDamageSkillWind[3], new Vector3(390, 380, 0), 0.3f).setEase(LeanTweenType.easeInOutCubic).setOnComplete(HandlerDamageAnimationSkillWind);
    }

    public void OpenSkillEarthQuake()
    {
        if (lstIsTimeWait[Common.TIME_LIMIT_EARTHQUAKE_ELEMENT] || GameData.lstLevelSkill[Common.TIME_LIMIT_EARTHQUAKE_ELEMENT] <= 0)
        {
            return;
        }
        if (!Common.IsFinishSpecialAttack || !Common.IsOpenSkill)
        {
            return;
        }
        SoundManager.PlaySound("magic_3", true);
        Common.IsFinishSpecialAttack = false;
        for (int i = 0; i < lstSkillEarthQuake.Length; i++)
        {
            lstSkillEarthQuake[i].enabled = true;
        }
        // The loop waits before each hit, so the first earthquake hit lands 0.1 s after launch.
        timeTapEarthQuake = 0.1f;
        Common.TIME_EARTHQUAKE += 1 * (GameData.lstLevelSkill[Common.TIME_LIMIT_EARTHQUAKE_ELEMENT] - 1);
        isHanlderHpWithSkillEarthQuake = true;
        StartCoroutine(HandlerHpWithSkillEarthQuake());
        DisableAnimationWithTime(Common.TIME_LIMIT_EARTHQUAKE_ELEMENT, Common.TIME_EARTHQUAKE);
    }

    public IEnumerator HandlerHpWithSkillEarthQuake()
    {
        while (isHanlderHpWithSkillEarthQuake)
        {
            yield return new WaitForSeconds(timeTapEarthQuake);
            hpBarController.HandlerHpWithEarthQuake();
        }
    }

    public void OpenSkillBomb()
    {
        if (lstIsTimeWait[Common.TIME_LIMIT_BOMB_ELEMENT] || GameData.lstLevelSkill[Common.TIME_LIMIT_BOMB_ELEMENT] <= 0)
        {
            return;
        }
        if (!Common.IsFinishSpecialAttack || !Common.IsOpenSkill)
        {
            return;
        }
        SoundManager.PlaySound("magic_4", true);
        Common.IsFinishSpecialAttack = false;
        lstSkill[Common.TIME_LIMIT_BOMB_ELEMENT].SetActive(true);
        Common.DPTBombDefault = GameData.DPT;
        float bombDamage = GameData.DPS;
        // Bomb damage is DPS × 20 × level; for example, DPS 5 at level 2 gives 200, applied
        // through the HP bar at once.
        bombDamage *= 20 * GameData.lstLevelSkill[Common.TIME_LIMIT_BOMB_ELEMENT];
        Common.IsBomb = true;
        hpBarController.HandlerAnimationHpBarWithBomb(bombDamage);
        // Unlike fire, rain and wind, the bomb duration is not extended by level.
        DisableAnimationWithTime(Common.TIME_LIMIT_BOMB_ELEMENT, Common.TIME_BOMB);
    }

    public void OpenSkillFlash()
    {
        if (lstIsTimeWait[Common.TIME_LIMIT_FLASH_ELEMENT] || GameData.lstLevelSkill[Common.TIME_LIMIT_FLASH_ELEMENT] <= 0)
        {
            return;
        }
        if (!Common.IsFinishSpecialAttack || !Common.IsOpenSkill)
        {
            return;
        }
        SoundManager.PlaySound("magic_5", true);
        Common.IsFlash = true;
        lstSkill[Common.TIME_LIMIT_FLASH_ELEMENT].SetActive(true);
        Common.DPTDefault = GameData.DPT;
        // DPT is multiplied by 20 × level, so 10 at level 1 becomes 200; DPTDefault keeps the old
        // value for HandlerSkillFlash to restore.
        GameData.DPT *= 20 * GameData.lstLevelSkill[Common.TIME_LIMIT_FLASH_ELEMENT];
        hpBarController.HandlerHpWithSkillFlash();
        DisableAnimationWithTime(Common.TIME_LIMIT_FLASH_ELEMENT, Common.TIME_FLASH);
    }

    /// <summary>
    /// Turns off bomb and flash effects; DPT is restored from the value saved at launch only for a
    /// bomb still flagged as running.
    /// </summary>
    public void DisableSkillBombAndFlash()
    {
        lstSkill[Common.TIME_LIMIT_BOMB_ELEMENT].SetActive(false);
        lstSkill[Common.TIME_LIMIT_FLASH_ELEMENT].SetActive(false);
        if (Common.IsBomb)
        {
            GameData.DPT = Common.DPTBombDefault;
            Common.IsBomb = false;
            // The shake animators are put back at position zero and stopped so the shake does not
            // leave the content offset.
            for (int i = 0; i < lstSkillEarthQuake.Length; i++)
            {
                lstSkillEarthQuake[i].GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                lstSkillEarthQuake[i].enabled = false;
            }

            Common.IsFinishSpecialAttack = true;
        }
        if (Common.IsFlash)
        {
            Common.IsFinishSpecialAttack = true;
        }

        Common.IsFinisFlyAnimation = true;
    }

    /// <summary>
    /// On resume, the time away is recomputed and subtracted from each unlocked cooldown, as in
    /// CalTimeLimit, but no new CalTime is started. Countdowns already running keep reading the
    /// reduced value.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            Singleton<GameData>.Instance.CalDistanceTime();

            for (int i = 0; i < GameData.lstTimeLimit.Length; i++)
            {
                if (GameData.lstLevelSkill[i] > 0)
                {
                    if (GameData.lstTimeLimit[i] > GameData.DistanceDate)
                    {
                        GameData.lstTimeLimit[i] = (float)(GameData.lstTimeLimit[i] - GameData.DistanceDate);
                        lstIsTimeWait[i] = true;
                        lstBgWaitTime[i].gameObject.SetActive(true);
                        lstTxtWaitTime[i].gameObject.SetActive(true);
                    }
                    else if(GameData.lstLevelSkill[i] > 0)
                    {
                        lstIsTimeWait[i] = false;
                        lstBgWaitTime[i].gameObject.SetActive(false);
                        GameData.lstTimeLimit[i] = 0;
                    }
                }
            }
        }
        else
        {
            // On pause, a last skill whose fill is below 1 is still running, so its saved cooldown
            // becomes the full wait; then every cooldown is stored.
            if(lstBgWaitTime[idSp].fillAmount < 1)
            {
                GameData.lstTimeLimit[idSp] = Common.LST_TIME_WAIT[idSp];
            }

            for (int i = 0; i < GameData.lstTimeLimit.Length; i++)
            {
                Debug.LogError("GameData.lstTimeLimit : " + GameData.lstTimeLimit[i]);
                GameData.SetTimeLimit(Common.LST_KEY_TIME_LIMIT[i], GameData.lstTimeLimit[i]);
            }
        }
    }

    void OnApplicationQuit()
    {
        // Quitting applies the same rule as pausing, so a skill cut off mid-run is saved with a
        // full cooldown.
        if (lstBgWaitTime[idSp].fillAmount < 1)
        {
            GameData.lstTimeLimit[idSp] = Common.LST_TIME_WAIT[idSp];
        }

        for (int i = 0; i < GameData.lstTimeLimit.Length; i++)
        {
            GameData.SetTimeLimit(Common.LST_KEY_TIME_LIMIT[i], GameData.lstTimeLimit[i]);
        }
        Debug.LogError("Save Info: OnApplicationQuit");
    }
}
