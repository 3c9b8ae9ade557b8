using UnityEngine;

/// <summary>
/// Component with empty lifecycle methods that adds no behaviour.
/// </summary>
public class HireObject : MonoBehaviour
{
    public HireObject()
    {
    }
	// Use this for initialization
	void Start()
	{
	}
	// Update is called once per frame
	void Update()
	{
	}
	
}
