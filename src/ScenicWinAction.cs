/*
 * Plays the scenic-win effect from the "302new" fight-map effect config on the tile layer and
 * completes at once, without waiting for the effect to finish.
 */
using UnityEngine;
using protocol;
using config;

// 地标庆祝Action
public class ScenicWinAction : AbsTeachingAction
{
    public ScenicWinAction(AbsTeaching teaching) : base(teaching)
    {

    }

    public override void Start()
    {
        FightModule.Instance().PlayGFX(Config.Instance().GetFightMapEffectConfig("302new").MonoScenicWin, GetTileLayer().transform);

        HandleDone();
    }
}
