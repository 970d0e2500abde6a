/*
 * On entry, plays the pay clip for two seconds, then deactivates the hero's whole GameObject.
 */
using UnityEngine;
using protocol;

public class HeroBrokeStateBeh : AbsHeroStateBeh
{
    public override void OnEnter(object arg)
    {
        PlayAnimation(HeroBeh.PayAnim, 2, OnBrokeAnimationDoneDelegate);
    }

    void OnBrokeAnimationDoneDelegate()
    {
        heroBeh.gameObject.SetActive(false);
    }
}
