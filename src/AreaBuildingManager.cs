/*
 * Shows an area tile's buildings across five levels: levels one to four build up in steps, and
 * level five, the landmark, replaces all the lower ones. curBuildLevelSet records which levels
 * count as built, with Level0 kept out of it, and most methods read or rewrite it. Build and
 * Downgrade animate changes, with per-level builds staggered through coroutines, while UpdateLevel
 * redraws a given state without build animations. One display rule holds throughout: a lone Level1
 * shows its flag, houses hide the flag, and the landmark hides everything else. Cost and toll
 * queries index the tile's config lists by level minus one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Thrift.Collections;
using UnityEngine;

using protocol;

public class AreaBuildingManager : AbsBuildingManager
{
	/// <summary>
	/// Landmark level; once it is in curBuildLevelSet, GetBuildableLevelSet offers nothing more.
	/// </summary>
	public static readonly BuildLevel MostBuildableLevel = BuildLevel.Level5;
	/// <summary>
	/// Seconds between successive house builds in Build, multiplied by each level's position in the
	/// sorted list.
	/// </summary>
	public static readonly float BuildInterval = 0.8f;
	/// <summary>
	/// Delay before the landmark appears, giving the destroyed houses and flag time to go.
	/// </summary>
	public static readonly float houseDestroyInterval = 1.0f;
	/// <summary>
	/// Extra delay added to every house build when the level-one flag has to be removed first.
	/// </summary>
	public static readonly float flagDestroyInterval = 1.0f;

	/// <summary>
	/// GetAreaBuildingBeh maps each BuildLevel to one of these slots. Build casts level 1 to
	/// LandAreaBuildingBeh and level 5 to LandmarkAreaBuildingBeh, so those slots must hold those
	/// types.
	/// </summary>
	public BaseAreaBuildingBeh level1BuildingBeh;
	public BaseAreaBuildingBeh level2BuildingBeh;
	public BaseAreaBuildingBeh level3BuildingBeh;
	public BaseAreaBuildingBeh level4BuildingBeh;
	public BaseAreaBuildingBeh level5BuildingBeh;

	/// <summary>
	/// Filled once with Level1 through Level5 in ascending order, so GetBuildInfoList reports its
	/// entries in level order.
	/// </summary>
	public static List<BuildLevel> allBuildLevelList = new List<BuildLevel>();
	static AreaBuildingManager()
	{
		for (BuildLevel bl = BuildLevel.Level1; bl <= BuildLevel.Level5; ++bl)
		{
			allBuildLevelList.Add(bl);
		}
	}

	/// <summary>
	/// Level1 stays recorded here even after houses hide its flag, so a count of one means only the
	/// flag stands.
	/// </summary>
	private THashSet<BuildLevel> curBuildLevelSet = new THashSet<BuildLevel>();

	/// <summary>
	/// Animates the new levels and then records them. Each non-Level0 entry of buildLevelSet is
	/// expected to be absent from curBuildLevelSet, as the closing assertion checks.
	/// </summary>
	public override void Build(PlayerEnum hostIndex, THashSet<BuildLevel> buildLevelSet)
	{
		THashSet<BuildLevel> addBuildLevelSet = GetAddBuildLevelSet(buildLevelSet, curBuildLevelSet);
		if (addBuildLevelSet.Contains(MostBuildableLevel))
		{	// need to destroy; build most buildable level
			LogModule.LogAssert(curBuildLevelSet.Contains(BuildLevel.Level1) && curBuildLevelSet.Contains(BuildLevel.Level2)
				&& curBuildLevelSet.Contains(BuildLevel.Level3) && curBuildLevelSet.Contains(BuildLevel.Level4), "Error Build: " + curBuildLevelSet.Count);
			// The flag and all houses are destroyed together, and the landmark then waits
			// houseDestroyInterval.
			foreach (BuildLevel bl in curBuildLevelSet)
			{
				if (bl == BuildLevel.Level0)
				{
					continue;
				}
				BaseAreaBuildingBeh beh = GetAreaBuildingBeh(bl);
				beh.Destroy();
			}
			LandmarkAreaBuildingBeh buildingBeh = (LandmarkAreaBuildingBeh)GetAreaBuildingBeh(MostBuildableLevel);
			StartCoroutine(WaitForBuilding(houseDestroyInterval, buildingBeh, hostIndex));
		}
		else
		{
			bool hasFlag = false;
			// When houses arrive together with Level1, the flag is never shown: Level1 is still
			// recorded below but not built.
			if (addBuildLevelSet.Count > 1)
			{
				if (addBuildLevelSet.Contains(BuildLevel.Level1))
				{
					addBuildLevelSet.Remove(BuildLevel.Level1);
				}
			}
			// Only the flag stands and houses are coming, so the flag is removed and every house
			// is pushed back by flagDestroyInterval.
			if (curBuildLevelSet.Count == 1 && addBuildLevelSet.Count > 0)
			{
				LandAreaBuildingBeh buildingBeh = (LandAreaBuildingBeh)GetAreaBuildingBeh(BuildLevel.Level1);
				buildingBeh.Destroy();
				hasFlag = true;
			}
			List<BuildLevel> levelList = addBuildLevelSet.ToList();
			// Ascending order so lower houses rise first. Example: current {Level1}, adding
			// {Level3, Level2} gives [Level2, Level3] with delays 0*0.8+1.0 = 1.0 and 1*0.8+1.0 =
			// 1.8 seconds.
			levelList.Sort(BuildLevelCompare);
			for (int i = 0; i < levelList.Count; ++i)
			{
				BuildLevel bl = levelList[i];
				if (bl == BuildLevel.Level0)
				{
					continue;
				}
				BaseAreaBuildingBeh beh = GetAreaBuildingBeh(bl);
				StartCoroutine(WaitForBuilding(hasFlag ? i * BuildInterval + flagDestroyInterval : i * BuildInterval, beh, hostIndex));
			}
		}
		// Records the whole requested set, including a Level1 whose build was skipped above.
		foreach (BuildLevel bl in buildLevelSet)
		{
			if (bl == BuildLevel.Level0)
			{
				continue;
			}
			LogModule.LogAssert(!curBuildLevelSet.Contains(bl), "Already Exist: " + bl);
			curBuildLevelSet.Add(bl);
		}
	}

	/// <summary>
	/// Redraws a known state without build animations; Downgrade uses it. An empty set returns with
	/// nothing changed. The passed set becomes curBuildLevelSet itself, so removing Level0 also
	/// alters the caller's set, and later calls to Build change it too.
	/// </summary>
	public override void UpdateLevel(PlayerEnum hostIndex, THashSet<BuildLevel> buildLevelSet)
	{
		if (buildLevelSet.Count == 0)
		{
			return;
		}
		curBuildLevelSet = buildLevelSet;
		if (curBuildLevelSet.Contains(BuildLevel.Level0))
		{
			curBuildLevelSet.Remove(BuildLevel.Level0);
		}
		// Landmark only; the houses and flag stay hidden.
		if (buildLevelSet.Contains(MostBuildableLevel))
		{
			BaseAreaBuildingBeh beh = GetAreaBuildingBeh(MostBuildableLevel);
			beh.UpdateLevel(hostIndex);
		}
		else if (buildLevelSet.Count == 1)
		{
			// A single recorded level must be Level1, shown as the flag.
			LogModule.LogAssert(buildLevelSet.Contains(BuildLevel.Level1), "Error Build: 0");
			foreach (BuildLevel bl in buildLevelSet)
			{
				BaseAreaBuildingBeh beh = GetAreaBuildingBeh(bl);
				beh.UpdateLevel(hostIndex);
			}
		}
		else
		{
			// Houses are present, so each one is shown and the Level1 flag is left out.
			foreach (BuildLevel bl in buildLevelSet)
			{
				if (bl == BuildLevel.Level1)
				{
					continue;
				}
				BaseAreaBuildingBeh beh = GetAreaBuildingBeh(bl);
				beh.UpdateLevel(hostIndex);
			}
		}
	}

	/// <summary>
	/// Orders levels by ascending enum value for List.Sort.
	/// </summary>
	private int BuildLevelCompare(BuildLevel bl1, BuildLevel bl2)
	{
		return bl1 - bl2;
	}

	/// <summary>
	/// Each scheduled build starts its wait at the same Build call, so the delays are absolute
	/// offsets from that call.
	/// </summary>
	private IEnumerator WaitForBuilding(float duration, BaseAreaBuildingBeh buildingBeh, PlayerEnum hostIndex)
	{
		yield return new WaitForSeconds(duration);
		buildingBeh.Build(hostIndex);
	}

	/// <summary>
	/// Recolours every recorded level for the new owner, including a Level1 whose flag may be
	/// hidden.
	/// </summary>
	public override void ExchangeHost(PlayerEnum hostIndex)
	{
		foreach (BuildLevel bl in curBuildLevelSet)
		{
			if (bl == BuildLevel.Level0)
			{
				continue;
			}
			BaseAreaBuildingBeh beh = GetAreaBuildingBeh(bl);
			beh.ExchangeHost(hostIndex);
		}
	}

	/// <summary>
	/// Destroys the levels in curBuildLevelSet that are missing from leftBuildLevelSet, then adopts
	/// leftBuildLevelSet without Level0 and redraws it through UpdateLevel. Example: current
	/// {1,2,3} and left {1,2} destroy level 3, then house 2 is shown without the flag.
	/// </summary>
	public override void Downgrade(PlayerEnum hostIndex, THashSet<BuildLevel> leftBuildLevelSet)
	{
		THashSet<BuildLevel> destroyBuildLevelSet = GetAddBuildLevelSet(curBuildLevelSet, leftBuildLevelSet);
		foreach (BuildLevel bl in destroyBuildLevelSet)
		{
			if (bl == BuildLevel.Level0)
			{
				continue;
			}
			BaseAreaBuildingBeh beh = GetAreaBuildingBeh(bl);
			beh.Destroy();
		}
		curBuildLevelSet = leftBuildLevelSet;
		if (curBuildLevelSet.Contains(BuildLevel.Level0))
		{
			curBuildLevelSet.Remove(BuildLevel.Level0);
		}
		if (curBuildLevelSet.Count == 1 && curBuildLevelSet.Contains(BuildLevel.Level0))
		{
			hostIndex = PlayerEnum.None;
		}
		else
		{
			UpdateLevel(hostIndex, curBuildLevelSet);
		}
	}

	/// <summary>
	/// Clears the set object itself, so a set handed in through UpdateLevel or Downgrade is emptied
	/// as well.
	/// </summary>
	public override void Destroy()
	{
		foreach (BuildLevel bl in curBuildLevelSet)
		{
			if (bl == BuildLevel.Level0)
			{
				continue;
			}
			BaseAreaBuildingBeh beh = GetAreaBuildingBeh(bl);
			beh.Destroy();
		}
		curBuildLevelSet.Clear();
	}

	/// <summary>
	/// Returns null once the landmark exists. When the count equals the landmark's level number
	/// minus one, only the landmark is offered.
	/// </summary>
	public override THashSet<BuildLevel> GetBuildableLevelSet(int ring)
	{
		if (curBuildLevelSet.Contains(MostBuildableLevel))
		{
			return null;
		}
		THashSet<BuildLevel> buildableBuildlevelSet = new THashSet<BuildLevel>();
		if (curBuildLevelSet.Count == (int)MostBuildableLevel - 1)
		{	// most buildable level
			buildableBuildlevelSet.Add(MostBuildableLevel);
		}
		else
		{
			// Candidates run from level 1 up to ring plus the map's BuildingSpeed, capped below
			// the landmark; ring 1 and speed 2 allow levels 1 to 3.
			int maxBuildLevel = ring + FightModule.Instance().FightMapConf.BuildingSpeed;
			THashSet<BuildLevel> canBuildBuildLevelSet = new THashSet<BuildLevel>();
			for (int i = 1; i <= maxBuildLevel && i < (int)MostBuildableLevel; ++i)
			{
				LogModule.LogAssert(System.Enum.IsDefined(typeof(BuildLevel), i), "Error enum index: " + i);
				canBuildBuildLevelSet.Add((BuildLevel)i);
			}
			foreach (BuildLevel bl in curBuildLevelSet)
			{
				if (canBuildBuildLevelSet.Contains(bl))
				{
					canBuildBuildLevelSet.Remove(bl);
				}
			}
			// Affordability is checked against the local player's hero, not against the tile's
			// host.
			HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(FightModule.Instance().MyPlayerIndex);
			int totalCost = 0;
			// Costs accumulate in the set's enumeration order, and the loop stops at the first
			// level the running total can't cover. Example: costs 100 then 250 against 300 cash
			// give 100, which fits, then 350, which does not, so only the first level is offered.
			foreach (BuildLevel bl in canBuildBuildLevelSet)
			{
				int lv1 = (int)bl - 1;
				totalCost += buildTileBeh.fightingPointConfig.BuildCostList[lv1];
				if (totalCost <= heroBeh.Cash)
				{
					buildableBuildlevelSet.Add(bl);
				}
				else
				{
					break;
				}
			}
		}
		return buildableBuildlevelSet;
	}

	/// <summary>
	/// Every slot is greyed or restored, whether it is built or not.
	/// </summary>
	public override void SetTouchEnable(bool enable)
	{
		level1BuildingBeh.SetTouchEnable(enable);
		level2BuildingBeh.SetTouchEnable(enable);
		level3BuildingBeh.SetTouchEnable(enable);
		level4BuildingBeh.SetTouchEnable(enable);
		level5BuildingBeh.SetTouchEnable(enable);
	}

	/// <summary>
	/// Each level is Built if recorded, otherwise Buildable up to BuildingSpeed plus ring, else
	/// UnBuild. distance is the level minus that limit: with a limit of 3, level 5 is UnBuild at 2
	/// and an unbuilt level 2 is Buildable at -1.
	/// </summary>
	public override List<BuildInfo> GetBuildInfoList(int ring)
	{
		List<BuildInfo> buildInfoList = new List<BuildInfo>();
		foreach (BuildLevel bl in allBuildLevelList)
		{
			BuildState buildState = BuildState.Buildable;
			int distance = 0;
			if (curBuildLevelSet.Contains(bl))
			{
				buildState = BuildState.Built;
			}
			else
			{
				int buildingSpeed = FightModule.Instance().FightMapConf.BuildingSpeed;
				int maxBuildableLevel = buildingSpeed + ring;
				buildState = ((int)bl <= maxBuildableLevel) ? BuildState.Buildable : BuildState.UnBuild;
				distance = (int)bl - maxBuildableLevel;
			}
			int lv1 = (int)bl - 1;
			int fixedAssets = buildTileBeh.fightingPointConfig.BuildCostList[lv1];
			int toll = buildTileBeh.fightingPointConfig.TollCostList[lv1];
			BaseAreaBuildingBeh beh = GetAreaBuildingBeh(bl);
			// An unassigned slot gives null and is left out of the list.
			if (beh != null)
			{
				BuildInfo buildInfo = new BuildInfo(buildState, fixedAssets, toll, distance, beh.baseSpriteName);
				buildInfoList.Add(buildInfo);
			}
		}
		return buildInfoList;
	}

	/// <summary>
	/// True only when some level 1 to 5 is recorded.
	/// </summary>
	public override bool HasBuilt()
	{
		return curBuildLevelSet.Contains(BuildLevel.Level1) || curBuildLevelSet.Contains(BuildLevel.Level2)
			|| curBuildLevelSet.Contains(BuildLevel.Level3) || curBuildLevelSet.Contains(BuildLevel.Level4)
			|| curBuildLevelSet.Contains(BuildLevel.Level5);
	}

	/// <summary>
	/// Levels 1 and 2, for example, add BuildCostList[0] and BuildCostList[1].
	/// </summary>
	public override int GetFixedAssets()
	{
		int assets = 0;
		foreach (BuildLevel bl in curBuildLevelSet)
		{
			if (bl == BuildLevel.Level0)
			{
				continue;
			}
			int buildingLevel = (int)bl - 1;
			LogModule.LogAssert(0 <= buildingLevel && buildingLevel < buildTileBeh.fightingPointConfig.BuildCostList.Count, "Out Of Range: " + buildingLevel);
			assets += buildTileBeh.fightingPointConfig.BuildCostList[buildingLevel];
		}
		return assets;
	}

	/// <summary>
	/// Sums the tolls of the recorded levels; returns 0 when the tile has no config.
	/// </summary>
	public override int GetToll()
	{
		if (buildTileBeh.fightingPointConfig == null)
		{
			return 0;
		}
		int toll = 0;
		foreach (BuildLevel bl in curBuildLevelSet)
		{
			if (bl == BuildLevel.Level0)
			{
				continue;
			}
			int buildingLevel = (int)bl - 1;
			LogModule.LogAssert(0 <= buildingLevel && buildingLevel < buildTileBeh.fightingPointConfig.BuildCostList.Count, "Out Of Range: " + buildingLevel);
			toll += buildTileBeh.fightingPointConfig.TollCostList[buildingLevel];
		}
		return toll;
	}

	/// <summary>
	/// Level two's sorting order stands for the whole area.
	/// </summary>
	public override int GetBuildingSortInLayer()
	{
		return level2BuildingBeh.sprite.SortingOrder;
	}

	/// <summary>
	/// Level0 or any other unmapped value logs an exception and returns null, which is why callers
	/// skip Level0 first.
	/// </summary>
	private BaseAreaBuildingBeh GetAreaBuildingBeh(BuildLevel buildLevel)
	{
		switch (buildLevel)
		{
			case BuildLevel.Level1:
				return level1BuildingBeh;
			case BuildLevel.Level2:
				return level2BuildingBeh;
			case BuildLevel.Level3:
				return level3BuildingBeh;
			case BuildLevel.Level4:
				return level4BuildingBeh;
			case BuildLevel.Level5:
				return level5BuildingBeh;
			default:
				LogModule.LogException("Error Build Level: " + buildLevel, null);
				return null;
		}		
	}

	/// <summary>
	/// Set difference: the members of allBuildLevelSet that are not in subBuildLevelSet. Build uses
	/// it for the levels to add and Downgrade for the levels to remove.
	/// </summary>
	private THashSet<BuildLevel> GetAddBuildLevelSet(THashSet<BuildLevel> allBuildLevelSet, THashSet<BuildLevel> subBuildLevelSet)
	{
		THashSet<BuildLevel> result = new THashSet<BuildLevel>();
		List<BuildLevel> addBuildLevelList = allBuildLevelSet.Except(subBuildLevelSet).ToList();
		for (int i = 0; i < addBuildLevelList.Count; ++i)
		{
			result.Add(addBuildLevelList[i]);
		}
		return result;
	}

	public bool IsMostBuildableLevel()
	{
		return curBuildLevelSet.Contains(MostBuildableLevel);
	}

	/// <summary>
	/// Returns the live set, so a caller's changes alter this manager's state.
	/// </summary>
	public THashSet<BuildLevel> GetCurBuildLevelSet()
	{
		return curBuildLevelSet;
	}

	/// <summary>
	/// Follows UpdateLevel's display rule: null when nothing is built, Level1 for a lone flag, the
	/// landmark alone when five levels are recorded, otherwise the houses without Level1.
	/// </summary>
	public THashSet<BuildLevel> GetDisplayBuildLevelSet()
	{
		if (curBuildLevelSet.Count == 0)
		{
			return null;
		}
		THashSet<BuildLevel> displayLevelSet = new THashSet<BuildLevel>();
		if (curBuildLevelSet.Count == 1)
		{
			LogModule.LogAssert(curBuildLevelSet.Contains(BuildLevel.Level1), "Error BuildLevelSet: " + curBuildLevelSet);
			displayLevelSet.Add(BuildLevel.Level1);
		}
		else if (curBuildLevelSet.Count == 5)
		{
			displayLevelSet.Add(MostBuildableLevel);
		}
		else
		{
			LogModule.LogAssert(!curBuildLevelSet.Contains(MostBuildableLevel), "Error BuildLevelSet: " + curBuildLevelSet);
			foreach (BuildLevel bl in curBuildLevelSet)
			{
				if (bl == BuildLevel.Level1 || bl == BuildLevel.Level0)
				{
					continue;
				}
				displayLevelSet.Add(bl);
			}
		}
		return displayLevelSet;
	}
}
