/*
 * Holds one player's hero on the fight board. Init copies the player's data and builds the dice,
 * foot halo and follow effect, and Start then places the hero on its tile. The public game-event
 * methods change local cash, asset and owned tiles, refresh the info panel and cash display, and
 * switch heroStateMachine to a happy, sad or other state. Several of these methods overwrite cash
 * and asset with totals passed in by the caller. Trades edit both this hero and another hero
 * fetched from FightModule. Update keeps the halo, shadow and buff sprites sorted around the body
 * sprite.
 */
using UnityEngine;
using protocol;
using config;
using Thrift.Collections;
using System.Collections.Generic;
using LitJson;
using System;


public class HeroBeh : MonoBehaviour
{
    /// <summary>
    /// 玩家UI的idx
    /// </summary>
    [HideInInspector]
    public PlayerEnum playerUIPos = PlayerEnum.None;
    /// <summary>
    /// 玩家数据的index
    /// </summary>
    private PlayerEnum playerIndex = PlayerEnum.None;
    private TeamEnum teamIndex = TeamEnum.None;

    public FightPlayerInfoPanelBeh playerInfoPanelBeh;
    public PlayerCashBeh playerCash;
    public HeadBubblePanelBeh bubblePanel;
    public FightUseItemPanelBeh useItemPanel;
    public FightAdditionPanelBeh additionPanel;
    public FightUseCardBeh useCardPanel;

    //=======================================
    public Fight2dSceneBeh fight2dScene;
    public TileLayerBeh tileLayerBeh;
    public FollowCameraBeh followCameraBeh;

    public tk2dSprite bodySprite;
    public tk2dSpriteAnimator bodySpriteAnimator;

    public tk2dSprite clothSprite;
    public tk2dSpriteAnimator clothSpriteAnimator;

    public Animation baseAnim;

    public DiceBeh diceBeh1;
    public DiceBeh diceBeh2;

    public HeroStateMachineBeh heroStateMachine;

    public GameObject footHaloGO;
    public tk2dSprite footHaloSprite;

    /// <summary>
    /// Owned building tiles keyed by tile index. AddTile, RemoveTile, Sale, SaleTiles and Broke
    /// keep it in step with the tiles' hosts.
    /// </summary>
    public Dictionary<int, AbsBuildTileBeh> holdTileBehDict = new Dictionary<int, AbsBuildTileBeh>();

    public tk2dSprite heroShadowSprite;

    public Transform heroHeadBubbleTrans;

    public tk2dSprite buffSprite;

    public GameObject starGO;

    /// <summary>
    /// Clip names shared with the state classes, which pass them to PlayAnimation.
    /// </summary>
    public static readonly string IdleAnim = "Stand";
    public static readonly string RollAnim = "Attack";
    public static readonly string MoveAnim = "Move";
    public static readonly string PayAnim = "Lose";
    public static readonly string HappyAnim = "Happy"; 
    public static readonly string WinAnim = "Win"; 

    /// <summary>
    /// Added on top of the tile's sort order in Start, so heroes placed on one tile can get
    /// different orders.
    /// </summary>
    private int initSort;

    /// <summary>
    /// 自己的数据
    /// </summary>
    private string playerID;
    private string nickName;
    private HeroDTO heroDTO;
    private DiceDTO diceDTO;
    private Dictionary<int, ItemDTO> itemDict;
    /// <summary>
    /// Set by InitData and MoveToTile. Start places the hero here, and GainRingReward shows its
    /// bubble only when this is 0.
    /// </summary>
    private int curTileIndex;
    private List<int> holdTileIndexList;
    /// <summary>
    /// DecreaseCash clamps this at 0. SetCash, SaleTiles and the ByDiamond methods replace it with
    /// values from the caller.
    /// </summary>
    private int cash;
    private int asset;
    private int curRing;
    private string holdCardID;
    private bool isAuto;
    private int oddEvenTimes;
    private BaseHeroConfig heroConf;
    //优惠数据
    private float buildDiscount;
    private float purschaseDiscount;
    private float tollDiscount;
    private float specialDiscount;
    private float loanDiscount;

