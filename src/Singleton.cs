using UnityEngine;

/// <summary>
/// Base of the game's one-of-a-kind components. Instance is the registered instance, else the
/// scene's object of that type, else a new object with it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get {
			if (instance == null) {
				instance = (T)FindObjectOfType(typeof(T));
				if (instance == null) {
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}

	protected void Awake()
	{
		instance = this as T;
	}
}
