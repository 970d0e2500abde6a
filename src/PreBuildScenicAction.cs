/*
 * Builds level 1 on one tile for a hero without any player choice, then waits one second through
 * the fight scene before reporting completion. The constructor checks the tile index, player and
 * cost, and fixes the level set to Level1 alone.
 */
using UnityEngine;
using System;
using Thrift.Collections;
using protocol;

// 基本地标Action
public class PreBuildScenicAction : AbsTeachingAction
{
    public const float RookiePreBuildFollowDuration = 0.5f;
    public const float RookiePreBuildFollowDelay = 0.5f;

    private PlayerEnum playerIndex = PlayerEnum.None;
    private int tileIndex = -1;
    private THashSet<BuildLevel> buildLevelSet;
    private int cost;
    private int asset;

    public PreBuildScenicAction(AbsTeaching teaching, int tileIndex, PlayerEnum playerIndex, int cost, int asset) : base(teaching)
    {
        // Valid tile indexes are 1 to 31, and cost must be negative, matching the callers' values.
        LogModule.LogAssert(tileIndex > 0 && tileIndex < 32, "Error Tile Index: " + tileIndex);
        LogModule.LogAssert(PlayerEnum.None != playerIndex, "Player Index is None");
        LogModule.LogAssert(cost < 0, "Error Cost: " + cost);

        this.tileIndex = tileIndex;
        this.playerIndex = playerIndex;
        this.buildLevelSet = new THashSet<BuildLevel>() { BuildLevel.Level1 };
        this.cost = cost;
        this.asset = asset;
    }

    public override void Start()
    {
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);
        // The level set always holds just Level1, so a pre-build never goes higher.
        hero.Build(cost, tileIndex, buildLevelSet, playerIndex, asset);

        // 纯粹是为了延迟
        GetFightScene().WaitForSeconds(1, HandleDone);
    }
}
