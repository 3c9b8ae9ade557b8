/*
 * Component with an empty constructor and empty Start and Update methods.
 */
using UnityEngine;

public class HeroObject : MonoBehaviour
{
    public HeroObject()
    {
    }
	void Start()
	{

	}
	
	void Update()
	{
		
	}
}
