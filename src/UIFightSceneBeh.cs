/*
 * Scene root for the fight UI. Awake publishes the static instance, Update drives FightModule
 * every frame, and OnDestroy resets fight data and clears the instance. StartFight maps each
 * player to a fixed slot in playerUIArr, always putting the local player in slot 3 and the others
 * by seat order. It then gives each HeroBeh its panels, so later updates go straight to the right
 * widgets. It also shows the auto-play panel, locks touch when there is no tile map, and shows
 * room info. The other methods close the current operate, info or tile panel, or show a player's
 * chat.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using uicommon = zillionaire.uicommon;

/// <summary>
/// 对局场景内，UI跟场景物体关联的类，负责绑定场景物体和数据层，并控制UI的显示负责 
/// </summary>
public class UIFightSceneBeh : AbsUIScene {
    public Camera gameCam;
    public Camera uiCam;

    public Fight2dSceneBeh fight2dSceneBeh;
    public TileLayerBeh tileLayerBeh;

    public FightRollDicePanelBeh rollDicePanelBeh;
    public FightRollEfectPanelBeh rollEffectPanelBeh;
    public FightBuildPanelBeh buildPanelBeh;
    public FightBuildLandmarkPanelBeh buildLandmarkPanelBeh;
    public FightBuildScenicPanelBeh buildScenicPanelBeh;
    public FightPayChoicePanelBeh payChoicePanelBeh;
    public FightInPrisonChoicePanelBeh inPrisonChoicePanelBeh;
    public FightChooseCardPanelBeh chooseCardPanelBeh;
    public FightUseCardChoicePanelBeh useCardChoicePanelBeh;
    public FightBuyTileChoicePanelBeh buyTileChoicePanelBeh;
    public FightTakeOverPanelBeh takeOverTilePanelBeh;
    public FightCommonChancePanelBeh commonChancePanelBeh;
    public FightGiveCardChoicePanelBeh giveCardChoicePanelBeh;
    public BaseFightGambleBeh gamblePanelBeh;
    public FightGiveBuildingPanelBeh giveBuildingPanelBeh;
    public FightSettlePanelBeh settlePanelBeh;
    public FightStatusNoticePanelBeh statusNoticePanelBeh;
    public FightTaxInfoPanelBeh taxPanelBeh;
    public FightAbilityPanelBeh abilityPanel;

    public FightTileUIPanelBeh tileUIPanelBeh;
    public FightBlackHolePanelBeh blackHolePanelBeh;
    public FightAreaTilePanelBeh areaTilePanelBeh;
    public FightScenicTilePanelBeh scenicTilePanelBeh;
    public FightCommonTilePanelBeh commonTilePanelBeh;

    public FightPlayerUIBeh[] playerUIArr;
    public FightPlayerDetailedInfoPanelBeh playerDetailedInfoPanel;
    public FightRoomInfoPanel roomInfoPanel;
    public FightMonopolyTipsBeh monopolyTipsPanel;

    public FightAutoPlayPanelBeh autoPlayPanelBeh;

    public AbsOperatePanelBeh curOperatePanelBeh;
    public AbsFightInfoPanelBeh curInfoPanelBeh;
    public FightTimeScript fightTimeBeh;
    public FightDialoguePanelBeh dialoguePanelBeh;
    public FightCommonUIBeh commonUIPanelBeh;
    public UIButton dialogueBtn;
    public UIButton quitFightBtn;

    private static UIFightSceneBeh instance = null;
    
    /// <summary>
    /// 启动对局流程
    /// 1.链接玩家数据面板和数据层
    /// 2.按照房间类型配置左侧玩家数据面板的显示
    /// </summary>
    public void StartFight(RoomType roomType, PlayerEnum myPlayerIndex, Dictionary<PlayerEnum, HeroBeh> roleBehDict) {
        // All seat arithmetic below is taken modulo the number of heroes in the dictionary.
        int playerCount = roleBehDict.Count;
        
        //1.链接玩家数据面板和数据层
        //根据文档，调整顺位为 1, 3, 2, 4
        if (roomType == RoomType.Team) {
            // Team rooms seat players in the order P1, P3, P2, P4, and the other seats are counted
            // from the local player's position in this list.
            List<PlayerEnum> correctPlayOrder = new List<PlayerEnum>();
            correctPlayOrder.Add(PlayerEnum.P1);
            correctPlayOrder.Add(PlayerEnum.P3);
            correctPlayOrder.Add(PlayerEnum.P2);
            correctPlayOrder.Add(PlayerEnum.P4);

            ConnectHeroAndPlayerInfoPanel(roleBehDict, myPlayerIndex, playerUIArr[3]);
            int myPlayerRealOrder = correctPlayOrder.FindIndex(pIndex => pIndex == myPlayerIndex);
            // Example: a local P3 sits at position 1, so positions 2, 3 and 0 put P2 in slot 2, P4
            // in slot 0 and P1 in slot 1.
            PlayerEnum teammateIndex = correctPlayOrder[(myPlayerRealOrder + 1) % playerCount];
            ConnectHeroAndPlayerInfoPanel(roleBehDict, teammateIndex, playerUIArr[2]);
            teammateIndex = correctPlayOrder[(myPlayerRealOrder + 2) % playerCount];
            ConnectHeroAndPlayerInfoPanel(roleBehDict, teammateIndex, playerUIArr[0]);
            teammateIndex = correctPlayOrder[(myPlayerRealOrder + 3) % playerCount];
            ConnectHeroAndPlayerInfoPanel(roleBehDict, teammateIndex, playerUIArr[1]);
        }
        else if (roomType == RoomType.Two) {
            //2 + 2
            ConnectHeroAndPlayerInfoPanel(roleBehDict, myPlayerIndex, playerUIArr[3]);
            // Takes the next seat by enum integer value and wraps around: with value 1 and two
            // players, (1 + 1) % 2 = 0.
            PlayerEnum pIndex = (PlayerEnum)(((int)myPlayerIndex + 1) % playerCount);
            ConnectHeroAndPlayerInfoPanel(roleBehDict, pIndex, playerUIArr[0]);
        }
        else if (roomType == RoomType.Three) {
            //3 + 1
            ConnectHeroAndPlayerInfoPanel(roleBehDict, myPlayerIndex, playerUIArr[3]);
            PlayerEnum pIndex = (PlayerEnum)(((int)myPlayerIndex + 1) % playerCount);
            ConnectHeroAndPlayerInfoPanel(roleBehDict, pIndex, playerUIArr[0]);
            pIndex = (PlayerEnum)(((int)myPlayerIndex + 2) % playerCount);
            ConnectHeroAndPlayerInfoPanel(roleBehDict, pIndex, playerUIArr[1]);
        }
        else if (roomType == RoomType.Four) {
            ConnectHeroAndPlayerInfoPanel(roleBehDict, myPlayerIndex, playerUIArr[3]);
            PlayerEnum pIndex = (PlayerEnum)(((int)myPlayerIndex + 1) % playerCount);
            ConnectHeroAndPlayerInfoPanel(roleBehDict, pIndex, playerUIArr[2]);
            pIndex = (PlayerEnum)(((int)myPlayerIndex + 2) % playerCount);
            ConnectHeroAndPlayerInfoPanel(roleBehDict, pIndex, playerUIArr[0]);
            pIndex = (PlayerEnum)(((int)myPlayerIndex + 3) % playerCount);
            ConnectHeroAndPlayerInfoPanel(roleBehDict, pIndex, playerUIArr[1]);
        }

        foreach (var b in roleBehDict.Values) {
            b.UpdateDisplay();
        }

        if (FightModule.Instance().IsAutoPlay()) {
            autoPlayPanelBeh.gameObject.SetActive(true);
        }
        // When the snapshot has no tile map, tile touches are turned off, and so is touch on every
        // player info panel.
        if (FightModule.Instance().Snapshoot.TileMap == null) {
            TileLayerBeh.Instance().IsAllowedTouch = false;

            foreach (FightPlayerUIBeh puib in playerUIArr) {
                puib.playerInfoPanel.EnableTouch(false);
            }
        }

        roomInfoPanel.Show(FightModule.Instance().LeftTime, FightModule.Instance().LeftRound, FightModule.Instance().RoomAsset);
    }

    private void ConnectHeroAndPlayerInfoPanel(Dictionary<PlayerEnum, HeroBeh> heroDict, PlayerEnum playerIndex, FightPlayerUIBeh playerUI) {
        HeroBeh heroBeh = null;
        // The lookup runs as the assertion's argument, so it fills heroBeh either way. A missing
        // player leaves heroBeh null.
        LogModule.LogAssert(heroDict.TryGetValue(playerIndex, out heroBeh), "No Hero: " + playerIndex);

        playerUI.playerInfoPanel.SetHero(heroBeh);

        //显示数据初始值
        string heroIconSprite = config.Config.Instance().GetBaseHeroConfig(heroBeh.HeroConfID).Icon;
        playerUI.playerInfoPanel.Show(
            heroIconSprite,
            heroBeh.NickName,
            heroBeh.Cash,
            heroBeh.Asset);

        // Slots P1 and P3 align left and P2 and P4 align right; any other value keeps the Left
        // default.
        uicommon.AlignmentType alignType = uicommon.AlignmentType.Left;
        switch (playerUI.playerUIPos) {
            case PlayerEnum.P1:
                alignType = uicommon.AlignmentType.Left;
                break;
            case PlayerEnum.P2:
                alignType = uicommon.AlignmentType.Right;
                break;
            case PlayerEnum.P3:
                alignType = uicommon.AlignmentType.Left;
                break;
            case PlayerEnum.P4:
                alignType = uicommon.AlignmentType.Right;
                break;
        }

        playerUI.playerInfoPanel.SetVSprite(heroBeh.IsVIP, alignType);

        //链接数据层和当前显示面板
        heroBeh.playerUIPos = playerUI.playerUIPos;
        heroBeh.playerInfoPanelBeh = playerUI.playerInfoPanel;
        heroBeh.playerCash = playerUI.playerCash;
        heroBeh.bubblePanel = playerUI.bubblePanel;

        // Init reads bubblePanel from the hero, so the assignment just above must come first.
        heroBeh.bubblePanel.Init(gameCam, uiCam, heroBeh);
        heroBeh.useItemPanel = playerUI.useItemPanel;
        heroBeh.additionPanel = playerUI.additionPanel;
        heroBeh.useCardPanel = playerUI.useCardPanel;

        //链接骰子锚点
        heroBeh.AttachDicePoint(playerUI.diceTrans);
    }

    /// <summary>
    /// 关闭当前操作面板
    /// </summary>
    public void CloseCurOperatePanel() {

        if (curOperatePanelBeh != null) {

            curOperatePanelBeh.CloseImmediately();
        }

    }

    /// <summary>
    /// 关闭当前地皮信息面板
    /// </summary>
    public void CloseTilePanel()
    {
        tileUIPanelBeh.CloseImmediately();
    }

    /// <summary>
    /// 显示玩家的对话内容
    /// </summary>
    public void ShowChat(PlayerEnum playerIndex, string configID) {
        HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(playerIndex);

        // The dialogue panel is activated before its content is set.
        heroBeh.playerInfoPanelBeh.dialoguePanel.gameObject.SetActive(true);
        heroBeh.playerInfoPanelBeh.dialoguePanel.ShowDialogContent(configID);
    }

    public void CloseInfoPanel() {
        if (curInfoPanelBeh != null) {
            curInfoPanelBeh.CloseImmediately();
        }
    }

    #region 基础方法

    public static UIFightSceneBeh Instance() {
        return instance;
    }
    
    void Awake() {
        // The most recent Awake wins. Instance() returns null before Awake runs and after
        // OnDestroy.
        instance = this;
    }

    // Use this for initialization
    void Start() {
    }

    void Update() {
        // Fight logic ticks from this scene object, so the ticking stops when the scene is
        // destroyed.
        FightModule.Instance().OnUpdate();
    }

    void OnDestroy() {
        // Leaving the scene discards the fight data and drops the static reference.
        FightModule.Instance().ResetFightData();
        tileLayerBeh = null;

        instance = null;
    }
    #endregion

    protected override string SceneName
    {
        get
        {
            // Name this scene reports to AbsUIScene.
            return "FightScene";
        }
    }
}
