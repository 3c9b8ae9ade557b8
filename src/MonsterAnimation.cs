/*
 * Animates the end-scene monster while it is enabled. The eye swings to x 7 and back to -7 in
 * half-second eases. The hand first moves to y -56, then alternates between -34 and -60 in 0.13 s
 * moves. On each arrival at -34 it switches to the touch sprite, squashes the enemy and pauses
 * 0.25 s. Once the end-game popup flag is set, the hand rests at a fixed pose and its chain stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MonsterAnimation : MonoBehaviour {
    public RectTransform Eye;
    public RectTransform Hand;
    public Image HandImage;

    public Sprite[] lstHand;

    private bool flagHand;

    private float posEye = -7;
    private float posHand = -56;

    public GameObject Enemy;

	void OnEnable ()
    {
        StopCoroutine("DelayTimeTouchEndGame");
        HandImage = Hand.GetComponent<Image>();
        HandlerAnimationEyeMonster();
        HandlerAnimationHandMonster();
    }

    // The tween chains end here, so the next OnEnable starts the only ones.
    void OnDisable()
    {
        LeanTween.cancel(Eye.gameObject);
        LeanTween.cancel(Hand.gameObject);
    }

    private void HandlerAnimationEyeMonster()
    {
        // Flipping the sign before each move makes the eye alternate: the first move goes to 7,
        // the next to -7.
        posEye *= -1;
        LeanTween.moveX(Eye, posEye, 0.5f).setOnComplete(HandlerAnimationEyeMonster).setEase(LeanTweenType.easeOutCubic);
    }

    private void HandlerAnimationHandMonster()
    {
        LeanTween.moveY(Hand, posHand, 0.13f).setOnComplete(CheckHandTouch);
    }

    /// <summary>
    /// Trace: after the first move, the flag is false, so the next target is -34 and the flag turns
    /// true. On arriving there the target becomes -60 and the flag turns false, which triggers the
    /// touch, and so on in turn.
    /// </summary>
    private void CheckHandTouch()
    {
        if (Common.IsOpenPopupEndGame)
        {
            HandImage.sprite = lstHand[0];
            Hand.anchoredPosition = new Vector3(-168, -34, 0);
            return;
        }
        if (!flagHand)
        {
            posHand = -34;
        }
        else
        {
            posHand = -60;
        }

        flagHand = !flagHand;

        if (!flagHand) {
            HandImage.sprite = lstHand[1];
            HanderScaleEnemy();
            StartCoroutine(DelayTimeTouch());
        }
        else
        {
            HandlerAnimationHandMonster();
        }
    }

    private IEnumerator DelayTimeTouch()
    {
        yield return new WaitForSeconds(0.25f);
        if (!flagHand)
        {
            HandImage.sprite = lstHand[0];
        }
        HandlerAnimationHandMonster();
    }

    private void HanderScaleEnemy()
    {
        LeanTween.scale(Enemy, new Vector3(1.2f, 0.9f, 1f), 0.05f).setOnComplete(FinishScaleEnemy);
    }

    private void FinishScaleEnemy()
    {
        LeanTween.scale(Enemy, new Vector3(1f, 1f, 1f), 0.05f);
    }

}
