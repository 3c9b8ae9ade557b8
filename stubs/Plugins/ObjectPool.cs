// Stand-in for the ObjectPool plug-in: Spawn takes a recycled copy of a prefab or makes one;
// Recycle deactivates a copy and keeps it for the next Spawn. Written from the game's calls.
using System.Collections.Generic;
using UnityEngine;

public static class ObjectPool
{
	static readonly Dictionary<GameObject, List<GameObject>> pooled = new Dictionary<GameObject, List<GameObject>>();
	static readonly Dictionary<GameObject, GameObject> prefabOf = new Dictionary<GameObject, GameObject>();

	public static T Spawn<T>(this T prefab, Transform parent) where T : Component
	{
		List<GameObject> list;
		if (!pooled.TryGetValue(prefab.gameObject, out list)) pooled[prefab.gameObject] = list = new List<GameObject>();
		list.RemoveAll(o => o == null);
		GameObject obj;
		if (list.Count > 0) {
			obj = list[0];
			list.RemoveAt(0);
		} else {
			obj = Object.Instantiate(prefab.gameObject);
			prefabOf[obj] = prefab.gameObject;
		}
		obj.transform.parent = parent;
		obj.SetActive(true);
		return obj.GetComponent<T>();
	}

	public static void Recycle(this GameObject obj)
	{
		obj.SetActive(false);
		GameObject prefab;
		if (prefabOf.TryGetValue(obj, out prefab) && !pooled[prefab].Contains(obj)) pooled[prefab].Add(obj);
	}
}
