/*
 * Plain data holder for one hire type: its stats, level-up and heart-up ratios and level cap, all
 * set by the constructor.
 */
using UnityEngine;

public class HireData {

    public string TypeHire;
    public int DPS;
    public int Heart;
    public float RatioLevelup;
    public float RatioHeartup;
    public int LevelMax;
    public HireData(string TypeHire, int DPS, int Heart, float RatioLevelup, float RatioHeartup, int LevelMax)
    {
        this.TypeHire = TypeHire;
        this.DPS = DPS;
        this.Heart = Heart;
        this.RatioLevelup = RatioLevelup;
        this.RatioHeartup = RatioHeartup;
        this.LevelMax = LevelMax;
    }
}