    public bool IsVIP { get; set; }
    bool isBroken = false;
    public bool IsBroken { get { return isBroken; } set { isBroken = value; } }

    private List<int> propList;

    /// <summary>
    /// Bit flags for GetHoldTiles that can be OR'ed together. For example, 3 skips both top-level
    /// area tiles and scenic tiles.
    /// </summary>
    public const int NoExceptMark = 0;
    public const int LandmarkExceptMark = 1;
    public const int ScenicExceptMark = 2;

    #region 外部接口
    /// <summary>
    /// Start reads tileLayerBeh, curTileIndex and initSort, which are set here, so this must run
    /// before the hero's first active frame.
    /// </summary>
    public void Init(PlayerDTO playerDTO, Fight2dSceneBeh fightScene, FollowCameraBeh cam, int sort)
    {
        // Runs first so the cached player data is in place before the visuals are built.
        InitData(playerDTO);

        this.fight2dScene = fightScene;
        this.tileLayerBeh = fightScene.tileLayerBeh;
        this.followCameraBeh = cam;
        initSort = sort;

        Color heroColor = FightModule.Instance().GetHeroColorFloat(playerDTO.PlayerIndex);
        // Only RGB comes from the player colour; the cloth sprite keeps its own alpha.
        clothSprite.color = new Color(heroColor.r, heroColor.g, heroColor.b, clothSprite.color.a);

        //初始化骰子
        DiceDTO diceDTO = playerDTO.Dice;
        BaseDiceConfig diceConf = Config.Instance().GetBaseDiceConfig(diceDTO.ConfigId);
        // Both dice share one config and level, and NewDice returns them inactive until
        // AttachDicePoint and other code use them.
        this.diceBeh1 = NewDice(diceConf, diceDTO.Level);
        this.diceBeh2 = NewDice(diceConf, diceDTO.Level);

        //初始化足下光环
        footHaloGO = Instantiate(Resources.Load("Prefabs/GFX/FootHalo")) as GameObject;
        // The halo colour goes on the child "Sprite0", while Update also sorts the sprite on the
        // halo root.
        footHaloSprite = footHaloGO.transform.FindChild("Sprite0").GetComponent<tk2dSprite>();
        footHaloSprite.color = FightModule.Instance().GetPlayerFootHaloColor(playerDTO.PlayerIndex);
        UnityTools.AddParent(footHaloGO.transform, transform);

        HeroDTO heroDTO = playerDTO.Hero;
        BaseHeroConfig heroConf = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
        // The config's arrow shift places the head bubble and the buff icon at the same spot.
        Vector3 indicatorPos = new Vector3(Convert.ToSingle(heroConf.ArrowShiftX),
            Convert.ToSingle(heroConf.ArrowShiftY), 0);
        heroHeadBubbleTrans.localPosition = indicatorPos;
        buffSprite.transform.localPosition = indicatorPos;
        buffSprite.gameObject.SetActive(false);

        // The follow effect exists only when the config names one. Otherwise starGO stays null,
        // which ShowStar checks for.
        if (!String.IsNullOrEmpty(heroConf.FollowGFX))
        {
            starGO = Instantiate(Resources.Load("GFX/" + heroConf.FollowGFX)) as GameObject;
            UnityTools.AddParent(starGO.transform, transform);
            starGO.SetActive(false);
        }

        //如果已经破产，先不显示
        gameObject.SetActive(playerDTO.Status == PlayerStatus.Broke ? false : true);
    }

    /// <summary>
    /// 将骰子挂到骰子点击范围上
    /// </summary>
    /// <param name="diceTrans"></param>
    public void AttachDicePoint(Transform diceTrans)
    {
        UnityTools.AddParent(diceBeh1.transform, diceTrans);
        UnityTools.AddParent(diceBeh2.transform, diceTrans);
    }
    /// <summary>
    /// 骰子动画+一定数据
    /// </summary>
    /// <param name="diceConf"></param>
    /// <param name="diceLevel"></param>
    /// <returns></returns>
    private DiceBeh NewDice(BaseDiceConfig diceConf, int diceLevel)
    {
        // The config is dereferenced right after this check.
        LogModule.LogAssert(diceConf != null, "New Dice is NULL!");
        AssetBundle diceAssetBundle = AssetBundleManager.Instance().GetDiceAssetBundle(diceConf.Icon);
        GameObject diceGO = Instantiate(diceAssetBundle.mainAsset) as GameObject;
        DiceBeh diceBeh = diceGO.GetComponent<DiceBeh>();
        diceBeh.InitDice(diceConf, diceLevel);
        // Dice start hidden.
        diceGO.SetActive(false);
        return diceBeh;
    }

