/*
 * Manages a scenic tile that holds at most one building level, kept in curBuildLevel with Level0
 * meaning empty. Build and Downgrade act on the first member of a set expected to hold one level.
 * Build either builds directly on an empty tile or destroys the current level and upgrades after
 * the duration its Destroy returns. Downgrade replaces the level at once without waiting, and
 * UpdateLevel sets it without animation. Cost queries read the tile's config lists at level minus
 * one.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using Thrift.Collections;

using protocol;

public class ScenicBuildingManager : AbsBuildingManager
{
	public BaseScenicBuildingBeh level1BuildingBeh;
	public BaseScenicBuildingBeh level2BuildingBeh;
	public BaseScenicBuildingBeh level3BuildingBeh;

	private BuildLevel curBuildLevel;
	private static List<BuildLevel> allBuildLevelList = new List<BuildLevel>();
	static ScenicBuildingManager()
	{
		for (BuildLevel bl = BuildLevel.Level1; bl <= BuildLevel.Level3; ++bl)
		{
			allBuildLevelList.Add(bl);
		}
	}

	/// <summary>
	/// curBuildLevel changes at once, although on an upgrade the new building appears only after
	/// the wait.
	/// </summary>
	public override void Build(PlayerEnum hostIndex, THashSet<BuildLevel> buildLevelSet)
	{
		LogModule.LogAssert(buildLevelSet.Count == 1, "Error Scenic Build: " + buildLevelSet.Count);
		foreach (BuildLevel bl in buildLevelSet)
		{
			if (curBuildLevel == BuildLevel.Level0)
			{
				BaseScenicBuildingBeh beh = GetScenicBuildingBeh(bl);
				beh.Build(hostIndex);
			}
			else
			{
				BaseScenicBuildingBeh destroyBeh = GetScenicBuildingBeh(curBuildLevel);
				float destoryDuration = destroyBeh.Destroy();
				BaseScenicBuildingBeh buildingBeh = GetScenicBuildingBeh(bl);
				StartCoroutine(WaitForUpgrade(destoryDuration, buildingBeh, hostIndex));
			}
			curBuildLevel = bl;
			break;
		}
	}

	/// <summary>
	/// A null or empty set changes nothing, and a Level0 member is skipped without updating
	/// curBuildLevel.
	/// </summary>
	public override void UpdateLevel(PlayerEnum hostIndex, THashSet<BuildLevel> buildLevelSet)
	{
		if (buildLevelSet == null || buildLevelSet.Count == 0)
		{
			return;
		}
		LogModule.LogAssert(buildLevelSet.Count == 1, "Error Build Level Set Count: " + buildLevelSet.Count);
		foreach (BuildLevel bl in buildLevelSet)
		{
			if (bl == BuildLevel.Level0)
			{
				continue;
			}
			BaseScenicBuildingBeh buildingBeh = GetScenicBuildingBeh(bl);
			buildingBeh.UpdateLevel(hostIndex);
			curBuildLevel = bl;
			break;
		}
	}

	private IEnumerator WaitForUpgrade(float duration, BaseScenicBuildingBeh buildingBeh, PlayerEnum hostIndex)
	{
		yield return new WaitForSeconds(duration);
		buildingBeh.Upgrade(hostIndex);
	}

	public override void ExchangeHost(PlayerEnum hostIndex)
	{
		if (curBuildLevel == BuildLevel.Level0)
		{
			return;
		}
		BaseScenicBuildingBeh beh = GetScenicBuildingBeh(curBuildLevel);
		beh.ExchangeHost(hostIndex);
	}

	/// <summary>
	/// The remaining level is built immediately, overlapping the old zoom-out; a Level0 remaining
	/// level leaves the tile empty.
	/// </summary>
	public override void Downgrade(PlayerEnum hostIndex, THashSet<BuildLevel> leftBuildingSet)
	{
		LogModule.LogAssert(leftBuildingSet.Count == 1, "Error Scenic Downgrade: " + leftBuildingSet.Count);
		foreach (BuildLevel bl in leftBuildingSet)
		{
			BaseScenicBuildingBeh destroyBeh = GetScenicBuildingBeh(curBuildLevel);
			float destoryDuration = destroyBeh.Destroy();
			if (bl != BuildLevel.Level0)
			{
				BaseScenicBuildingBeh buildingBeh = GetScenicBuildingBeh(bl);
				buildingBeh.Build(hostIndex);
			}
			curBuildLevel = bl;
			break;
		}
	}

	public override void Destroy()
	{
		if (curBuildLevel == BuildLevel.Level0)
		{
			return;
		}
		BaseScenicBuildingBeh beh = GetScenicBuildingBeh(curBuildLevel);
		beh.Destroy();
		curBuildLevel = BuildLevel.Level0;
	}

	/// <summary>
	/// Only an empty tile offers anything, and then only Level1; null once something stands.
	/// </summary>
	public override THashSet<BuildLevel> GetBuildableLevelSet(int ring)
	{
		if (curBuildLevel != BuildLevel.Level0)
		{
			return null;
		}
		return new THashSet<BuildLevel>() { BuildLevel.Level1 };
	}

	public override void SetTouchEnable(bool enable)
	{
		level1BuildingBeh.SetTouchEnable(enable);
		level2BuildingBeh.SetTouchEnable(enable);
		level3BuildingBeh.SetTouchEnable(enable);
	}

	/// <summary>
	/// Level1 is Buildable on an empty tile, the current level is Built and all others are UnBuild;
	/// distance is always 0.
	/// </summary>
	public override List<BuildInfo> GetBuildInfoList(int ring)
	{
		List<BuildInfo> buildInfoList = new List<BuildInfo>();
		int distance = 0;
		foreach (BuildLevel bl in allBuildLevelList)
		{
			BuildState buildState = BuildState.UnBuild;
			if (curBuildLevel == BuildLevel.Level0 && bl == BuildLevel.Level1)
			{
				buildState = BuildState.Buildable;
			}
			else if (curBuildLevel != BuildLevel.Level0 && bl == curBuildLevel)
			{
				buildState = BuildState.Built;
			}
			int lv1 = (int)bl - 1;
			int fixedAssets = buildTileBeh.fightingPointConfig.BuildCostList[lv1];
			int toll = buildTileBeh.fightingPointConfig.TollCostList[lv1];
			BaseScenicBuildingBeh beh = GetScenicBuildingBeh(bl);
			BuildInfo buildInfo = new BuildInfo(buildState, fixedAssets, toll, 0, beh.baseSpriteName);
			buildInfoList.Add(buildInfo);
		}
		return buildInfoList;
	}

	public override bool HasBuilt()
	{
		Debug.Log(curBuildLevel);
		return curBuildLevel != BuildLevel.Level0;
	}

	/// <summary>
	/// Always the level-one build cost, whatever level stands.
	/// </summary>
	public override int GetFixedAssets()
	{
		return buildTileBeh.fightingPointConfig.BuildCostList[0];
	}

	/// <summary>
	/// Toll of the current level; 0 when the tile is empty.
	/// </summary>
	public override int GetToll()
	{
		if (curBuildLevel == BuildLevel.Level0)
		{
			return 0;
		}
		int buildingLevel = (int)curBuildLevel - 1;
		LogModule.LogAssert(0 <= buildingLevel && buildingLevel < buildTileBeh.fightingPointConfig.TollCostList.Count, "Out Of Range: " + buildingLevel);
		return buildTileBeh.fightingPointConfig.TollCostList[buildingLevel];
	}

	public override int GetBuildingSortInLayer()
	{
		return level1BuildingBeh.sprite.SortingOrder;
	}

	/// <summary>
	/// Levels other than 1 to 3 log an exception and return null.
	/// </summary>
	private BaseScenicBuildingBeh GetScenicBuildingBeh(BuildLevel buildLevel)
	{
		switch (buildLevel)
		{
			case BuildLevel.Level1:
				return level1BuildingBeh;
			case BuildLevel.Level2:
				return level2BuildingBeh;
			case BuildLevel.Level3:
				return level3BuildingBeh;
			default:
				LogModule.LogException("Error Build Level: " + buildLevel, null);
				return null;
		}		
	}
}
