/*
 * Deactivates the object it sits on when called.
 */
using UnityEngine;

public class SmokeAnimation : MonoBehaviour {

    public void DisableSmokeAnimation()
    {
        gameObject.SetActive(false);
    }
}