    /// <summary>
    /// Enters idle and then selected, hides the panel's selection mark, and snaps to the current
    /// tile. It then adds initSort to the tile's order: for example, tile order 10 with initSort 2
    /// gives body 12 and cloth 13.
    /// </summary>
    private void Start()
    {
        Idle();
        Select();

        playerInfoPanelBeh.ShowSelected(false);

        SetPosition(curTileIndex);
        SetSortInLayer(GetSortInLayer() + initSort);

        bodySpriteAnimator.Play(HeroBeh.IdleAnim);
        clothSpriteAnimator.Play(HeroBeh.IdleAnim);
    }

    public void ShowFootHalo(bool show)
    {
        if (footHaloGO != null)
            footHaloGO.SetActive(show);
    }

    public void ShowStar(bool show)
    {
        if (starGO != null)
            starGO.SetActive(show);
    }

    public void ShowDoubleToll()
    {
        buffSprite.gameObject.SetActive(true);
    }

    public void CloseDoubleToll()
    {
        buffSprite.gameObject.SetActive(false);
    }
    #region 状态
    /// <summary>
    /// Idle, Select, Happy and Sad pass no argument. Operate, RollDice and Move pass a data object
    /// for the target state's OnEnter.
    /// </summary>
    public void Idle()
    {
        heroStateMachine.TranslateState(heroStateMachine.idleState, null);
    }
    public void Select()
    {
        heroStateMachine.TranslateState(heroStateMachine.selectedState, null);
    }
    public void Happy()
    {
        heroStateMachine.TranslateState(heroStateMachine.happyCashState, null);
    }
    public void Sad()
    {
        heroStateMachine.TranslateState(heroStateMachine.payCashState, null);
    }
    public void Operate(HeroOperateData operateData)
    {
        heroStateMachine.TranslateState(heroStateMachine.operateState, operateData);
    }
    #endregion

    #region 移动
    public void RollDice(int point1, int point2, PlayAnimationDoneDelegate dele)
    {
        heroStateMachine.TranslateState(heroStateMachine.rollState, new HeroRollDiceData(point1, point2, dele));
    }

    /// <summary>
    /// 移动次数
    /// </summary>
    /// <param name="distance"></param>
    public void Move(int distance, float speed = 1, PlayAnimationDoneDelegate dele = null)
    {
        LogModule.LogAssert(distance != 0, "Move distance is 0!");
        LogModule.Log("=============RollDice" + PlayerIndex + " : " + CurTileIndex + ", " + distance);
        heroStateMachine.TranslateState(heroStateMachine.moveState, new HeroMoveData(distance, speed, dele));
    }

    /// <summary>
    /// Jumps straight to a tile without the move state. MoveToTile records the index and sort
    /// order, and the position is set from the tile's role anchor. The callback runs at once, in
    /// the same call.
    /// </summary>
    public void Airborne(int tileIndex, PlayAnimationDoneDelegate dele = null)
    {
        MoveToTile(tileIndex);
        Transform tilePos = tileLayerBeh.GetRolePosByTileIndex(tileIndex);
        transform.position = tilePos.position;
        SetPosition(tileIndex);
        if (dele != null)
            dele();
    }
    #endregion

    #region 道具、奖福签、物品
    /// <summary>
    /// 触发道具效果
    /// </summary>
    /// <param name="propID"></param>
    public void TriggerProp(string propID)
    {
        additionPanel.Show(propID);
    }
    public void TriggerItem(PlayerEnum playerIdx, string itemConfID)
    {
        useItemPanel.Show(playerIdx, itemConfID);
    }
    #endregion

