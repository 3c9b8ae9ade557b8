// Stand-in for the Unity engine: sprites, audio, the animator and immediate-mode GUI buttons.
// Nothing is drawn or heard: what plays is written to the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A blank placeholder image with a name.</summary>
	public class Sprite : Object
	{
		public Sprite() { }

		public Sprite(string name) { this.name = name; }
	}

	/// <summary>A blank placeholder clip with a name.</summary>
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("Audio: play " + clip.name + (loop ? " (loop)" : string.Empty));
		}

		public void PlayOneShot(AudioClip oneShot) { Debug.Log("Audio: play " + oneShot.name + " (one shot)"); }

		public void Stop()
		{
			if (isPlaying) Debug.Log("Audio: stop " + clip.name);
			isPlaying = false;
		}
	}

	/// <summary>Plays its clip from the start whenever its object is enabled or Play is called; the host
	/// may give the clip events, each sent once per play with SendMessage when the clip reaches it.</summary>
	public class Animator : Behaviour
	{
		readonly List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
		float clipTime;
		int fired;

		public string StateName { get; private set; }

		public void AddEvent(float seconds, string methodName)
		{
			events.Add(new KeyValuePair<float, string>(seconds, methodName));
			events.Sort((a, b) => a.Key.CompareTo(b.Key));
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			StateName = stateName;
			Restart();
		}

		internal void Restart()
		{
			clipTime = 0;
			fired = 0;
		}

		internal void Advance(float delta)
		{
			if (!enabled || destroyed || !gameObject.activeInHierarchy) return;
			clipTime += delta;
			while (fired < events.Count && events[fired].Key <= clipTime && gameObject.activeInHierarchy) {
				gameObject.SendMessage(events[fired++].Value);
			}
		}
	}

	public static class GUI
	{
		static string pressed;
		static readonly List<string> drawn = new List<string>();

		/// <summary>The labels drawn in the last frame.</summary>
		public static List<string> Labels { get; } = new List<string>();

		/// <summary>Presses the button with this label in the next frame.</summary>
		public static void Press(string label) { pressed = label; }

		internal static void BeginFrame() { drawn.Clear(); }

		internal static void EndFrame()
		{
			Labels.Clear();
			Labels.AddRange(drawn);
			pressed = null;
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add(text);
			return text == pressed;
		}
	}

	public static class Social
	{
		public static SocialPlatforms.ISocialPlatform Active;

		public static SocialPlatforms.ILocalUser localUser { get { return new LocalUser(); } }

		class LocalUser : SocialPlatforms.ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				if (Active != null) {
					Active.Authenticate(callback);
				} else {
					Debug.Log("Social: no platform to authenticate with");
					callback(false);
				}
			}
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Active != null) {
				Active.ReportScore(score, board, callback);
			} else {
				Debug.Log("Social: score " + score + " for " + board + " not reported, no platform");
				callback(false);
			}
		}

		public static void ShowLeaderboardUI()
		{
			if (Active != null) Active.ShowLeaderboardUI();
			else Debug.Log("Social: no platform to show the leaderboard");
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		void Authenticate(Action<bool> callback);

		void ReportScore(long score, string board, Action<bool> callback);

		void ShowLeaderboardUI();
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}

	public interface IPointerExitHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}
}
