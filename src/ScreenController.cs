using UnityEngine;

public class ScreenController : MonoBehaviour
{
    float ratio = 0.562f;
 
    void Start()
    {
		float screenRatio = (Screen.width * 1f) / (Screen.height * 1f);
	}
}