    /// <summary>
    /// 慈善
    /// </summary>
    /// <param name="cashVal"></param>
    public void Charity(int cashVal)
    {
        // cashVal is a non-positive amount. The actual change DecreaseCash returns also comes off
        // asset, so for cash 30 and -50, cash becomes 0 and asset falls by 30.
        UpdateAsset(DecreaseCash(cashVal));
        UpdateDisplay();
        Sad();
    }

    #region 收租金
    public void PayTax(int tax)
    {
        PayCash(tax);
        Sad();
    }
    public void PayTaxByDiamond(int tax, int curCash, int curAsset)
    {
        // The normal path runs first, then cash and asset are replaced with the totals the caller
        // passes.
        PayTax(tax);
        cash = curCash;
        asset = curAsset;
        UpdateDisplay();
    }
    #endregion

    #region 付钱
    /// <summary>
    /// Takes a non-positive amount, as DecreaseCash checks, and lowers asset by the amount actually
    /// removed.
    /// </summary>
    public void PayCash(int cashVal)
    {
        UpdateAsset(DecreaseCash(cashVal));
        UpdateCashAndAssetDisplay();
    }

    public void GainCash(int cashVal)
    {
        IncreaseCash(cashVal);
        // Asset rises by the full amount, the same as cash.
        UpdateAsset(cashVal);
        UpdateCashAndAssetDisplay();
    }

    public void GainRingReward(int cashVal)
    {
        GainCash(cashVal);
        if (curTileIndex == 0)
            bubblePanel.ShowGainCash(cashVal);
    }

    /// <summary>
    /// 收取通行费
    /// </summary>
    /// <param name="tollVal"></param>
    public void GainToll(int tollVal)
    {
        GainCash(tollVal);
        Happy();
    }

    /// <summary>
    /// cash arrives non-positive for PayCash, so the owner is credited -cash. The owner gets the
    /// full amount even when this hero's cash clamps at 0.
    /// </summary>
    public void PayToll(int cash, HeroBeh target)
    {
        PayCash(cash);
        Sad();
        target.GainCash(-cash); 
        target.Happy();
        bubblePanel.ShowPayCash(cash);
    }

    public void PayTollByDiamond(int cash, HeroBeh target, int leftCash, int leftAsset)
    {
        PayToll(cash, target);
        this.cash = leftCash;
        this.asset = leftAsset;
        UpdateDisplay();
    }

    public void PayTollBroke(int cash, HeroBeh target)
    {
        // This hero is zeroed and its buildings destroyed before the owner is paid.
        Broke();
        target.GainCash(-cash);
        target.Happy();
        bubblePanel.ShowPayCash(cash);
    }

    public void PayTollBySaleTile(THashSet<int> soldTileIndexSet, int cash, int leftCash,
        int curAsset, HeroBeh target)
    {
        // Tiles are sold and this hero's totals set from the caller before the owner is credited.
        SaleTiles(soldTileIndexSet, cash, leftCash, curAsset);
        //付租金
        target.GainCash(-cash);
        target.Happy();
    }

    public void PayTaxBySaleTile(THashSet<int> soldTileIndexSet, int cash, int leftCash, 
        int curAsset)
    {
        SaleTiles(soldTileIndexSet, cash, leftCash, curAsset);
    }

    #region 赌博
    public void MakeABet(int bet)
    {
        UpdateAsset(DecreaseCash(bet));
        UpdateDisplay();
    }
    #endregion

    /// <summary>
    /// 争艳
    /// </summary>
    /// <param name="cost"></param>
    public void Celebrate(int cost)
    {
        PayCash(cost);
        Happy();
    }

    public void SynchAsset(int assetVal)
    {
        SetAsset(assetVal);
        UpdateCashAndAssetDisplay();
    }

