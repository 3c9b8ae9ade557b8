/*
 * Component whose constructor, Start and Update are all empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class SuperBossObject : MonoBehaviour
{
    public SuperBossObject()
    {
    }

    void Start()
    {

    }

    void Update()
    {

    }

}
