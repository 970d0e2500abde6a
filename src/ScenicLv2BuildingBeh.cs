/*
 * Level-two scenic visual whose only change is its build effect, played from Build and Upgrade.
 */
using UnityEngine;


using protocol;

public class ScenicLv2BuildingBeh : BaseScenicBuildingBeh
{
	public override void BuildEffect()
	{
		FightModuleInstance.PlayGFX(FightMapEffectConf.BuildScenicLv2, this.transform);
	}
}
