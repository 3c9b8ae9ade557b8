using UnityEngine;

/// <summary>
/// Component with empty Start and Update that holds no state.
/// </summary>
public class SuperBossData : MonoBehaviour
{
    public SuperBossData()
    {
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
