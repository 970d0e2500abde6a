/*
 * Contract for the buildings on one tile, driven by AbsBuildTileBeh, which passes the owner as a
 * PlayerEnum, checks HasBuilt before playing buff clips, reads toll and fixed assets for its
 * labels, and offsets hero and black-hole sorting from GetBuildingSortInLayer.
 */
using UnityEngine;
using System.Collections.Generic;

using protocol.game;
using protocol;
using config;

using Thrift.Collections;

public abstract class AbsBuildingManager : MonoBehaviour {
    public AbsBuildTileBeh buildTileBeh;
    public abstract void Build(PlayerEnum hostIndex, THashSet<BuildLevel> buildLevelSet);
    public abstract void UpdateLevel(PlayerEnum hostIndex, THashSet<BuildLevel> buildLevelSet);
    public abstract void ExchangeHost(PlayerEnum hostIndex);
    public abstract void Downgrade(PlayerEnum hostIndex, THashSet<BuildLevel> leftBuildLevelSet);
    public abstract void Destroy();
    public abstract THashSet<BuildLevel> GetBuildableLevelSet(int ring);
    public abstract List<BuildInfo> GetBuildInfoList(int ring);
    public abstract bool HasBuilt();
    public abstract void SetTouchEnable(bool enable);
    public abstract int GetFixedAssets();
    public abstract int GetToll();
    public abstract int GetBuildingSortInLayer();
}
