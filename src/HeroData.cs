/*
 * Component with only an empty constructor; holds no data or behaviour.
 */
using UnityEngine;

public class HeroData : MonoBehaviour
{
    public HeroData()
    {
    }
}
