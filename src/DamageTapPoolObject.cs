/*
 * Each time the pooled text is enabled, it shows the damage per tap at the enemy's height, rises
 * 50 units in 0.5 s while fading over 1 s, and recycles itself when iTween reports the move
 * complete.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DamageTapPoolObject : MonoBehaviour {

	public float time = 1f;

	void OnEnable () {
		HandleTapDamage();
	}

	private void HandleTapDamage() {
		gameObject.transform.position = new Vector3(0f, Common.PosYEnemyAfterMoveFooter, 0f);

		Debug.Log("PosY : " + gameObject.transform.position.y);
		gameObject.GetComponent<Text>().text = Common.HandlerNumberString((long)GameData.DPT);
		
		Hashtable parameters = new Hashtable();
		parameters.Add("position", new Vector3(0f, 50f + Common.PosYEnemyAfterMoveFooter, 0f));
		parameters.Add("time", 0.5f);
		// iTween finds FinishTapDamage by this name on onCompleteTarget, so renaming the method
		// stops the recycle.
		parameters.Add("oncomplete", "FinishTapDamage");
		parameters.Add("easetype", iTween.EaseType.linear);
		parameters.Add("onCompleteTarget", gameObject);
		iTween.MoveTo (gameObject, parameters);
		// A recycled text is still faded out, so it is made opaque at once before it fades again.
		gameObject.GetComponent<Text> ().CrossFadeAlpha(1f, 0f, false);
		gameObject.GetComponent<Text> ().CrossFadeAlpha(0f, 1f, false);
	}

	private void FinishTapDamage() {

		gameObject.Recycle();
	}
}
