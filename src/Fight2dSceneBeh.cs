/*
 * Builds the fight scene. It loads the tile map, creates one hero per player, restores each tile's
 * owner, level and buffs from the given tile map, shows a cached black hole, and then hands the
 * heroes to FightModule. A static instance is set in Awake and cleared in OnDestroy. The class
 * also plays the camera zoom animations and runs delayed callbacks as coroutines.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;
using config;

public class Fight2dSceneBeh : MonoBehaviour
{
    public TileLayerBeh tileLayerBeh;

    public FollowCameraBeh followCamera;

    public Animation cameraAnim;

    public PlayerCashBeh[] playerCashArr;

    public FlyCashHeapBeh[] flyCashHeapArr;

    public tk2dCamera tk2dCam;

    public tk2dCamera effectCam;

    /// <summary>
    /// Holds the scene instance returned by Instance(). It is null before Awake runs and again
    /// after the object is destroyed.
    /// </summary>
    private static Fight2dSceneBeh instance;

    private static readonly string HeroPrefabPath = "Prefabs/Hero/";

    public void StartFight(string fightMapID, List<PlayerDTO> playerDTOList, Dictionary<int, TileDTO> tileDTOMap)
    {
        // FightModule gets the tile layer before any tiles are loaded or looked up, so tile code
        // running during setup can already reach it.
        FightModule.Instance().tileLayer = tileLayerBeh;

        FightingMapConfig fightMapConfig = Config.Instance().GetFightMapConfig(fightMapID);

        {
            tileLayerBeh.LoadTileMap(fightMapID);
        }

        Dictionary<PlayerEnum, HeroBeh> heroes = new Dictionary<PlayerEnum, HeroBeh>();
        // Each hero gets a sort base 2 above the previous one, so 3 players get 0, 2 and 4, which
        // leaves room between heroes for a second layer each.
        int heroSort = 0;
        foreach (PlayerDTO playerDTO in playerDTOList)
        {
            HeroBeh heroBeh = CreateHero(playerDTO, heroSort);
            heroSort += 2;
            // Heroes are keyed by player index, so a later player with the same index replaces the
            // earlier entry.
            heroes[playerDTO.PlayerIndex] = heroBeh;
        }

        if (tileDTOMap != null)
        {
            // The keys are copied into a list and each tile is then looked up by its index.
            List<int> indexes = new List<int>(tileDTOMap.Keys);
            for (int i = 0; i < indexes.Count; i++)
            {
                int tileIndex = indexes[i];
                TileDTO tileDTO = tileDTOMap[tileIndex];
                AbsBuildTileBeh abr = tileLayerBeh.GetBuildTileBeh(tileIndex);
                HeroBeh res = null;
                // An owned tile is recorded in its owner's held tiles and its level set is
                // applied. Add throws if the owner already holds that tile index.
                if (tileDTO.OwnerPlayerIndex != PlayerEnum.None)
                {
                    LogModule.LogAssert(heroes.TryGetValue(tileDTO.OwnerPlayerIndex, out res), "No Contains: " + tileDTO.OwnerPlayerIndex);
                    res.holdTileBehDict.Add(tileIndex, abr);
                    abr.UpdateLevel(res, tileDTO.CurLevelSet);
                }

                // This is the Thrift isset flag, so buffs are applied and the tile is told it has
                // finished loading only when the buff list was actually sent.
                if (tileDTO.__isset.buffList)
                {
                    abr.UpdateBuffList(tileDTO.BuffList);
                    abr.OnLoadDone();
                }
            }
        }

        int blackHoleEnterIndex = FightModule.Instance().BlackHoleEnterTileIndex;
        int blackHoldExitIndex = FightModule.Instance().BlackHoleExitTileIndex;
        // An entrance index of -1 means no black hole is active. When one exists, the exit index
        // must also be set before the black hole is shown.
        if (blackHoleEnterIndex != -1)
        {
            LogModule.LogAssert(blackHoldExitIndex != -1, "Error Cache Black Hole: " + blackHoleEnterIndex + " " + blackHoldExitIndex);
            StarMapBeh.Instance().blackHole.Show(blackHoleEnterIndex, blackHoldExitIndex);
        }

        // The hero dictionary is published to FightModule only after every tile has been bound to
        // its owner.
        FightModule.Instance().heroDict = heroes;

        // The hero and dice bundles are released only after every hero has been instantiated from
        // its bundle.
        for (int i = 0; i < playerDTOList.Count; i++)
        {
            PlayerDTO playerDTO = playerDTOList[i];
            BaseHeroConfig heroConfig = Config.Instance().GetBaseHeroConfig(playerDTO.Hero.ConfigId);
            AssetBundleManager.Instance().UnloadHeroAssetBundle(heroConfig.ModelId, false);
            BaseDiceConfig diceConfig = Config.Instance().GetBaseDiceConfig(playerDTO.Dice.ConfigId);
            AssetBundleManager.Instance().UnloadDiceAssetBundle(diceConfig.Icon, false);
        }
    }

    public void CameraZoomIn()
    {
        cameraAnim.Play("CameraZoomInAnim");
    }

    public void CameraZoomOut()
    {
        cameraAnim.Play("CameraZoomOutAnim");
    }

    /// <summary>
    /// Loads the hero model bundle named by the hero config, instantiates its main asset, names it
    /// after the player index, initialises it with the sort base, and parents it under the tile
    /// layer.
    /// </summary>
    private HeroBeh CreateHero(PlayerDTO playerDTO, int sort)
    {
        BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(playerDTO.Hero.ConfigId);

        AssetBundle heroAB = AssetBundleManager.Instance().GetHeroAssetBundle(baseHeroConfig.ModelId);

        GameObject heroInstance = GameObject.Instantiate(heroAB.mainAsset) as GameObject;
        heroInstance.name = playerDTO.PlayerIndex.ToString();
        HeroBeh heroBeh = heroInstance.GetComponent<HeroBeh>();
        heroBeh.Init(playerDTO, this, followCamera, sort);
        UnityTools.AddParent(heroBeh.transform, this.tileLayerBeh.transform);

        return heroBeh;
    }

    public static Fight2dSceneBeh Instance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    public delegate void WaitCallback();

    /// <summary>
    /// The delay runs as a coroutine on this component, so it stops if this GameObject is
    /// deactivated or destroyed. A null callback simply does nothing after the wait.
    /// </summary>
    public void WaitForSeconds(float delay, WaitCallback callback)
    {
        StartCoroutine(WaitForCallback(delay, callback));
    }

    IEnumerator<object> WaitForCallback(float delay, WaitCallback callback)
    {
        yield return new WaitForSeconds(delay);
        if (callback != null)
        {
            callback();
        }
    }
}
