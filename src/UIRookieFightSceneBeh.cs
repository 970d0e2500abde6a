/*
 * Root of the tutorial fight scene. It keeps a static reference to itself that other panels can
 * fetch through Instance. StartFight binds the two heroes to on-screen player UI slots and copies
 * each slot's panels onto its hero. On destroy, it resets fight data and clears the reference.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrotia.protocol;
using Message;
using messageBody;
using com.obrotia.item;
using protocol;

/// <summary>
/// 【Battle界面】基础的战斗场景（玩家出场前的动画之类的全部在此类处理）
/// </summary>
public class UIRookieFightSceneBeh : AbsUIScene
{
    public Camera gameCam;
    public Camera uiCam;
    public Fight2dSceneBeh fight2dScene;
    public FollowCameraBeh followCamera;
	/// <summary>
	/// 可点击的部分
	/// </summary>
    [HideInInspector]
    public UICamera uiCamera;
	/// <summary>
	/// 玩家头像等聚合
	/// </summary>
    public FightPlayerUIBeh[] playerUIArr;
	/// <summary>
	/// 带提示的掷骰面板
	/// </summary>
    public RookieRollDiceWithTipsPanelBeh rollDiceWithTipsPanel;
	/// <summary>
	/// 掷骰面板
	/// </summary>
    public RookieRollDicePanelBeh rollDicePanel;
    public RookieRollEffectPanelBeh rollEffectPanel;
	/// <summary>
	/// 控制台
	/// </summary>
    public RookieDiceControlLvUpPanelBeh diceControlLvUpPanel;
	/// <summary>
	/// 建筑
	/// </summary>
    public RookieBuildPanelBeh buildPanel;
	/// <summary>
	/// 景点
	/// </summary>
    public RookieBuildScenicPanelBeh buildScenicPanel;
	/// <summary>
	/// 地标建筑
	/// </summary>
    public RookieBuildLandmarkPanelBeh buildLandmarkPanel;
    public RookieBuyTilePanelBeh buyTilePanel;
    public FightTakeOverPanelBeh takeOverPanel;
    public RookieTeachingDialogPanelBeh dialogPanel;
    public RookieExitTeachingPanelBeh exitTeachingPanel;
    public RookieFinishTeachingPanelBeh finishTeachingPanel;
    public FightAbilityPanelBeh abilityPanel;
    public GameObject exitButtonGO;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; Instance returns null outside that span.
    /// </summary>
    private static UIRookieFightSceneBeh instance = null;
    protected override string SceneName { get { return "RookieFightScene"; } }


    private void Awake()
    {
        instance = this;
    }

    public static UIRookieFightSceneBeh Instance()
    {
        return instance;
    }

    private void OnDestroy()
    {
        // Fight data is reset before the static reference is dropped.
        FightModule.Instance().ResetFightData();
        instance = null;
    }

    private void Start()
    {

    }

    public void StartFight(PlayerEnum myPlayerIndex, Dictionary<PlayerEnum, HeroBeh> heroDict)
    {
        // Exactly two heroes are expected, and the enemy's key is computed as 0 or 1 below.
        LogModule.LogAssert(heroDict != null && heroDict.Count == 2, "Rookie Hero Dict is NULL");

        int playersCount = heroDict.Count;

        // Connect my hero and player info panel
        ConnectHeroAndPlayerInfoPanel(heroDict, myPlayerIndex, playerUIArr[3]);

        // With two players, the other index is the next one, wrapping around: 0 gives 1 and 1
        // gives 0.
        PlayerEnum enemyIndex = (PlayerEnum)(((int)myPlayerIndex + 1) % playersCount);// 玩家数量特殊，因此取余就行
        
        // The enemy uses the first UI slot, and the local player uses the fourth.
        ConnectHeroAndPlayerInfoPanel(heroDict, enemyIndex, playerUIArr[0]);
    }

    private void ConnectHeroAndPlayerInfoPanel(Dictionary<PlayerEnum, HeroBeh> heroDict, 
        PlayerEnum playerIndex, FightPlayerUIBeh playerUI)
    {
        HeroBeh hero = null;
        // The lookup runs inside the assert call; if the key is missing, hero stays null.
        LogModule.LogAssert(heroDict.TryGetValue(playerIndex, out hero), "No Hero: " + playerIndex);

        playerUI.playerInfoPanel.SetHero(hero);
        // The head icon comes from the hero's base config entry.
        string headIcon = config.Config.Instance().GetBaseHeroConfig(hero.HeroConfID).Icon;
        playerUI.playerInfoPanel.Show(headIcon, hero.NickName, hero.Cash, hero.Asset);

        // Each slot's UI references are stored on the hero itself.
        hero.playerUIPos = playerUI.playerUIPos;
        hero.playerInfoPanelBeh = playerUI.playerInfoPanel;
        hero.playerCash = playerUI.playerCash;

        hero.bubblePanel = playerUI.bubblePanel;
        // The bubble panel gets both the game and UI cameras along with its hero.
        hero.bubblePanel.Init(gameCam, uiCam, hero);
        hero.useItemPanel = playerUI.useItemPanel;
        hero.additionPanel = playerUI.additionPanel;
        hero.useCardPanel = playerUI.useCardPanel;

        // Binds the hero's dice point to this slot's transform.
        hero.AttachDicePoint(playerUI.diceTrans);
    }

	public void OnExitButtonClick()
	{
		// Only activates the exit teaching panel.
		exitTeachingPanel.gameObject.SetActive(true);
    }
}
