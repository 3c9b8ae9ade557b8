/*
 * Scrolls one pooled comment text across the screen. On each enable it picks a message from
 * Common's comment lists and measures its width. It then writes a spacing time to
 * Common.TimeCreateComment1, tweens to (-700, 200) with LeanTween and recycles itself when the
 * tween ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommentPoolObject1 : MonoBehaviour {
	public float widthText;
	private RectTransform rt;
	
	private float v;
	
	private float s;
	
	public Vector3 pos;
	
	private float time = 6f;
	void OnEnable () {
		int numUnlockComment = 0;
				gameObject.transform.position = pos;
		if (Common.IsEnemyDestroy) {
			numUnlockComment = Common.NumUnlockEnemyComment;
		}
		else {
			numUnlockComment = Common.NumUnlockNormalComment;
		}
		// Integer Random.Range excludes the upper bound, so with 3 unlocked comments the index is
		// 0, 1 or 2.
		int countRandom = Random.Range(0, numUnlockComment);

		if (!Common.IsEnemyDestroy)
				gameObject.GetComponent<Text> ().text = Common.LstNormalComment [countRandom];
		else
			gameObject.GetComponent<Text> ().text = Common.LstEnemyComment [Common.LstCommentEnemyDestroy[3]] + "    " + Common.LstEnemyComment [Common.LstCommentEnemyDestroy[0]];

		widthText = gameObject.GetComponent<Text>().preferredWidth;


		if (widthText > 150f)
		{
			time = 6f;
		}
		else 
		{
			time = 6f;
		}

		rt = gameObject.GetComponent<RectTransform>();

		CalculatorTimeCreateComment();
		MoveCommentTexT();
	}

	private void CalculatorTimeCreateComment() {
		v = 166f;
		// Distance is 270 plus half the text width, covered at 166 per second: a 200 wide text
		// gives (270 + 100) / 166 ≈ 2.23.
		s = 270f + widthText / 2f;

		Common.TimeCreateComment1 = s / v;
	}

	private void MoveCommentTexT() {
		LeanTween.move(rt, new Vector3(-700f, 200f, 0f), time).setOnComplete(FinishMoveComment).onStart += () => {
			rt.anchoredPosition = pos;
		};
	}

	private void FinishMoveComment() {
		
		gameObject.Recycle();
	}
}
