/*
 * A third scrolling comment that shows the enemy-destroy comment at index 1 with wider padding,
 * records its time in Common.TimeCreateComment3 and slides toward (-700, 100).
 */
using UnityEngine;
using UnityEngine.UI;

public class CommentPoolObject3 : MonoBehaviour {
	public float widthText;
	private RectTransform rt;
	
	private float v;
	
	private float s;
	
	public Vector3 pos;

	int count;

	private float time = 6f;
	void OnEnable () {
		
		gameObject.transform.position = pos;
		int countRandom = Random.Range(0, Common.NumUnlockEnemyComment);
		
		gameObject.GetComponent<Text> ().text = "          " + Common.LstEnemyComment [Common.LstCommentEnemyDestroy[1]];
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
		// Starts at (500, 100); the onStart handler later moves it to pos.
		rt.anchoredPosition = new Vector3(500f, 100f, 0f);
		
		CalculatorTimeCreateComment();
		MoveCommentTexT();
	}
	
	private void CalculatorTimeCreateComment() {
		v = 166f;
		// With a 100 wide text, s is 320 and the time is 320 / 166 ≈ 1.93.
		s = 270f + widthText / 2f;
		
		Common.TimeCreateComment3 = s / v;
	}

private void MoveCommentTexT() {
		LeanTween.move(rt, new Vector3(-700f, 100f, 0f), time).setOnComplete(FinishMoveComment).onStart += () => {
			rt.anchoredPosition = pos;
		};
	}
	
	private void FinishMoveComment() {
		
		gameObject.Recycle();
	}
}