    /// <summary>
    /// 建设
    /// </summary>
    /// <param name="cost"></param>
    /// <param name="tileIndex"></param>
    /// <param name="buildLevelSet"></param>
    public void Build(int cost, int tileIndex, THashSet<BuildLevel> buildLevelSet, PlayerEnum targetIndex,
        int curAsset)
    {
        PayCash(cost);

        HeroBeh targetHero = FightModule.Instance().GetHeroBeh(targetIndex);
        if (!targetHero.holdTileBehDict.ContainsKey(tileIndex))
        {
            targetHero.AddTile(tileIndex);
        }
        targetHero.SynchAsset(curAsset);
        targetHero.Happy();

        // If the tile is not a building tile, the cast yields null.
        AbsBuildTileBeh buildTileBeh = tileLayerBeh.GetTileBeh(tileIndex) as AbsBuildTileBeh;
        buildTileBeh.Build(targetHero, buildLevelSet);
    }
    #endregion

    #region 显示UI

    /// <summary>
    /// Also asks FightModule to recompute the rank, since the order depends on these totals.
    /// </summary>
    public void UpdateCashAndAssetDisplay()
    {
        playerInfoPanelBeh.UpdateCash(cash);
        playerInfoPanelBeh.UpdateAsset(asset);
        FightModule.Instance().UpdateRank();

        playerCash.CurCash = cash;
    }

    public void UpdateHoldCard()
    {
        // Only the local player's hero shows the card face; others show the back.
        if (this == FightModule.Instance().GetMySelfHeroBeh())
            playerCash.ShowCard(holdCardID);
        else
            playerCash.ShowCardBack(holdCardID);
    }

    public void UpdateDisplay()
    {
        UpdateCashAndAssetDisplay();
        UpdateHoldCard();
    }
    #endregion

    #region 卖地
    /// <summary>
    /// 强制卖地抵债
    /// </summary>
    /// <param name="soldTileIndexSet"></param>
    /// <param name="cash"></param>
    /// <param name="leftCash"></param>
    /// <param name="curAsset"></param>
    private void SaleTiles(THashSet<int> soldTileIndexSet, int cash, int leftCash, int curAsset)
    {
        DecreaseCash(cash);//卖地先还缺失的钱
        // Replaces the result of the DecreaseCash above, so leftCash is what stays.
        SetCash(leftCash);
        SetAsset(curAsset);
        UpdateDisplay();
        foreach (int tileIndex in soldTileIndexSet)
        {
            AbsBuildTileBeh buildTileBeh = tileLayerBeh.GetTileBeh(tileIndex) as AbsBuildTileBeh;
            buildTileBeh.ForceSell();
            holdTileBehDict.Remove(tileIndex);
        }
        Sad();
    }

    /// <summary>
    /// 买地
    /// </summary>
    /// <param name="cash"></param>
    /// <param name="curAsset"></param>
    /// <param name="tileIndex"></param>
    public void BuyTile(int cash, int curAsset, int tileIndex, PlayerEnum targetPlayerIndex,
        int targetCurAsset)
    {
        DecreaseCash(cash);
        SynchAsset(curAsset);

        AddTile(tileIndex);
        Happy();

        HeroBeh targetHero = FightModule.Instance().GetHeroBeh(targetPlayerIndex);
        targetHero.RemoveTile(tileIndex);
        targetHero.IncreaseCash(-cash);
        targetHero.SynchAsset(targetCurAsset);
        targetHero.Sad();

        AbsBuildTileBeh buildTileBeh = tileLayerBeh.GetBuildTileBeh(tileIndex);
        buildTileBeh.ExchangeHost(this);
    }

    /// <summary>
    /// Swaps one tile for another. Both dictionaries are updated before each tile's host is
    /// changed.
    /// </summary>
    public void ExchangeTile(PlayerEnum targetPlayerIndex, int tileIndex, int targetTileIndex, 
        int curAsset, int targetCurAsset)
    {
        RemoveTile(tileIndex);
        AddTile(targetTileIndex);
        SynchAsset(curAsset);
        Happy();

        HeroBeh targetHero = FightModule.Instance().GetHeroBeh(targetPlayerIndex);
        targetHero.RemoveTile(targetTileIndex);
        targetHero.AddTile(tileIndex);
        targetHero.SynchAsset(targetCurAsset);

        AbsBuildTileBeh buildTileBeh = tileLayerBeh.GetBuildTileBeh(tileIndex);
        buildTileBeh.ExchangeHost(targetHero);
        buildTileBeh = tileLayerBeh.GetBuildTileBeh(targetTileIndex);
        buildTileBeh.ExchangeHost(this);
    }

