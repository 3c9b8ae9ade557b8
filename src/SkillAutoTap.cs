/*
 * Plain data holder for three integer values, all set by the constructor.
 */
using UnityEngine;

public class SkillAutoTap{

    public int Times;
    public int Sec;
    public int Heart;
    public SkillAutoTap(int Times, int Sec, int Heart)
    {
        this.Times = Times;
        this.Sec = Sec;
        this.Heart = Heart;
    }
}
