// Stand-in for the Unity engine: the player loop, scene loading, time, prefs, logging and the
// application and screen settings. The host (example/ or a test) registers scene builders and drives it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>The player loop that stands in for the engine: frames of 1/60 s in simulated time.</summary>
	public static class EngineHost
	{
		public const float FrameTime = 1f / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Animator> animators = new List<Animator>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<GameObject> pendingDestroy = new List<GameObject>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static bool holdLifecycle;
		internal static int frame;
		internal static double time, fixedTime;
		internal static float deltaTime = FrameTime;
		static string pendingScene;

		public static string SceneName { get; private set; }

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToArray(); } }

		public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

		/// <summary>Reads the prefs file (none: nothing is saved) and loads the first scene.</summary>
		public static void Start(string scene, string prefsPath)
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			PlayerPrefs.Load(prefsPath);
			foreach (GameObject o in objects.ToArray()) Kill(o);
			LoadNow(scene);
		}

		internal static void RequestLoad(string name) { pendingScene = name; }

		/// <summary>Unloads every object not kept across loads, builds the scene with lifecycle calls
		/// held back, then sends Awake and OnEnable to its active objects in creation order.</summary>
		static void LoadNow(string name)
		{
			GameObject[] victims = objects.Where(o => !o.destroyed && !o.transform.Root.gameObject.keepOnLoad).ToArray();
			foreach (GameObject o in victims) {
				if (o.activeInHierarchy && ReferenceEquals(o.transform.parent, null)) o.Activate(false);
			}
			foreach (GameObject o in victims) Kill(o);
			SceneName = name;
			int first = objects.Count;
			holdLifecycle = true;
			Action builder;
			if (builders.TryGetValue(name, out builder)) builder();
			else Debug.Log("Scene '" + name + "' has no builder: an empty scene is loaded");
			holdLifecycle = false;
			foreach (GameObject o in objects.Skip(first).ToArray()) {
				if (!o.destroyed && o.activeInHierarchy) o.WakeComponents();
			}
		}

		/// <summary>
		/// Marks and unregisters the object and stops its coroutines but sends no OnDestroy, which
		/// Unity sends to each behaviour of a destroyed object.
		/// </summary>
		static void Kill(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			foreach (Component c in o.components) {
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
				if (c is Animator a) animators.Remove(a);
			}
			StopCoroutines(o);
		}

		internal static void StopCoroutines(GameObject o)
		{
			foreach (Coroutine co in coroutines) {
				if (ReferenceEquals(co.owner.gameObject, o)) co.done = true;
			}
		}

		static void Each(string message, object value = null, bool afterStart = true)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray()) {
				if (!mb.destroyed && (afterStart ? mb.started : mb.awoken) && mb.enabled && mb.gameObject.activeInHierarchy) mb.Send(message, value);
			}
		}

		/// <summary>One frame: Start, fixed steps, Update, coroutines, animation events, OnGUI,
		/// then destroys and a scene load asked for during the frame.</summary>
		public static void Frame()
		{
			frame++;
			time += FrameTime;
			foreach (MonoBehaviour mb in behaviours.ToArray()) {
				if (!mb.started && mb.awoken && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) {
					mb.started = true;
					mb.Send("Start");
				}
			}
			while (fixedTime + Time.fixedDeltaTime <= time + 1e-9) {
				fixedTime += Time.fixedDeltaTime;
				deltaTime = Time.fixedDeltaTime;
				Each("FixedUpdate");
			}
			deltaTime = FrameTime;
			// No LateUpdate is sent, though Unity calls it after Update on every frame.
			Each("Update");
			foreach (Coroutine co in coroutines.ToArray()) {
				if (!co.done && frame >= co.resumeFrame && time >= co.resumeTime - 1e-9) co.Step();
			}
			coroutines = coroutines.Where(c => !c.done).ToList();
			foreach (Animator a in animators.ToArray()) a.Advance(FrameTime);
			GUI.BeginFrame();
			Each("OnGUI");
			GUI.EndFrame();
			foreach (GameObject o in pendingDestroy.ToArray()) {
				if (o.activeInHierarchy) o.Activate(false);
				Kill(o);
			}
			pendingDestroy.Clear();
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				LoadNow(name);
			}
		}

		public static void Advance(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++) Frame();
		}

		/// <summary>Sends the app to the background (true) or back (false); going to the background saves the prefs.</summary>
		public static void Pause(bool paused)
		{
			Each("OnApplicationPause", paused, false);
			if (paused) PlayerPrefs.Save();
		}

		public static void Quit()
		{
			Each("OnApplicationQuit", null, false);
			PlayerPrefs.Save();
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return EngineHost.deltaTime; } }

		/// <summary>
		/// A fixed 0.02 that cannot be changed, whereas Unity lets the game set fixedDeltaTime.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02f; } }

		/// <summary>
		/// Always the frame's time, also inside FixedUpdate, where Unity returns fixedTime instead.
		/// </summary>
		public static float time { get { return (float)EngineHost.time; } }
	}

	/// <summary>Kept in memory, read from the host's file at start and written to it on pause and quit.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		internal static void Load(string file)
		{
			values.Clear();
			path = file;
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file)) {
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				if (parts[1] == "int") values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
				else if (parts[1] == "float") values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
				else values[parts[0]] = parts[2];
			}
		}

		/// <summary>
		/// Internal, so the game cannot call it as it can Unity's public PlayerPrefs.Save; the file
		/// is written only from Pause(true) and Quit.
		/// </summary>
		internal static void Save()
		{
			if (path == null) return;
			File.WriteAllLines(path, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }

		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }

		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void SetFloat(string key, float value) { values[key] = value; }

		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }

		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }

		public static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
	}

	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		/// <summary>
		/// Writable fields fixed at 640 by 1136, where Unity's width and height are read-only and
		/// report the real screen.
		/// </summary>
		public static int width = 640;
		public static int height = 1136;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
		public static bool autorotateToPortrait, autorotateToLandscapeLeft, autorotateToLandscapeRight, autorotateToPortraitUpsideDown;
	}

	public static class Resources
	{
		/// <summary>A blank placeholder asset named by its path.</summary>
		public static T Load<T>(string path) where T : Object
		{
			// Never gives null: any path yields a new blank instance of T, whereas Unity's
			// Resources.Load returns null when no asset is at that path.
			T asset = (T)Activator.CreateInstance(typeof(T), true);
			asset.name = path;
			return asset;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadScene(string name) { EngineHost.RequestLoad(name); }
	}
}
