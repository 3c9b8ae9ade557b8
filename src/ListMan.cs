using UnityEngine;

/// <summary>
/// Holds a set of sprites for other scripts to read.
/// </summary>
public class ListMan : MonoBehaviour {
    public Sprite[] lstMan;
	// Use this for initialization
	void Start ()
    {
		
	}
}
