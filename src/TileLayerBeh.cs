/*
 * Owns the 32 board tiles, found as children named Tile0 to Tile31, and is reached through the
 * static Instance set in Awake. Update turns mouse presses into tile clicks while touch is allowed
 * and no UI collider is hit. LoadTileMap binds each tile to its map config and sorts the indices
 * into transportable, buildable and special-tile groups. UpTiles puts a chosen set of tiles into
 * the inputable state and all others into the uninputable state, remembering the chosen set.
 * UpBackTiles returns every tile to rest and can call back after UpBackAnimLength. The remaining
 * methods forward tips, highlights, debuffs and builds to single tiles.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Thrift.Collections;
using UnityEngine;

using protocol;
using config;

/// <summary>
/// Tile layer management.
/// </summary>
public class TileLayerBeh : MonoBehaviour
{
    public static readonly string DownBackAnim = "DownBackAnim";
    public static readonly string UpAnim = "UpAnim";
    public static readonly string UpBackAnim = "UpBackAnim";

    /// <summary>
    /// 地格挡图名字
    /// </summary>
    public static readonly string Sprite = "TileSprite";
    /// <summary>
    /// 地格对象名字
    /// </summary>
    public static readonly string Tile = "Tile";

    /// <summary>
    /// Delay in seconds that WaitForUpBackTileDone waits before calling the done callback.
    /// </summary>
    public const float UpBackAnimLength = 0.6f;

    public Camera fight2dCamera;
    public Camera uiCamera;

    /// <summary>
    /// 底板图
    /// </summary>
    public tk2dSprite bgSprite;
    public DestinationTipBeh destinationTip;
    public SelectedTipBeh selectedTip;
    public RecommendTipBeh recommendTip;

    public GameObject maskGO;

    /// <summary>
    /// Shared by the UI raycast and the tile raycast in Update.
    /// </summary>
    private RaycastHit raycastHit;

    //AbsTileBeh数组
    AbsTileBeh[] tileBehArr;
    private int index;

    /// <summary>
    /// 所有地块ID
    /// </summary>
    private List<int> allTileIndexList = new List<int>();
    /// <summary>
    /// 可以被传送的地块ID
    /// </summary>
    private List<int> transportableTileIndexList = new List<int>();
    /// <summary>
    /// 可以被建造的地块ID
    /// </summary>
    private List<int> buildableTileIndexList = new List<int>();

    //起点
    private int startTileIndex;
    /// <summary>
    /// 监狱
    /// </summary>
    private int prisonTileIndex;
    /// <summary>
    /// 庆典
    /// </summary>
    private int celebrationTileIndex;
    /// <summary>
    /// 空间站：为了加载地图
    /// </summary>
    private int transportTileIndex;

    /// <summary>
    /// 当前被用户抬起的地块id
    /// </summary>
    private List<int> curUpTileIndexList;
    /// <summary>
    /// 当前被用户抬起的地块id
    /// </summary>
    public List<int> CurUpTileIndexList
    {
        get { return curUpTileIndexList; }
    }

    /// <summary>
    /// 是否允许点击
    /// </summary>
    public bool IsAllowedTouch
    {
        get;
        set;
    }

    //当前点击按下的地块
    private int curPressedTileIndex = -1;

    //动画播放完之后的代理
    public delegate void UpBackTileDoneDelegate();

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; Instance returns null outside that span.
    /// </summary>
    private static TileLayerBeh instance;

    void Update()
    {
        if (!this.IsAllowedTouch)
        {
            return;
        }

        // Only frames with a left-button press or release do any raycasting.
        if (!Input.GetMouseButtonDown(0) && !Input.GetMouseButtonUp(0))
        {
            return;
        }

        //检测UI层有没有命中，如果命中，则不请求地块点击事件
        Ray ray = uiCamera.ScreenPointToRay(Input.mousePosition);
        // Any collider hit through the UI camera counts as a UI hit and blocks the tile click.
        if (Physics.Raycast(ray, out raycastHit))
        {
            return;
        }

        //检测地块层
        ray = fight2dCamera.ScreenPointToRay(Input.mousePosition);
        // Only a collider named TileSprite counts as a tile hit. Releases over anything else leave
        // the pressed index untouched.
        if (Physics.Raycast(ray, out raycastHit)
        && raycastHit.collider.name == TileLayerBeh.Sprite)
        {
            // The AbsTileBeh sits two levels above the sprite collider, so tiles must keep that
            // child hierarchy.
            AbsTileBeh tileBeh = raycastHit.collider.transform.parent.parent.GetComponent<AbsTileBeh>();

            // A click needs the press and the release on the same tile. The press records the
            // index; the release fires OnClick only on a match and then resets the index to -1.
            if (Input.GetMouseButtonDown(0))
            {
                curPressedTileIndex = tileBeh.tileIndex;
            }
            else if (Input.GetMouseButtonUp(0))
            {
                if (curPressedTileIndex == tileBeh.tileIndex)
                {
                    tileBeh.OnClick();
                }
                curPressedTileIndex = -1;
            }
        }
    }

    /// <summary>
    /// 一轮结束的DeBuff处理
    /// </summary>
    public void UpdateDeBuffByRound( )
    {
        foreach (AbsTileBeh tileBeh in tileBehArr)
        {
            // Only build tiles carry debuffs, so the other tile types are skipped.
            if (tileBeh is AbsBuildTileBeh)
            {
                AbsBuildTileBeh buildTile = (AbsBuildTileBeh)tileBeh;
                buildTile.UpdateDebuff();
            }
        }
    }

    public void ShowHightLightTile(int tileIndex)
    {
        // Only the tile with the given index stays touchable; CloseHightLightTiles makes all tiles
        // touchable again.
        for (int i = 0; i < tileBehArr.Length; i++)
        {
            AbsTileBeh tileBeh = tileBehArr[i];
            //当不是接下来要前进到的地块时，关闭触控
            tileBeh.SetTouchEnable(tileIndex == tileBeh.tileIndex);
        }
    }

    public void CloseHightLightTiles()
    {
        for (int i = 0; i < tileBehArr.Length; i++)
        {
            AbsTileBeh tileBeh = tileBehArr[i];
            tileBeh.SetTouchEnable(true);
        }
    }

    public void ShowChanceTips(List<int> tileIndexList)
    {
        if (tileIndexList == null)
        {
            return;
        }

        // Every index in the list must be a build tile, because GetBuildTileBeh asserts that it
        // is.
        for (int i = 0; i < tileIndexList.Count; ++i)
        {
            AbsBuildTileBeh buildTileBeh = GetBuildTileBeh(tileIndexList[i]);
            buildTileBeh.ShowChanceTips();
        }
    }

    public void ShowWarningTips(List<int> tileIndexList)
    {
        if (tileIndexList == null)
        {
            return;
        }

        for (int i = 0; i < tileIndexList.Count; ++i)
        {
            AbsBuildTileBeh buildTileBeh = GetBuildTileBeh(tileIndexList[i]);
            buildTileBeh.ShowWarningTips();
        }
    }

    /// <summary>
    /// 显示地块背景图
    /// </summary>
    public void ShowSelectedTile(int tileIndex)
    {
        AbsTileBeh tileBeh = this.GetTileBeh(tileIndex);
        tileBeh.ShowSelected();
    }

	public void ShowDestinationTip(string target, int tileIndex)
	{
		AbsTileBeh tileBeh = this.GetTileBeh(tileIndex);
        // The tip goes at the tile's role point, using the tile's own sorting order for tips.
        this.destinationTip.transform.position = tileBeh.rolePointTrans.position;
        this.destinationTip.SetSortingOrder(tileBeh.GetDestinationTipSortOrder());
        this.destinationTip.Show();
    }

    public void ShowRecommendTip(PlayerEnum playerIndex, int tileIndex)
    {
        AbsBuildTileBeh tileBeh = this.GetBuildTileBeh(tileIndex);
        this.recommendTip.transform.position = tileBeh.transform.position;
        this.recommendTip.SetSortingOrder(tileBeh.GetDestinationTipSortOrder());
        this.recommendTip.Show(playerIndex);
    }

    public void ArriveDestination()
    {
        this.destinationTip.Close();
    }
    public void ShowSelectedTip(HeroBeh hero)
    {
        this.selectedTip.ShowSelected(hero.PlayerIndex);
        this.selectedTip.gameObject.SetActive(true);
        this.selectedTip.transform.position = hero.heroHeadBubbleTrans.position;
    }

    public void CloseSelectedTip()
    {
        this.selectedTip.gameObject.SetActive(false);
    }

    public void LoadTileMap(string mapID)
    {
        // Map point i configures tile i, so the map needs exactly one point per tile.
        FightingMapConfig mapConfig = Config.Instance().GetFightMapConfig(mapID);
        List<string> configIDList = mapConfig.PointList;

        LogModule.LogAssert(configIDList.Count == tileBehArr.Length, "Error map: " + mapID);

        // The index lists are appended to without being cleared, so this is meant to run once for
        // a board.
        for (int i = 0; i < tileBehArr.Length; i++)
        {
            tileBehArr[i].LoadTileConfig(configIDList[i]);
            allTileIndexList.Add(i);
        }

        for (int i = 0; i < tileBehArr.Length; i++)
        {
            AbsTileBeh tileBeh = tileBehArr[i];

            // Every tile except transmit tiles is a transport target; city, view1 and view2 tiles
            // are buildable.
            if(tileBeh.fightingPointConfig.TileType != TileTypeEnum.transmit)
            {
                transportableTileIndexList.Add(tileBeh.tileIndex);
            }
            if (tileBeh.fightingPointConfig.TileType == TileTypeEnum.city
            || tileBeh.fightingPointConfig.TileType == TileTypeEnum.view1
                || tileBeh.fightingPointConfig.TileType == TileTypeEnum.view2)
            {
                buildableTileIndexList.Add(tileBeh.tileIndex);
            }

            // Each special type keeps a single index, so when a type appears more than once the
            // last tile wins.
            switch(tileBeh.fightingPointConfig.TileType)
            {
                case TileTypeEnum.start:
                    startTileIndex = tileBeh.tileIndex;
                    break;
                case TileTypeEnum.control:
                    prisonTileIndex = tileBeh.tileIndex;
                    break;
                case TileTypeEnum.doubletime:
                    celebrationTileIndex = tileBeh.tileIndex;
                    break;
                case TileTypeEnum.transmit:
                    transportTileIndex = tileBeh.tileIndex;
                    break;
            }
        }
    }

    /// <summary>
    /// 升级风景区
    /// </summary>
    public void UpgradeScenic(Dictionary<int, BuildLevel> scenicBuildLevelDict)
    {
        LogModule.LogAssert(scenicBuildLevelDict != null, "ScenicBuildLevelDict is null");

        BuildLevel buildLevel = BuildLevel.Level0;
        // Each entry builds one level on its tile. The sound follows the level of the last entry
        // visited, and an empty dictionary leaves Level0, which makes GetBuildScenicSound log and
        // return null.
        foreach (KeyValuePair<int, BuildLevel> pair in scenicBuildLevelDict)
        {
            AbsBuildTileBeh tileBeh = (AbsBuildTileBeh)GetTileBeh(pair.Key);
            THashSet<BuildLevel> hashSet = new THashSet<BuildLevel>();
            hashSet.Add(pair.Value);
            tileBeh.Build(hashSet);

            buildLevel = pair.Value;
        }

        FightModule.Instance().PlaySound(this.GetBuildScenicSound(buildLevel));
    }

    /// <summary>
    /// 高亮所有可传送的地块
    /// </summary>
    public void UpAllTransportableTiles(TileClickDelegate tileClickDelegate)
    {
        // Passing false for showHost raises the tiles without calling their OnInputState.
        this.UpTiles(transportableTileIndexList, tileClickDelegate, false);
    }
    /// <summary>
    /// 高亮所有可建立的地块
    /// </summary>
    public void UpAllBuildableTiles(TileClickDelegate tileClickDelegate)
    {
        this.UpTiles(buildableTileIndexList, tileClickDelegate, false);
    }

    /// <summary>
    /// 高亮除部分地块外的所有地块
    /// </summary>
    /// <param name="tileClickDelegate"></param>
    /// <param name="exceptTileIndexArr"></param>
    public void UpTilesExcept(TileClickDelegate tileClickDelegate, params int[] exceptTileIndexArr)
    {
        // The full index list is copied and each excluded index is removed; indices not in the
        // list are ignored. For example, excluding 0 and 8 raises the other 30 tiles.
        List<int> tmpTileIndexList = new List<int>(allTileIndexList);
        for (int i = 0; i < exceptTileIndexArr.Length; i++)
        {
            tmpTileIndexList.Remove(exceptTileIndexArr[i]);
        }
        this.UpTiles(tmpTileIndexList, tileClickDelegate, false);
    }
    
    /// <summary>
    /// 高亮地块
    /// </summary>
    /// <param name="tileClickDelegate"></param>
    public void UpTiles(List<int> tileIndexList, TileClickDelegate tileClickDelegate, bool showHost = true)
    {
        // A null or empty list returns at once, leaving touch, tile states and the current list
        // unchanged.
        if (tileIndexList == null || tileIndexList.Count == 0)
        {
            return;
        }

        this.IsAllowedTouch = true;
        // The caller's list is kept by reference, so UpBackTiles later acts on whatever that list
        // then holds.
        curUpTileIndexList = tileIndexList;
        bgSprite.color = Color.grey;
        for (int i = 0; i < curUpTileIndexList.Count; i++)
        {
            AbsTileBeh tileBeh = this.GetTileBeh(curUpTileIndexList[i]);
            // Raised tiles enter the inputable state with the click delegate, and showHost also
            // runs each tile's OnInputState.
            tileBeh.tileStateMachine.TranslateState(tileBeh.tileStateMachine.inputableState, tileClickDelegate);

            if (showHost)
            {
                tileBeh.OnInputState();
            }
        }

        //关闭其他不可输入的地块
        List<int> exceptTileIndexList = allTileIndexList.Except(curUpTileIndexList).ToList();
        for (int i = 0; i < exceptTileIndexList.Count; i++)
        {
            AbsTileBeh tileBeh = this.GetTileBeh(exceptTileIndexList[i]);
            tileBeh.tileStateMachine.TranslateState(tileBeh.tileStateMachine.unInputableState, null);
        }
        bgSprite.color = Color.grey;
    }

    public void ShowUpTileAsset()
    {
        if (curUpTileIndexList == null)
        {
            return;
        }

        // Every raised tile must be a build tile here, because GetBuildTileBeh asserts that it is.
        for (int i = 0; i < curUpTileIndexList.Count; i++)
        {
            AbsBuildTileBeh tileBeh = this.GetBuildTileBeh(curUpTileIndexList[i]);
            tileBeh.ShowTileAsset();
        }
    }

    /// <summary>
    /// 放下所有抬起的地块
    /// </summary>
    public void UpBackTiles(UpBackTileDoneDelegate dele = null)
    {
        // With no raised tiles this returns before reaching the callback, so dele is never
        // invoked.
        if (curUpTileIndexList == null)
        {
            return;
        }

        bgSprite.color = Color.white;
        for (int i = 0; i < curUpTileIndexList.Count; i++)
        {
            AbsTileBeh tileBeh = GetTileBeh(curUpTileIndexList[i]);
            // Raised tiles play the upBack state and end their input mode, and build tiles also
            // hide their assets.
            tileBeh.tileStateMachine.TranslateState(tileBeh.tileStateMachine.upBackState, null);
            tileBeh.OnInputStateDone();

            if (tileBeh is AbsBuildTileBeh)
            {
                ((AbsBuildTileBeh)tileBeh).CloseTileAsset();
            }
        }

        List<int> exceptTileIndexList = allTileIndexList.Except(curUpTileIndexList).ToList();
        for (int i = 0; i < exceptTileIndexList.Count; i++)
        {
            AbsTileBeh tileBeh = GetTileBeh(exceptTileIndexList[i]);
            // All other tiles go straight back to the normal state.
            tileBeh.tileStateMachine.TranslateState(tileBeh.tileStateMachine.normalState, null);
        }

        // Clearing the list makes a second call return early.
        curUpTileIndexList = null;
        bgSprite.color = Color.white;

        if (dele != null)
        {
            // The callback runs UpBackAnimLength seconds later through a coroutine on this object.
            StartCoroutine(WaitForUpBackTileDone(dele));
        }
    }

    private IEnumerator WaitForUpBackTileDone(UpBackTileDoneDelegate dele)
    {
        yield return new WaitForSeconds(UpBackAnimLength);

        dele();
    }

    /// <summary>
    /// 主角移动到一个地块中
    /// </summary>
    /// <param name="tileIndex"></param>
    public void StepOnTile(int tileIndex)
    {
        // Indices outside 0 to 31 are ignored without any log.
        if (tileIndex < 0 || tileIndex > 31) return;

        AbsTileBeh tileBeh = this.GetTileBeh(tileIndex);
        tileBeh.StepOn();
    }

    /// <summary>
    /// 得到在该Tile中的顶点
    /// 此依赖在放置角色时候就安放到RolePoint位置了
    /// </summary>
    /// <returns>The trans.</returns>
    public Transform GetRolePosByTileIndex(int tileIndex)
    {
        // Returns the tile's own transform, on the assumption that heroes were already placed at
        // its role point.
        return GetTileBeh(tileIndex).transform;
    }

    /// <summary>
    /// 得到对应位置的AbsTileBeh类型
    /// </summary>
    /// <returns>The tile beh.</returns>
    /// <param name="tileIndex">Tile index.</param>
    public AbsTileBeh GetTileBeh(int tileIndex)
    {
        // The array holds 32 tiles, so the valid range is 0 to 31.
        LogModule.LogAssert(tileIndex >= 0 && tileIndex < 32, "Error tile index: " + tileIndex);

        return tileBehArr[tileIndex];
    }

    /// <summary>
    /// 结果一定是AbsBuildTileBeh类型的
    /// </summary>
    /// <returns>The build tile beh.</returns>
    /// <param name="tileIndex">Tile index.</param>
	public AbsBuildTileBeh GetBuildTileBeh(int tileIndex)
	{
		AbsTileBeh tileBeh = GetTileBeh(tileIndex);

        LogModule.LogAssert(tileBeh is AbsBuildTileBeh, "Not AbsBuildTile: " + tileIndex);
		return (AbsBuildTileBeh)tileBeh;
	}

    /// <summary>
    /// An unowned tile reports the given player as its host. For example, a tile with host None
    /// asked for player P returns P, while an owned tile returns its owner.
    /// </summary>
    public PlayerEnum GetTileHostIndex(int tileIndex, PlayerEnum playerIndex)
    {
        AbsBuildTileBeh tileBeh = GetBuildTileBeh(tileIndex);

        PlayerEnum hostIndex = tileBeh.GetHostIndex();
        if (hostIndex == PlayerEnum.None)
        {
            return playerIndex;
        }
        else
        {
            return hostIndex;
        }
    }

    public static TileLayerBeh Instance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;

        // Awake needs a child named Tile0 to Tile31 for every index, each with an AbsTileBeh, and
        // stamps each tile with its array index.
        tileBehArr = new AbsTileBeh[32];

        for (int i = 0; i < 32; i++)
        {
            string tileName = TileLayerBeh.Tile + i;
            Transform transTile = transform.Find(tileName);
            tileBehArr[i] = transTile.GetComponent<AbsTileBeh>();
            tileBehArr[i].tileIndex = i;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Touch stays off until UpTiles or a closing panel turns it on.
        IsAllowedTouch = false;
    }

    void OnDestroy()
    {
        bgSprite = null;
        destinationTip = null;
        selectedTip = null;
        recommendTip = null;
        tileBehArr = null;
        // Clearing the static lets Instance return null once the layer is gone.
        instance = null;
    }

    public static bool IsLegalTileIndex(int tileIndex)
    {
        return tileIndex >= 0 && tileIndex <= 32;
    }

    private string GetBuildScenicSound(BuildLevel buildLevel)
    {
        // Levels 1 to 3 map to the three resort build sounds; any other level logs and returns
        // null.
        switch (buildLevel)
        {
            case BuildLevel.Level1:
                return FightModule.Instance().FightMapSoundConf.ResortBuild1;
            case BuildLevel.Level2:
                return FightModule.Instance().FightMapSoundConf.ResortBuild2;
            case BuildLevel.Level3:
                return FightModule.Instance().FightMapSoundConf.ResortBuild3;
            default:
                LogModule.LogException("Error build scenic level : " + buildLevel, null);
                return null;
        }
    }
}
