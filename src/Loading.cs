using UnityEngine;
using Prime31;

/// <summary>
/// Has no logic; Start and Update are empty.
/// </summary>
public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
