// Stand-in for the iTween plug-in: MoveTo and ScaleTo over simulated time, then the oncomplete
// method is sent to its target with SendMessage. Written from the game's calls.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeOutExpo }

	static object Arg(Hashtable args, string key)
	{
		foreach (DictionaryEntry e in args) {
			if (string.Equals((string)e.Key, key, System.StringComparison.OrdinalIgnoreCase)) return e.Value;
		}
		return null;
	}

	static void Tween(GameObject target, Hashtable args, System.Func<Vector3> get, System.Action<Vector3> set, Vector3 to)
	{
		// Only time, easetype, oncomplete and oncompletetarget are read besides the target value;
		// iTween's other keys, such as delay, are ignored.
		object time = Arg(args, "time");
		object ease = Arg(args, "easetype");
		LTDescr d = LeanTween.Add(target, time == null ? 1f : System.Convert.ToSingle(time), LeanTween.Between(get, set, to)).setEase(ease != null && (EaseType)ease == EaseType.linear ? LeanTweenType.linear : LeanTweenType.easeOutExpo);
		string method = (string)Arg(args, "oncomplete");
		GameObject receiver = (GameObject)Arg(args, "oncompletetarget") ?? target;
		if (method != null) d.setOnComplete(() => receiver.SendMessage(method));
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Tween(target, args, () => target.transform.position, v => target.transform.position = v, (Vector3)Arg(args, "position"));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Tween(target, args, () => target.transform.localScale, v => target.transform.localScale = v, (Vector3)Arg(args, "scale"));
	}
}