    public void GiveTile(PlayerEnum targetPlayerIndex, int tileIndex, int curAsset,
        int targetCurAsset)
    {
        RemoveTile(tileIndex);
        SynchAsset(curAsset);
        Sad();
        HeroBeh targetHero = FightModule.Instance().GetHeroBeh(targetPlayerIndex);
        targetHero.AddTile(tileIndex);
        targetHero.SynchAsset(targetCurAsset);
        targetHero.Happy();

        AbsBuildTileBeh buildTileBeh = tileLayerBeh.GetBuildTileBeh(tileIndex);
        buildTileBeh.ExchangeHost(targetHero);
    }

    /// <summary>
    /// cash is a positive sale price here, and asset comes from the caller. The tile is then
    /// force-sold and forgotten.
    /// </summary>
    public void Sale(int tileIndex, int cash, int curAsset)
    {
        IncreaseCash(cash);
        SynchAsset(curAsset);
        Sad();

        AbsBuildTileBeh buildTileBeh = null;
        LogModule.LogAssert(holdTileBehDict.TryGetValue(tileIndex, out buildTileBeh),
            "No tile: " + tileIndex);
        buildTileBeh.ForceSell();
        holdTileBehDict.Remove(tileIndex);
    }
    #endregion

    #region 拆房
    public void Downgrade(int tileIndex, THashSet<BuildLevel> curBuildLevel, int curAsset)
    {
        SynchAsset(curAsset);
        Sad();

        AbsBuildTileBeh buildTileBeh = null;
        LogModule.LogAssert(holdTileBehDict.TryGetValue(tileIndex, out buildTileBeh), "Error tileIndex: " + tileIndex);
        buildTileBeh.Downgrade(curBuildLevel);
    }
    #endregion

    /// <summary>
    /// 破产
    /// </summary>
    public void Broke()
    {
        SetCash(0);
        SetAsset(0);
        UpdateDisplay();
        AotSafe.ForEach<AbsBuildTileBeh>(holdTileBehDict.Values, delegate(AbsBuildTileBeh buildTileBeh)
        {
            buildTileBeh.Destroy();
        });
        holdTileBehDict.Clear();
        heroStateMachine.TranslateState(heroStateMachine.brokeState, null);
        playerInfoPanelBeh.ShowBroke(playerIndex);
        isBroken = true;
    }
    //========================================

    #endregion

    #region 基础属性
    public void SetSortInLayer(int sort)
    {
        // Cloth is one above body so it draws over it.
        bodySprite.SortingOrder = sort;
        clothSprite.SortingOrder = sort + 1;
    }
    public int GetSortInLayer()
    {
        return bodySprite.SortingOrder;
    }

    /// <summary>
    /// Moves the hero onto the tile's role anchor and takes that tile's hero sort order;
    /// curTileIndex is left unchanged.
    /// </summary>
    public void SetPosition(int tileIndex)
    {
        AbsTileBeh tileBeh = tileLayerBeh.GetTileBeh(tileIndex);
        transform.position = tileLayerBeh.GetRolePosByTileIndex(tileIndex).position;
        SetSortInLayer(tileBeh.GetHeroSortInLayer());
    }
    #endregion

    /// <summary>
    /// Runs every frame with sort one below the body. For body 12: the halo root gets 12, Sprite0
    /// and the shadow get 11, and the buff gets 11 but only while it is visible.
    /// </summary>
    void Update()
    {
        int sort = GetSortInLayer() - 1;
        if (footHaloGO != null)
        {
            tk2dSprite sprite = footHaloGO.GetComponent<tk2dSprite>();
            sprite.SortingOrder = sort + 1;
            footHaloSprite.SortingOrder = sort;
        }
        if (heroShadowSprite != null)
        {
            heroShadowSprite.SortingOrder = sort;
        }
        if (buffSprite.gameObject.activeSelf)
            buffSprite.SortingOrder = sort;
    }

