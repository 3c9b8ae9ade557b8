/*
 * Plain class with only an empty constructor; it holds no state.
 */
using UnityEngine;

public class SkillFire{

    public SkillFire()
    {
    }
}
