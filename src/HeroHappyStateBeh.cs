/*
 * On entry, plays the happy clip for two seconds, then switches back to the idle clip.
 */
using UnityEngine;
using protocol;

public class HeroHappyStateBeh : AbsHeroStateBeh
{
    public override void OnEnter(object arg)
    {
        PlayAnimation(HeroBeh.HappyAnim, 2, OnPlayAnimDoneToIdleDelegate);
    }
}