    public void InitData(PlayerDTO player)
    {
        IsVIP = player.IsVip;
        playerIndex = player.PlayerIndex;
        playerID = player.UserID;
        nickName = player.NickName;
        heroDTO = player.Hero;
        heroConf = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
        diceDTO = player.Dice;
        itemDict = player.ItemList;
        curTileIndex = player.CurTileIndex;
        // Thrift's isset flag tells whether the building list was sent; if not, an empty list is
        // used.
        if (player.__isset.buildingList)
            holdTileIndexList = player.BuildingList;
        else
            holdTileIndexList = new List<int>();
        teamIndex = player.TeamIndex;
        // A broke player's cash and asset are forced to 0 whatever the DTO carries.
        if (player.Status == PlayerStatus.Broke)//破产了
        {
            asset = 0;
            cash = 0;
            isBroken = true;
        }
        else
        {
            asset = player.Asset;
            cash = player.Cash;
            isBroken = false;
        }
        curRing = player.CurRing;
        holdCardID = player.ChanceCard;
        isAuto = player.IsAuto;
        oddEvenTimes = player.OddEvenTimes;
        propList = player.PropList;

        // The discount values are converted to float and only read back through the getters below.
        buildDiscount = Convert.ToSingle(player.BuildDiscount);
        purschaseDiscount = Convert.ToSingle(player.PurchaseDiscount);
        tollDiscount = Convert.ToSingle(player.TollDiscount);
        specialDiscount = Convert.ToSingle(player.SpecialCostDiscount);
        loanDiscount = Convert.ToSingle(player.LoanDiscount);
    }
    /// <summary>
    /// 增加现金
    /// </summary>
    /// <param name="cashVal"></param>
    /// <returns></returns>
    public int IncreaseCash(int cashVal)
    {
        LogModule.LogAssert(cashVal >= 0, "Error Increase Cash: " + cashVal);
        cash += cashVal;
        return cash;
    }
    /// <summary>
    /// 减少现金
    /// </summary>
    /// <param name="cashVal"></param>
    /// <returns></returns>
    public int DecreaseCash(int cashVal)
    {
        LogModule.LogAssert(cashVal <= 0, "Error Increase Cash: " + cashVal);
        int lastCash = cash;
        cash += cashVal;
        if (cash < 0)
            cash = 0;
        int realMinusCash = cash - lastCash;
        return realMinusCash;
    }
    /// <summary>
    /// Returns the signed change, for example -30 when going from 80 to 50.
    /// </summary>
    public int SetCash(int cashVal)
    {
        LogModule.LogAssert(cashVal >= 0, "Error Set Cash: " + cashVal);
        int lastCash = cash;
        cash = cashVal;
        int realMinusCash = cash - lastCash;
        return realMinusCash;
    }
    /// <summary>
    /// 增加资产
    /// </summary>
    /// <param name="assetVal"></param>
    public void UpdateAsset(int assetVal)
    {
        asset += assetVal;
    }
    public void SetAsset(int assetVal)
    {
        LogModule.LogAssert(assetVal >= 0, "Error Asset: " + assetVal);
        asset = assetVal;
    }
    /// <summary>
    /// 更新钱财相关UI
    /// </summary>
    private void UpdateUI()
    {
        if (playerInfoPanelBeh != null)
        {
            playerInfoPanelBeh.UpdateCash(cash);
            playerInfoPanelBeh.UpdateAsset(asset);
        }
        FightModule.Instance().UpdateRank();
    }
    public PlayerEnum PlayerIndex
    {
        get { return playerIndex; }
    }
    /// <summary>
    /// 增加转运次数
    /// </summary>
    public void AddRing()
    {
        curRing++;
    }
    /// <summary>
    /// Shows the face no matter whose hero this is, unlike UpdateHoldCard.
    /// </summary>
    public void GainCard(string cardID)
    {
        holdCardID = cardID;
        playerCash.ShowCard(cardID);
    }
    public void UseCard()
    {
        // The panel gets the card ID before it is cleared.
        useCardPanel.Show(holdCardID);
        holdCardID = null;
        playerCash.ShowCard(null);
    }
    #region 自动状态
    public void AutoPlay(bool auto)
    {
        isAuto = auto;
        playerInfoPanelBeh.UpdateAutoPlay();
    }

