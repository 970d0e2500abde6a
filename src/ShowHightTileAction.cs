/*
 * Shows the odd/even tips on each listed tile and completes in the same call. The constructor
 * requires a non-empty list and keeps the caller's list object. Any change to that list before
 * Start therefore changes which tiles are shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 显示高亮地块Action
public class ShowHightTileAction : AbsTeachingAction
{
    private List<int> highLightTileIndexList;

    public ShowHightTileAction(AbsTeaching teaching, List<int> highLightTileIndexList) : base(teaching)
    {
        LogModule.LogAssert(null != highLightTileIndexList && highLightTileIndexList.Count > 0, "High Light Tile Index List is NULL");

        this.highLightTileIndexList = highLightTileIndexList;
;    }

    public override void Start()
    {
        TileLayerBeh tileLayer = GetTileLayer();

        for (int i = 0; i < this.highLightTileIndexList.Count; ++i)
        {
            AbsTileBeh tile = tileLayer.GetTileBeh(this.highLightTileIndexList[i]);
            tile.ShowOddEvenTips();
        }

        HandleDone();
    }
}
