// Stand-in for the LeanTween plug-in: moves and scales over simulated time, driven each frame by a
// hidden runner object kept across scene loads. Written from the game's calls.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { notUsed, linear, easeInQuad, easeOutQuad, easeInOutCubic, easeOutCubic, easeInBack, easeOutExpo }

public class LTDescr
{
	static int lastId;
	public int id = ++lastId;
	public Action onComplete;
	public Action onStart;
	internal GameObject target;
	internal float time, elapsed;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal bool pingPong;
	internal Func<Action<float>> begin;
	Action<float> apply;

	public LTDescr setEase(LeanTweenType type) { ease = type; return this; }

	public LTDescr setOnComplete(Action action) { onComplete = action; return this; }

	/// <summary>
	/// The flag is ignored: in LeanTween true makes onComplete run at the end of each loop, but
	/// here a ping-pong tween never completes, so its onComplete never runs.
	/// </summary>
	public LTDescr setOnCompleteOnRepeat(bool repeat) { return this; }

	/// <summary>
	/// The flag is ignored: LeanTween would destroy the target object when the tween completes,
	/// while here the object is left in place.
	/// </summary>
	public LTDescr setDestroyOnComplete(bool destroy) { return this; }

	/// <summary>Goes back and forth until cancelled; it never completes.</summary>
	public LTDescr setLoopPingPong() { pingPong = true; return this; }

	internal static float Ease(LeanTweenType type, float t)
	{
		switch (type) {
		case LeanTweenType.easeInQuad: return t * t;
		case LeanTweenType.easeOutQuad: return t * (2 - t);
		case LeanTweenType.easeOutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
		case LeanTweenType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - Mathf.Pow(-2 * t + 2, 3) / 2;
		case LeanTweenType.easeInBack: return 2.70158f * t * t * t - 1.70158f * t * t;
		case LeanTweenType.easeOutExpo: return t >= 1 ? 1 : 1 - Mathf.Pow(2, -10 * t);
		default: return t;
		}
	}

	/// <summary>Advances the tween; true when it has finished.</summary>
	internal bool Step(float delta)
	{
		if (apply == null) {
			if (onStart != null) onStart();
			apply = begin();
		}
		elapsed += delta;
		if (pingPong) {
			float cycle = time > 0 ? elapsed / time : 0;
			float t = cycle % 1f;
			apply(Ease(ease, ((int)cycle) % 2 == 0 ? t : 1 - t));
			return false;
		}
		apply(Ease(ease, time > 0 ? Math.Min(1f, elapsed / time) : 1f));
		return elapsed >= time;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static Runner runner;

	class Runner : MonoBehaviour
	{
		void Update() { Tick(Time.deltaTime); }
	}

	internal static LTDescr Add(GameObject target, float time, Func<Action<float>> begin)
	{
		if (runner == null) {
			GameObject go = new GameObject("LeanTween");
			UnityEngine.Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<Runner>();
		}
		LTDescr d = new LTDescr { target = target, time = time, begin = begin };
		tweens.Add(d);
		return d;
	}

	static void Tick(float delta)
	{
		foreach (LTDescr d in tweens.ToArray()) {
			if (!tweens.Contains(d)) continue;
			if (d.target == null) {
				tweens.Remove(d);
				continue;
			}
			if (d.Step(delta)) {
				tweens.Remove(d);
				if (d.onComplete != null) d.onComplete();
			}
		}
	}

	internal static Func<Action<float>> Between(Func<Vector3> get, Action<Vector3> set, Vector3 to)
	{
		return () => {
			Vector3 from = get();
			return t => set(from + (to - from) * t);
		};
	}

	public static LTDescr moveX(RectTransform rt, float to, float time)
	{
		return Add(rt.gameObject, time, Between(() => rt.anchoredPosition, v => rt.anchoredPosition = new Vector2(v.x, rt.anchoredPosition.y), new Vector3(to, 0, 0)));
	}

	public static LTDescr moveY(RectTransform rt, float to, float time)
	{
		return Add(rt.gameObject, time, Between(() => rt.anchoredPosition, v => rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, v.y), new Vector3(0, to, 0)));
	}

	public static LTDescr move(RectTransform rt, Vector3 to, float time)
	{
		return Add(rt.gameObject, time, Between(() => rt.anchoredPosition, v => rt.anchoredPosition = v, to));
	}

	public static LTDescr scale(RectTransform rt, Vector3 to, float time) { return scale(rt.gameObject, to, time); }

	public static LTDescr scale(GameObject go, Vector3 to, float time)
	{
		return Add(go, time, Between(() => go.transform.localScale, v => go.transform.localScale = v, to));
	}

	public static void cancel(int id) { tweens.RemoveAll(d => d.id == id); }

	public static void cancel(GameObject go) { tweens.RemoveAll(d => d.target == go); }
}
