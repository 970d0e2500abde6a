/*
 * Decides whether a team is one tile short of a monopoly and, if so, shows tips. CheckMonopoly
 * gathers the land tiles held by all the team's players into one set. It then asks three rules
 * (scenic tiles, single lines, three regions) for the tiles each is missing exactly one of. A
 * near-monopoly counts only if some missing tile shares a group with the tile that triggered the
 * check. The local team then gets warning tips on the missing tiles and other teams get chance
 * tips, and the monopoly tips panel opens.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using config;

public class FightCheckMonopolyHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        FightCheckMonopolyMessage fightMsg = (FightCheckMonopolyMessage)message;

        CheckMonopoly(fightMsg.TargetTeamIndex, fightMsg.TargetTileIndex);
    }

    public void CheckMonopoly(TeamEnum triggerTeamIndex, int triggerTileIndex)
    {
        MonopolyTipType monopolyType = MonopolyTipType.None;

        HashSet<int> triggerHoldTileIndexSet = null;

        List<PlayerEnum> buildTileSetListInGetTeam = null;

        // Fills the team's player list from teamDict; LogAssert reports the index when the team is
        // not found.
        LogModule.LogAssert(GetFightModuleInstance().teamDict.TryGetValue(triggerTeamIndex , out buildTileSetListInGetTeam), "Error Team Index: " + triggerTeamIndex);
        for (int j = 0; j < buildTileSetListInGetTeam.Count; j++)
        {
            HeroBeh heroBeh = GetFightModuleInstance().GetHeroBeh(buildTileSetListInGetTeam[j]);
            List<int> holdTiles = heroBeh.GetHoldTiles(TileCategory.Land);

            for (int k = 0; k < holdTiles.Count; k++)
            {
                // The set is created lazily, so it stays null when no player on the team holds any
                // land, and the method then returns early.
                if (triggerHoldTileIndexSet == null)
                {
                    triggerHoldTileIndexSet = new HashSet<int>();
                }
                triggerHoldTileIndexSet.Add(holdTiles[k]);
            }
        }

        if (triggerHoldTileIndexSet == null)
        {
            return;
        }

        // Merges the three rules' results; a tile can appear more than once, when several groups
        // each lack only that tile.
        List<int> lackTileIndexList = GetLackTileIndexListForMonopoly(triggerHoldTileIndexSet);

        if (lackTileIndexList == null)
        {
            return;
        }

        // One missing tile sharing a scenic, line or region group with the trigger tile is enough.
        // Example: the team lacks only tile 7 of a line that also contains trigger tile 5, so
        // isMonopoly becomes true and the loop stops. The tips below still use the whole missing
        // list, not only that tile.
        bool isMonopoly = false;
        foreach (var lackTileIndex in lackTileIndexList)
        {
            bool isScenicMonopoly = IsScenicLackTile(lackTileIndex, triggerTileIndex);
            bool isOneLineMonopoly = IsOneLineLackTile(lackTileIndex, triggerTileIndex);
            bool isThreeRegionMonopoly = IsThreeRegionLackTile(lackTileIndex, triggerTileIndex);

            bool tempLackMonopoly = isScenicMonopoly || isOneLineMonopoly || isThreeRegionMonopoly;
            isMonopoly = isMonopoly || tempLackMonopoly;

            if (isMonopoly)
                break;
        }

        if (!isMonopoly)
        {
            return;
        }

        UIFightSceneBeh fightSceneBeh = UIFightSceneBeh.Instance();

        // The local team gets Warning and any other team gets Chance, so the assert below always
        // sees a value other than None.
        monopolyType = (triggerTeamIndex == GetFightModuleInstance().MyTeamIndex) ? MonopolyTipType.Warning : MonopolyTipType.Chance;

        LogModule.LogAssert(monopolyType != MonopolyTipType.None, "Error MonoPolyType: " + monopolyType);

        if (monopolyType == MonopolyTipType.Chance)
        {
            GetFightModuleInstance().tileLayer.ShowChanceTips(lackTileIndexList);
        }
        else
        {
            GetFightModuleInstance().tileLayer.ShowWarningTips(lackTileIndexList);
        }

        // True exactly when the type is Warning.
        bool isCurMonopoly = (triggerTeamIndex == FightModule.Instance().MyTeamIndex) ? true : false;
        fightSceneBeh.monopolyTipsPanel.Show(isCurMonopoly, monopolyType);
    }

    /// <summary>
    /// True when both tiles are in the scenic list, regardless of which scenic tiles the team
    /// holds.
    /// </summary>
    bool IsScenicLackTile(int lackTileIndex, int triggerTileIndex)
    {
        return FightModule.scenicTileIndexList.Contains(lackTileIndex) && FightModule.scenicTileIndexList.Contains(triggerTileIndex);
    }

    /// <summary>
    /// True when any single line group contains both the missing tile and the trigger tile.
    /// </summary>
    bool IsOneLineLackTile(int lackTileIndex, int triggerTileIndex)
    {
        foreach (var oneLineTileIndexList in FightModule.oneLineTileIndexListList)
        {
            if (oneLineTileIndexList.Contains(lackTileIndex) && oneLineTileIndexList.Contains(triggerTileIndex))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True when any single region group contains both the missing tile and the trigger tile.
    /// </summary>
    bool IsThreeRegionLackTile(int lackTileIndex, int triggerTileIndex)
    {
        foreach (var threeRegionTileIndexList in FightModule.threeRegionTileIndexListList)
        {
            if (threeRegionTileIndexList.Contains(lackTileIndex) && threeRegionTileIndexList.Contains(triggerTileIndex))
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Returns null when no rule finds a missing tile, which CheckMonopoly treats as no
    /// near-monopoly.
    /// </summary>
    List<int> GetLackTileIndexListForMonopoly(HashSet<int> holdTileIndexSet)
    {
        // create return value
        List<int> lackTileIndexList = null;

        TryAddTileIndexListInCondition(ref lackTileIndexList, GetLackTileIndexListForScenicMonopoly(holdTileIndexSet));
        TryAddTileIndexListInCondition(ref lackTileIndexList, GetLackTileIndexListForOneLineMonopoly(holdTileIndexSet));
        TryAddTileIndexListInCondition(ref lackTileIndexList, GetLackTileIndexListForThreeRegionMonopoly(holdTileIndexSet));

        return lackTileIndexList;
    }


    /// <summary>
    /// Skips a null rule result and creates the caller's list only on first use, so that list stays
    /// null until some rule actually returns tiles.
    /// </summary>
    void TryAddTileIndexListInCondition(ref List<int> lackTileIndexList, List<int> lackTileIndexListInCondition)
    {
        // check not null
        if (lackTileIndexListInCondition == null)
        {
            return;
        }

        // create object
        if (lackTileIndexList == null)
        {
            lackTileIndexList = new List<int>();
        }

        // add
        lackTileIndexList.AddRange(lackTileIndexListInCondition);
    }

    /// <summary>
    /// Counts only when exactly one scenic tile is missing. Example: with scenic tiles 3, 9, 15, 21
    /// and 27 and a held set containing 3, 9, 15 and 21, the result is [27]. Two or more missing
    /// scenic tiles, or none at all, give null. The size check of 4 applies to all held land, not
    /// only scenic tiles.
    /// </summary>
    List<int> GetLackTileIndexListForScenicMonopoly(HashSet<int> holdTileIndexSet)
    {
        // step 1 check
        if (holdTileIndexSet.Count < 4)
        {
            return null;
        }

        // step 2 create local value
        List<int> lackTileIndexList = new List<int>();

        // step 3 check lack tile
        for (int i = 0; i < FightModule.scenicTileIndexList.Count; i++)
        {
            int tileIndex = FightModule.scenicTileIndexList[i];

            if (!holdTileIndexSet.Contains(tileIndex))
            {
                lackTileIndexList.Add(tileIndex);
            }
        }

        if (lackTileIndexList.Count == 1)
        {
            return lackTileIndexList;
        }

        return null;
    }

    /// <summary>
    /// Checks each line group on its own and collects the single missing tile of every line that
    /// lacks exactly one. Lines with no missing tile or several missing tiles add nothing. Returns
    /// null when no line qualifies or when fewer than 4 land tiles are held in total.
    /// </summary>
    List<int> GetLackTileIndexListForOneLineMonopoly(HashSet<int> holdTileIndexSet)
    {
        // step 1 check
        if (holdTileIndexSet.Count < 4)
        {
            return null;
        }

        // step 2 create local value
        List<int> lackTileIndexList = null;

        // step 3 check lack tile
        for (int i = 0; i < FightModule.oneLineTileIndexListList.Count; i++)
        {
            // A fresh list for each line, so missing tiles from one line are never counted against
            // another.
            List<int> realLackTileIndexList = new List<int>();

            List<int> oneLineTileIndexList = FightModule.oneLineTileIndexListList[i];
            for (int j = 0; j < oneLineTileIndexList.Count; j++)
            {
                int tileIndex = oneLineTileIndexList[j];
                if (!holdTileIndexSet.Contains(tileIndex))
                {
                    realLackTileIndexList.Add(tileIndex);
                }
            }

            if (realLackTileIndexList.Count == 1)
            {
                if (lackTileIndexList == null)
                {
                    lackTileIndexList = new List<int>();
                }

                lackTileIndexList.AddRange(realLackTileIndexList);
            }
        }

        return lackTileIndexList;
    }

    /// <summary>
    /// Requires at least 5 held land tiles, exactly two region groups fully held, and at least one
    /// group missing a single tile. It then returns the missing tile of every group that lacks
    /// exactly one.
    /// </summary>
    List<int> GetLackTileIndexListForThreeRegionMonopoly(HashSet<int> holdTileIndexSet)
    {
        // step 1 check
        if (holdTileIndexSet.Count < 5)
        {
            return null;
        }

        // step 2 create local variable
        int noneLackCount = 0;
        int lackCount = 0;
        List<int> lackTileIndexList = null;

        // step 3 check lack tile
        for (int i = 0; i < FightModule.threeRegionTileIndexListList.Count; i++)
        {
            List<int> realLackTileIndexList = new List<int>();

            List<int> threeRegionTileIndexList = FightModule.threeRegionTileIndexListList[i];
            for (int j = 0; j < threeRegionTileIndexList.Count; j++)
            {
                int tileIndex = threeRegionTileIndexList[j];
                if (!holdTileIndexSet.Contains(tileIndex))
                {
                    realLackTileIndexList.Add(tileIndex);
                }
            }

            if (realLackTileIndexList.Count == 1)
            {
                lackCount++;

                if (lackTileIndexList == null)
                {
                    lackTileIndexList = new List<int>();
                }

                lackTileIndexList.AddRange(realLackTileIndexList);
            }
            else if (realLackTileIndexList.Count == 0)
            {
                noneLackCount++;
            }
        }

        // Example: groups A and B are fully held and C lacks only tile 12, giving [12]. With only
        // A fully held, or with all three fully held, the result is null.
        if (noneLackCount == 2 && lackTileIndexList != null && lackTileIndexList.Count > 0)
        {
            return lackTileIndexList;
        }

        return null;
    }

    private FightModule GetFightModuleInstance()
    {
        return FightModule.Instance();
    }
}
