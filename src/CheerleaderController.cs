using UnityEngine;

/// <summary>
/// Has no behaviour yet; it only gives the object a component.
/// </summary>
public class CheerleaderController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
