/*
 * Runs the end scene. On start it resets the game data, plays the end music, types the opening
 * text letter by letter and flips the enemy sprite every 0.2 seconds. Taps count only after the
 * typing finishes. The first tap starts a loop that squashes the enemy every half second. Taps one
 * and two type entries 1 and 2 of Common.LstEndStageComment, and the second also shows the monster
 * animation. A later tap hides the enemy, plays the death sounds and starts the fly animation,
 * once. ResetGame hides the popup and reloads the GamePlay scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndGame : MonoBehaviour
{
    public GameObject AnimationFly;

    const string Text = "永遠の愛を見せつけられ、俺はそっち側にまわることにした。\n彼女を見つけ、デートにでかけ、毎日がエブリデーだった。";
    public GameObject PopupManager;

    public GameObject Enemy;

    public UnityEngine.UI.Text Message;

    public GameObject AnimationMonster;

    int tapCount = 0;

    private void Start()
    {
        Singleton<GameData>.Instance.ResetGame();
        SoundManager.PlayMusic("end");
        StartCoroutine(HandlerLetterByLetterAnimation(Text));
        // imgEnemy must be set before AnimationEnemy starts, because the coroutine writes its
        // sprite on its very first pass, before it first yields.
        imgEnemy = Enemy.GetComponent<Image>();

        Debug.LogError("dd " + Text[5]);
        StartCoroutine(AnimationEnemy());
    }

    /// <summary>
    /// Shows the text one letter every 0.1 seconds; isFinishLetterAnimation stays false until it
    /// ends, which blocks taps meanwhile.
    /// </summary>
    IEnumerator HandlerLetterByLetterAnimation(string text)
    {
        // You can change the speed based on what suits you best
        var characterReadingTime = 0.1f;
        int count = 0;
        isFinishLetterAnimation = false;
        Message.text = string.Empty;
        // count is raised before indexing, so text[count - 1] walks from 0 to Length - 1: a
        // three-letter text shows 1, then 2, then 3 letters, 0.1 s apart.
        while (count < text.Length)
        {
            count++;
            Message.text += string.Empty + text[count - 1];
            yield return new WaitForSeconds(characterReadingTime);
        }
        isFinishLetterAnimation = true;
    }

    IEnumerator DelayTimeTouchEndGame()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
            HanderScaleEnemy();
        }
    }

    public Sprite[] LstEnemyAnimation;

    bool isFinishLetterAnimation = false;

    Image imgEnemy;

    IEnumerator AnimationEnemy()
    {
        while (true)
        {
            if (!Common.IsEnemyB)
            {
                imgEnemy.sprite = LstEnemyAnimation[0];
            }
            else
            {
                imgEnemy.sprite = LstEnemyAnimation[1];
            }
            // The flag is shared static state on Common; toggling it each 0.2 s makes the sprite
            // alternate between entries 0 and 1 of LstEnemyAnimation.
            Common.IsEnemyB = !Common.IsEnemyB;
            yield return new WaitForSeconds(0.2f);
        }
    }

    public void HandlerClickEndGame()
    {
        // Blocking taps while text is still typing keeps two typing coroutines from appending to
        // Message at once.
        if (Common.IsOpenPopupEndGame || !isFinishLetterAnimation)
            return;

        tapCount++;

        // Only the first tap starts the squash loop; the loop never ends, so starting it again
        // would stack a second pulse.
        if (tapCount <= 1)
        {
            StartCoroutine(DelayTimeTouchEndGame());
        }

        if (tapCount < 3)
        {
            StartCoroutine(HandlerLetterByLetterAnimation(Common.LstEndStageComment[tapCount]));
            if (tapCount == 2)
            {
                AnimationMonster.SetActive(true);
            }
        }
        else
        {
            // Checking Enemy.activeSelf lets the sounds and state changes run once; after that,
            // IsOpenPopupEndGame also makes later taps return at the top.
            if (Enemy.activeSelf)
            {
                SoundManager.PlaySound("die_a", true);
                SoundManager.PlaySound("die_b", true);
                SoundManager.PlaySound("down", true);
                Common.IsOpenPopupEndGame = true;
                Enemy.SetActive(false);
                Common.IsEnemyActive = false;
                AnimationFly.SetActive(true);
            }
        }
    }

    public void ResetGame()
    {
        PopupManager.SetActive(false);
        SceneManager.LoadScene("GamePlay");
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void HanderScaleEnemy()
    {
        // Squashes to 1.2 by 0.9 in 0.05 s, then FinishScaleEnemy restores 1 by 1 in another 0.05
        // s, giving a 0.1 s pulse.
        LeanTween.scale(Enemy, new Vector3(1.2f, 0.9f, 1f), 0.05f).setOnComplete(FinishScaleEnemy);
    }

    private void FinishScaleEnemy()
    {
        LeanTween.scale(Enemy, new Vector3(1f, 1f, 1f), 0.05f);
    }




}
