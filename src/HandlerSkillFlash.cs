/*
 * Ends the flash skill when CheckSkillFlash is called. It restores the DPT saved at launch, clears
 * the flash flag, marks the fly animation and special attack as finished, and hides this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HandlerSkillFlash : MonoBehaviour {
    public HpBarControler hpBarController;

    public void CheckSkillFlash()
    {
        // Restores the value that OpenSkillFlash saved before multiplying DPT.
        GameData.DPT = Common.DPTDefault;
        Common.IsFlash = false;
        Common.IsFinisFlyAnimation = true;
        Common.IsFinishSpecialAttack = true;
        gameObject.SetActive(false);
    }

    IEnumerator IESkillFlash()
    {
        if(hpBarController.Hp.fillAmount > 0)
        {
            Common.COUNT_TIMES_SKILL_FLASH--;
            yield return new WaitForSeconds(0.7f);
            if(Common.COUNT_TIMES_SKILL_FLASH > 0)
            {
                SoundManager.PlaySound("magic_5", true);
                gameObject.GetComponent<Animator>().Play("AnimationSkillFlash", -1, 0);
                hpBarController.HandlerHpWithSkillFlash();
            }
            else
            {
                GameData.DPT = Common.DPTDefault;
                Common.IsFlash = false;
                Common.IsFinisFlyAnimation = true;
                Common.IsFinishSpecialAttack = true;
                gameObject.SetActive(false);
            }
        }
        else
        {
            gameObject.SetActive(false);
            yield return null;
        }
    }
}
