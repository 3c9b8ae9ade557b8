/*
 * Blinks the Next image: it starts hidden and toggles every half second for as long as this object
 * is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupManageEngame : MonoBehaviour  {

    public Image Next;

    bool isNextShown = true;
	// Use this for initialization
	void Start () {
        StartCoroutine(StartNextAnimation());
	}
	

    IEnumerator StartNextAnimation()
    {
        while (true)
        {
            if (isNextShown)
            {
                Next.enabled = false;
            }
            else
            {
                Next.enabled = true;
            }
            isNextShown = !isNextShown;
            yield return new WaitForSeconds(0.5f);
        }
    }
}
