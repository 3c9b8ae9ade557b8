// Stand-in for the Unity engine: objects, components, behaviours, transforms and coroutines.
// It renders nothing; it keeps the objects and runs their messages the way the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsDead { get { return destroyed; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (ReferenceEquals(b, null)) return a.IsDead;
			if (ReferenceEquals(a, null)) return b.IsDead;
			return false;
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !(o == null); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name; }

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// A component passed in takes its whole GameObject with it, whereas Unity's Destroy on
			// a component removes only that component.
			if (!ReferenceEquals(go, null)) EngineHost.pendingDestroy.Add(go);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// Marks the root of the hierarchy, so the whole tree is kept; Unity keeps only root
			// objects and warns when given a child.
			if (!ReferenceEquals(go, null)) go.transform.Root.gameObject.keepOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in EngineHost.objects.ToArray()) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components) {
					if (type.IsInstanceOfType(c)) return c;
				}
			}
			return null;
		}

		/// <summary>Copies a GameObject with its children and components; references inside the copy to
		/// the original's own objects and components point at their copies.</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool held = EngineHost.holdLifecycle;
			EngineHost.holdLifecycle = true;
			GameObject copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			}
			EngineHost.holdLifecycle = held;
			if (!held && copy.activeInHierarchy) copy.Activate(true);
			return (T)map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.activeSelf = source.activeSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				map[c] = copy.AddComponent(c.GetType());
			}
			foreach (Transform child in source.transform.children.ToArray()) {
				CloneTree(child.gameObject, map).transform.parent = copy.transform;
			}
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				// Copies every instance field, private and non-serialized ones too, where Unity
				// copies only serialized fields; other references such as lists are shared with
				// the original, and only single Object references and Object arrays are pointed at
				// the copies.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(from);
					Object mapped;
					if (value is Object o && map.TryGetValue(o, out mapped)) {
						value = mapped;
					} else if (value is Object[] array) {
						Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
						for (int i = 0; i < array.Length; i++) {
							copy.SetValue(array[i] != null && map.TryGetValue(array[i], out mapped) ? mapped : array[i], i);
						}
						value = copy;
					}
					f.SetValue(to, value);
				}
			}
			((Behaviour)to).enabled = ((Behaviour)from).enabled;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		public bool activeSelf { get; internal set; } = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			// Each new object gets a RectTransform, where Unity gives a plain Transform, so a cast
			// to RectTransform succeeds on any object.
			RectTransform rt = new RectTransform();
			rt.go = this;
			components.Add(rt);
			EngineHost.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy && !EngineHost.holdLifecycle) Activate(!was);
		}

		/// <summary>Sends OnEnable (with Awake the first time) or OnDisable down the hierarchy.</summary>
		internal void Activate(bool on)
		{
			if (on) {
				WakeComponents();
			} else {
				EngineHost.StopCoroutines(this);
				foreach (Component c in components.ToArray()) {
					if (c is MonoBehaviour mb && mb.awoken && mb.enabled) mb.Send("OnDisable");
				}
			}
			foreach (Transform child in transform.children.ToArray()) {
				if (child.gameObject.activeSelf) child.gameObject.Activate(on);
			}
		}

		/// <summary>Awake (the first time) and OnEnable to its behaviours; its animator's clip restarts.</summary>
		internal void WakeComponents()
		{
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour mb) mb.Wake();
				else if (c is Animator a) a.Restart();
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) {
				if (c is T t) return t;
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) {
				if (c is T t) found.Add(t);
			}
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour mb) {
				EngineHost.behaviours.Add(mb);
				if (!EngineHost.holdLifecycle && activeInHierarchy) mb.Wake();
			}
			if (c is Animator a) EngineHost.animators.Add(a);
			return c;
		}

		/// <summary>Calls the method on every component that has it, at any visibility.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool found = false;
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour mb && mb.Send(methodName, value)) found = true;
			}
			if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return go.transform; } }

		public override string name { get { return go.name; } set { go.name = value; } }

		internal override bool IsDead { get { return destroyed || go == null; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it sends no OnEnable or OnDisable, which Unity sends when
		/// enabled is set.
		/// </summary>
		public bool enabled = true;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal int resumeFrame;
		internal double resumeTime;
		internal bool done;

		/// <summary>Runs the body to its next yield and notes when it may go on.</summary>
		internal void Step()
		{
			bool more;
			try {
				more = routine.MoveNext();
			} catch (Exception e) {
				Debug.LogException(e);
				more = false;
			}
			if (!more) {
				done = true;
				return;
			}
			resumeFrame = EngineHost.frame + 1;
			// Any other yielded value, even a Coroutine, waits just one frame, whereas Unity waits
			// for a yielded Coroutine to finish.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeTime = wait != null ? EngineHost.time + wait.seconds : 0;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Finds a message by name at any visibility, most-derived class first.</summary>
		internal static MethodInfo FindMessage(Type type, string methodName)
		{
			MethodInfo found;
			if (messages.TryGetValue((type, methodName), out found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name == methodName && m.GetParameters().Length <= 1) {
						found = m;
						break;
					}
				}
			}
			messages[(type, methodName)] = found;
			return found;
		}

		internal bool Send(string methodName, object value = null)
		{
			MethodInfo m = FindMessage(GetType(), methodName);
			if (m == null) return false;
			try {
				object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
				if (result is IEnumerator routine && methodName == "Start") StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		internal void Wake()
		{
			if (!awoken) {
				awoken = true;
				Send("Awake");
			}
			if (enabled && gameObject.activeInHierarchy) Send("OnEnable");
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Begin(routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = FindMessage(GetType(), methodName);
			return m == null ? null : Begin((IEnumerator)m.Invoke(this, null), methodName);
		}

		Coroutine Begin(IEnumerator routine, string methodName)
		{
			if (!gameObject.activeInHierarchy || IsDead) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = this, routine = routine, methodName = methodName };
			EngineHost.coroutines.Add(co);
			co.Step();
			return co;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine co in EngineHost.coroutines) {
				if (co.owner == this && co.methodName == methodName) co.done = true;
			}
		}

		public void StopCoroutine(Coroutine routine) { routine.done = true; }

		public void StopAllCoroutines()
		{
			foreach (Coroutine co in EngineHost.coroutines) {
				if (ReferenceEquals(co.owner, this)) co.done = true;
			}
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 point;

		/// <summary>
		/// Position and localPosition are the same point, so parenting never offsets a child as it
		/// does in Unity, where position is in world space.
		/// </summary>
		public Vector3 position { get { return point; } set { point = value; } }

		public Vector3 localPosition { get { return point; } set { point = value; } }

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles;

		internal Transform Root { get { return ReferenceEquals(parentTransform, null) ? this : parentTransform.Root; } }

		public Transform parent
		{
			get { return parentTransform; }
			set {
				bool was = gameObject.activeInHierarchy;
				if (!ReferenceEquals(parentTransform, null)) parentTransform.children.Remove(this);
				parentTransform = value;
				if (!ReferenceEquals(value, null)) value.children.Add(this);
				if (was != gameObject.activeInHierarchy && !EngineHost.holdLifecycle) gameObject.Activate(!was);
			}
		}

		public void SetParent(Transform p) { parent = p; }
	}

	/// <summary>Every GameObject's transform; anchoredPosition is the same point as position.</summary>
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition
		{
			get { return point; }
			set { point = new Vector3(value.x, value.y, point.z); }
		}
	}
}
