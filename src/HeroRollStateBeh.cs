/*
 * Entering plays the roll animation and rolls both dice to the given points; only the second die
 * carries the caller's completion callback.
 */
using UnityEngine;

public class HeroRollStateBeh : AbsHeroStateBeh
{
	public override void OnEnter (object arg)
	{
        heroBeh.tileLayerBeh.ShowSelectedTip(heroBeh);
		HeroRollDiceData rollData = (HeroRollDiceData)arg;

		PlayAnimation(HeroBeh.RollAnim, OnPlayAnimDoneToIdleDelegate);

		heroBeh.diceBeh1.Roll(rollData.point1, "02_01", null);
        heroBeh.diceBeh2.Roll(rollData.point2, "02_02", rollData.playAnimationDoneDelegate);
	}
}
