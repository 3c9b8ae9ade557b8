/*
 * Plays the bomb's shake: the listed animators run for half a second and are then returned to
 * position zero and stopped. Bomb state is then cleared, special attacks and the fly animation are
 * marked finished, and this object hides itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HandlerSkillBomb : MonoBehaviour
{
    public Animator[] lstAnimator;
    public HpBarControler hpBarController;

    private void Start()
    {

    }

    public void EffectSkillBomb()
    {
        StartCoroutine(EffectEarthQuakes());
    }

    IEnumerator EffectEarthQuakes()
    {
        for (int i = 0; i < lstAnimator.Length; i++)
        {
            lstAnimator[i].enabled = true;
        }
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < lstAnimator.Length; i++)
        {
            // Resetting the position before disabling keeps the last shake frame from leaving the
            // content offset.
            lstAnimator[i].GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
            lstAnimator[i].enabled = false;
        }
        Common.IsBomb = false;
        Common.IsFinishSpecialAttack = true;
        Common.IsFinisFlyAnimation = true;
        gameObject.SetActive(false);
    }

    public void EffectSkillBombs()
    {
    }

    void EffectEarthQuake()
    {
  
    }
}