    #endregion
    /// <summary>
    /// Updates only the index and sort order; the transform is not moved.
    /// </summary>
    public void MoveToTile(int tileIndex)
    {
        curTileIndex = tileIndex;
        AbsTileBeh tileBeh = tileLayerBeh.GetTileBeh(tileIndex);
        SetSortInLayer(tileBeh.GetHeroSortInLayer());
    }

    /// <summary>
    /// Copies the dictionary values first, and the order follows the dictionary. A mask of 0
    /// returns every tile, 1 drops area tiles at their top buildable level, 2 drops scenic tiles,
    /// and 3 drops both.
    /// </summary>
    public List<int> GetHoldTiles(int exceptMark = NoExceptMark)
    {
        List<int> holdTileList = new List<int>();
        List<AbsBuildTileBeh> buildTileBehList = new List<AbsBuildTileBeh>(holdTileBehDict.Values);
        for (int i = 0; i < buildTileBehList.Count; i++)
        {
            AbsBuildTileBeh buildTileBeh = buildTileBehList[i];
            if ((exceptMark & LandmarkExceptMark) != 0 && buildTileBeh is AreaBuildTileBeh
                && (buildTileBeh as AreaBuildTileBeh).IsMostBuildableLevel())
            {
                continue;
            }
            else if ((exceptMark & ScenicExceptMark) != 0 && buildTileBeh is ScenicBuildTileBeh)
            {
                continue;
            }
            else
                holdTileList.Add(buildTileBeh.tileIndex);
        }
        return holdTileList;
    }
    #region 有土地增删查
    public void RemoveTile(int tileIndex)
    {
        LogModule.LogAssert(holdTileBehDict.ContainsKey(tileIndex), "I Have No Tile: " + tileIndex);
        // On an index that is not held, Remove does nothing.
        holdTileBehDict.Remove(tileIndex);
    }

    public void AddTile(int tileIndex)
    {
        LogModule.LogAssert(!holdTileBehDict.ContainsKey(tileIndex), "I Already Have Tile: " + tileIndex);
        AbsBuildTileBeh buildTileBeh = tileLayerBeh.GetBuildTileBeh(tileIndex);
        // Dictionary.Add throws on a duplicate key, which is why Build checks first.
        holdTileBehDict.Add(tileIndex, buildTileBeh);
    }

    public bool HoldTile(int tileIndex)
    {
        LogModule.LogAssert(TileLayerBeh.IsLegalTileIndex(tileIndex), "Illegal Tile Index: " + tileIndex);
        return holdTileBehDict.ContainsKey(tileIndex);
    }
    #endregion

    #region Get&Set

    public string PlayerID
    {
        get { return playerID; }
    }

    public string NickName
    {
        get { return nickName; }
    }

    public string HeroConfID
    {
        get { return heroDTO.ConfigId; }
    }

    public string DiceConfID
    {
        get { return diceDTO.ConfigId; }
    }
    public int DiceLevel { get { return diceDTO.Level; } }

    public int CurTileIndex
    {
        get { return curTileIndex; }
    }

    //队伍index
    public TeamEnum TeamIndex
    {
        get { return teamIndex; }
    }

    public int Cash
    {
        get { return cash; }
    }

    public int Asset { get { return asset; } }

    public int CurRing
    {
        get { return curRing; }
    }

    public string HoldCardID
    {
        get { return holdCardID; }
    }

    public bool IsAuto
    {
        get { return isAuto; }
    }
    public HeroDTO HeroDTO { get { return heroDTO; } }
    /// <summary>
    /// One of the few settable members, so outside code can update the count directly.
    /// </summary>
    public int OddEvenTimes
    {
        get { return oddEvenTimes; }
        set { oddEvenTimes = value; }
    }

    public BaseHeroConfig HeroConf
    {
        get { return heroConf; }
    }

    public float BuildDiscount { get { return buildDiscount; } }
    public float PurchaseDiscount { get { return purschaseDiscount; } }
    public float TollDiscount { get { return tollDiscount; } }
    public float SpecialDiscount { get { return specialDiscount; } }
    public float LoanDiscount { get { return loanDiscount; } }
    public List<int> PropList
    {
        get { return propList; }
    }
    #endregion
}
