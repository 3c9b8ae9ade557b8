/*
 * Shows the current DPS as a floating number. HandleTapDamage writes GameData.DPS into the Text,
 * moves it 50 units up from its local position over 0.5 s and fades it out over 1 s. iTween then
 * calls FinishTapDamage, which returns the object to the pool.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DamageGodAutoPoolObject : MonoBehaviour {

	public float time = 1f;

	void OnEnable () {

	}

	private void HandleTapDamage() {

		gameObject.GetComponent<Text>().text = GameData.DPS + string.Empty;
		
		Hashtable parameters = new Hashtable();
		parameters.Add("position", new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 50f, gameObject.transform.localPosition.z));
		parameters.Add("time", 0.5f);
		parameters.Add("oncomplete", "FinishTapDamage");
		parameters.Add("easetype", iTween.EaseType.linear);
		parameters.Add("onCompleteTarget", gameObject);
		iTween.MoveTo (gameObject, parameters);
		gameObject.GetComponent<Text> ().CrossFadeAlpha(0f, 1f, false);
	}

	private void FinishTapDamage() {
		
		gameObject.Recycle();
	}
}
