/*
 * Entering plays the pay animation and hands over the done-to-idle callback.
 */
using UnityEngine;


public class HeroPayStateBeh : AbsHeroStateBeh
{
	public override void OnEnter (object arg)
	{
		PlayAnimation(HeroBeh.PayAnim, 2f, OnPlayAnimDoneToIdleDelegate);
	}
}
