/*
 * Computes the screen's width-to-height ratio when the component starts.
 */
using UnityEngine;

public class ScreenController : MonoBehaviour
{
    float ratio = 0.562f;
 
    void Start()
    {
		float screenRatio = (float)Screen.width / Screen.height;
	}
}
