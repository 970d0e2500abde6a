/*
 * Scenic visual that adds a sound after the base Build; Upgrade does not play it.
 */
using UnityEngine;

using protocol;

public class StarScenicBuildingBeh : BaseScenicBuildingBeh
{
	public override void Build(PlayerEnum hostIndex)
	{
		base.Build(hostIndex);
		FightModule.Instance().PlaySound(FightMapSoundConf.ResortBuild1);
	}
}
