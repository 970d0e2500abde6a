/*
 * Adds a group toll buff to each listed build tile and completes in the same call; the list must
 * be non-empty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

// 地块联盟Action
public class TileGroupBuffAction : AbsTeachingAction
{
    private List<int> tileIndexList;
    
    public TileGroupBuffAction(AbsTeaching teaching, List<int> tileIndexList) : base(teaching)
    {
        LogModule.LogAssert(null != tileIndexList && tileIndexList.Count > 0, "Tile Index List is NULL");

        this.tileIndexList = tileIndexList;
    }

    public override void Start()
    {
        for (int i = 0; i < tileIndexList.Count; ++i)
        {
            AbsBuildTileBeh tileBeh = GetTileLayer().GetBuildTileBeh(tileIndexList[i]);
            // A new buff object for each tile, so no two tiles share one, each with Times set to
            // 2; ResetAction removes group buffs like these before destroying tiles.
            TileTollBuff tileTollBuff = new TileTollBuff();
            tileTollBuff.BuffType = TileTollBuffType.Group;
            tileTollBuff.Times = 2;
            tileBeh.AddBuff(tileTollBuff);        
        }

        HandleDone();
    }
}
