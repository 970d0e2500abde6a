/*
 * Level-three scenic visual whose only change is its build effect, played from Build and Upgrade.
 */
using UnityEngine;

public class ScenicLv3BuildingBeh : BaseScenicBuildingBeh
{
	public override void BuildEffect()
	{
		FightModuleInstance.PlayGFX(FightMapEffectConf.BuildScenicLv3, this.transform);
	}
}
