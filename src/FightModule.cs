/*
 * Runs the client side of a board-game match: it keeps the match snapshot, players, teams and map
 * configs, turns player inputs into outgoing C2S messages, and passes incoming S2C fight messages
 * to per-type handlers one at a time. Queued S2C types arrive through HandleMessage into
 * revMsgQueue. OnUpdate dequeues at most one message per frame, and only while IsHandling is
 * false; it sets the flag true before dispatch, so the next message waits until the flag is
 * cleared again. CacheFightSnapshootData must run before the map config getters and team lookups
 * are used, and it resets per-match state first. Most input senders pass through HandleAutoPlay,
 * which either cancels auto-play or restarts the keep-alive countdown that OnUpdate runs while
 * IsFighting is true.
 */
using System;
using System.Collections.Generic;
using protocol;
using config;
using Thrift.Protocol;
using UnityEngine;
using PathologicalGames;
using Thrift.Collections;
using zillionaire.module.audio;
using zillionaire.module.main;

/// <summary>
/// A single shared instance, built lazily by Instance(). Registration with Logic happens only in
/// the private constructor, so none of these message types is routed anywhere until Instance() has
/// been called once. Implementing IMessageHandler lets the module itself be the receiver for the
/// queued fight messages.
/// </summary>
public class FightModule : IMessageHandler {

    //this is to mark the exception tile
    public const int NoExceptMark = 0;
    /// <summary>
    /// These marks are passed straight through to HeroBeh.GetHoldTiles by the Up*Tiles methods and
    /// GetMyTeamTiles; this class never inspects them itself.
    /// </summary>
    public const int LandmarkExceptMark = 1;
    public const int ScenicExceptMark = 2;
    /// <summary>
    /// Seconds allowed without a player action before OnUpdate sends a KeepAlive; idleDuration is
    /// also reset to this value after each keep-alive and each action that passes HandleAutoPlay.
    /// </summary>
    private const float KeepAliveDuration = 60f;
    //SinglePlayerColorDict and TeamPlayerColorDict are the Hero's color in player info panel.
    //SinglePlayerFootHaloColorDict and TeamPlayerFootHaloColorDict are the halo's color around the foot of hero, the style of halo is color_gradient you can found it.
    private FightSnapshootDTO snapshoot;
    private int roomAsset;
    /// <summary>
    /// Seeded from the snapshot's CurRound field; outside code may overwrite it through LeftRound.
    /// </summary>
    private int leftRound;
    private int leftTime;
    private RoomType roomType;
    private string fightConfigID;
    /// <summary>
    /// All three map configs are looked up by the snapshot's MapConfigId. They stay null until the
    /// first CacheFightSnapshootData call, and the getters below assert against that.
    /// </summary>
    private FightingMapConfig fightMapConf;
    private FightingMapEffectConfig fightMapEffectConf;
    private FightingMapSound fightMapSoundConf;
    /// <summary>
    /// Keyed by player slot and filled outside this class. ResetFightData clears it and drops it to
    /// null, so every lookup helper here expects it to be filled again before use.
    /// </summary>
    public Dictionary<PlayerEnum, HeroBeh> heroDict;
    /// <summary>
    /// Maps each team to its players in snapshot list order; rebuilt from scratch on each
    /// CacheFightSnapshootData call.
    /// </summary>
    public Dictionary<TeamEnum, List<PlayerEnum>> teamDict;
    private bool isFighting;
    /// <summary>
    /// Assigned from outside; every Up*Tiles method forwards to it, and ResetFightData sets it to
    /// null.
    /// </summary>
    public TileLayerBeh tileLayer;
    /// <summary>
    /// The handler OnUpdate most recently dispatched to. It stays in place after dispatch, so
    /// callers can see which handler owns the current message.
    /// </summary>
    private AbsFightMessageHandler curFightMsgHandler;
    /// <summary>
    /// Starts true, so no queued message is dispatched until some caller sets IsHandling to false;
    /// ResetFightData also forces it back to true.
    /// </summary>
    private bool isHandling = true;
    /// <summary>
    /// Holds only the types registered with a non-null fight handler, one handler per message type.
    /// Lookups use the runtime type of the received message body.
    /// </summary>
    private Dictionary<Type, AbsFightMessageHandler> fightMessageHandlerDict = new Dictionary<Type, AbsFightMessageHandler>();
    /// <summary>
    /// Stays None until CacheFightSnapshootData finds the player entry whose UserID matches the
    /// local user.
    /// </summary>
    private PlayerEnum myPlayerIndex = PlayerEnum.None;
    private TeamEnum myTeamIndex = TeamEnum.None;
    private Dictionary<PlayerEnum, int> playerOrderDict = new Dictionary<PlayerEnum, int>();
    private List<PlayerDTO> playerInfoList = new List<PlayerDTO>();
    /// <summary>
    /// -1 means not set. Both indices are overwritten by the optional arguments of
    /// CacheFightSnapshootData or through the BlackHole properties.
    /// </summary>
    private int blackHoleEnterTileIndex = -1;
    private int blackHoleExitTileIndex = -1;
    /// <summary>
    /// Holds received fight messages in arrival order until OnUpdate dispatches them.
    /// ResetFightData clears it, which drops any message not yet dispatched.
    /// </summary>
    private Queue<ReceiverMessage> revMsgQueue = new Queue<ReceiverMessage>();
    /// <summary>
    /// Countdown in seconds toward the next KeepAlive. OnUpdate lowers it by frame time, and
    /// HandleAutoPlay restores it to KeepAliveDuration when an action is sent.
    /// </summary>
    private float idleDuration = 60f;

    /// <summary>
    /// Set and read outside this class; nothing here changes it, and ResetFightData leaves it as it
    /// is.
    /// </summary>
    public int CurGambleCount { get; set; }
    /// <summary>
    /// Both remaining loan counts are copied from the local player's DTO in
    /// CacheFightSnapshootData, and they gate CouldGoldLoan and CouldDiamondLoan.
    /// </summary>
    public int GoldLoanTimes { get; set; }
    public int DiamondLoanTimes { get; set; }
    /// <summary>
    /// Reset to 0 by ResetFightData; otherwise it is only written from outside.
    /// </summary>
    public int LoanGainDiamond { get; set; }

    /// <summary>
    /// True only when a gold loan is still allowed and the gold cost of the debt does not exceed
    /// the local user's current gold; CalculateGoldByCash rounds that cost up to whole loan units.
    /// Example: with 2 loans left and a cost of 30 against 25 gold, the result is false.
    /// </summary>
    public bool CouldGoldLoan(int debt) {
        return GoldLoanTimes > 0 && CalculateGoldByCash(debt) <= DataModule.Instance().MySelfDAO.Gold;
    }

    /// <summary>
    /// Same rule as CouldGoldLoan, but priced in diamonds through CalculateDiamondByCash and
    /// checked against the local user's diamonds.
    /// </summary>
    public bool CouldDiamondLoan(int debt) {
        return DiamondLoanTimes > 0 && CalculateDiamondByCash(debt) <= DataModule.Instance().MySelfDAO.Diamond;
    }

    /// <summary>
    /// These static tables are filled by the instance constructor through InitPlayerColorDict. The
    /// prefix tables hold name prefixes, and the Color tables hold 0–1 float colors; which of the
    /// two sets is read depends on whether roomType is Team.
    /// </summary>
    public static Dictionary<PlayerEnum, string> SinglePlayerColorPreDict = new Dictionary<PlayerEnum, string>();
    public static Dictionary<PlayerEnum, string> TeamPlayerColorPreDict = new Dictionary<PlayerEnum, string>();
    public static Dictionary<PlayerEnum, Color> SinglePlayerColorDict = new Dictionary<PlayerEnum, Color>();
    public static Dictionary<PlayerEnum, Color> TeamPlayerColorDict = new Dictionary<PlayerEnum, Color>();
    public static Dictionary<PlayerEnum, Color> SinglePlayerFootHaloColorDict = new Dictionary<PlayerEnum, Color>();
    public static Dictionary<PlayerEnum, Color> TeamPlayerFootHaloColorDict = new Dictionary<PlayerEnum, Color>();
    /// <summary>
    /// Static board tables filled by InitMonopolyData; they stay null until the first Instance()
    /// call.
    /// </summary>
    public static List<int> scenicTileIndexList = null;
    public static List<List<int>> oneLineTileIndexListList = null;
    public static List<List<int>> threeRegionTileIndexListList = null;


    /// <summary>
    /// Fills the static color and board tables, then registers every fight message type with Logic.
    /// Types registered with this module as receiver go into the queue and need a matching
    /// AbsFightMessageHandler entry. The six registered with a handler and null skip the queue and
    /// the handler table entirely, and the final five are registered directly with Logic.
    /// </summary>
    private FightModule() {
        InitPlayerColorDict();
        InitMonopolyData();
        //Message Handler Register this is also pre handler
        RegisterFightMessage<S2CChooseCard>(this, new FightChooseCardHandler()); 
        RegisterFightMessage<S2CChooseCardChoice>(this, new FightChooseCardChoiceHandler());
        RegisterFightMessage<S2CChooseCardResult>(this, new FightChooseCardResultHandler());
        RegisterFightMessage<S2CRandomCelebration>(this, new FightRandomCelebrationHandler()); 
        RegisterFightMessage<S2CRollDiceChoice>(this, new FightRollDiceChoiceHandler()); 
        RegisterFightMessage<S2CRollDice>(this, new FightRollDiceHandler());
        RegisterFightMessage<S2CBuildChoice>(this, new FightBuildChoiceHandler()); 
        RegisterFightMessage<S2CBuild>(this, new FightBuildHandler());
        RegisterFightMessage<S2CPassByStartPoint>(this, new FightPassByStartPointHandler()); 
        RegisterFightMessage<S2CPayToll>(this, new FightPayTollHandler());
        RegisterFightMessage<S2CBuyTileChoice>(this, new FightBuyTileChoiceHandler());
        RegisterFightMessage<S2CBuyTile>(this, new FightBuyTileHandler());
        RegisterFightMessage<S2CPayTollChoice>(this, new FightPayTollChoiceHandler());
        RegisterFightMessage<S2CPayTollBroke>(this, new FightPayTollBrokeHandler());
        RegisterFightMessage<S2CPayTollByGoldLoan>(this, new FightPayTollByGoldLoanHandler());
        RegisterFightMessage<S2CPayTollBySaleTile>(this, new FightPayTollBySaleTileHandler());
        RegisterFightMessage<S2CPayTollByDiamondLoan>(this, new FightPayTollByDiamondLoanHandler());
        RegisterFightMessage<S2CUseCardChoice>(this, new FightUseCardChoiceHandler());
        RegisterFightMessage<S2CInPrisonChoice>(this, new FightInPrisonChoiceHandler());
        RegisterFightMessage<S2CInPrison>(this, new FightInPrisonHandler());
        RegisterFightMessage<S2CCelebrationChoice>(this, new FightCelebrationChoiceHandler());
        RegisterFightMessage<S2CCelebration>(this, new FightCelebrationHandler());
        RegisterFightMessage<S2CTransportChoice>(this, new FightTransportChoiceHandler());
        RegisterFightMessage<S2CTransport>(this, new FightTransportHandler());
        RegisterFightMessage<S2CStepInStartPointChoice>(this, new FightStepInStartPointHandler());
        RegisterFightMessage<S2CGambleStart>(this, new FightGambleStartHandler());
        RegisterFightMessage<S2CGambleStakeChoice>(this, new FightGambleStakeChoiceHandler());
        RegisterFightMessage<S2CGambleChoice>(this, new FightGambleChoiceHandler());
        RegisterFightMessage<S2CGambleSettlement>(this, new FightGambleSettlementHandler());
        RegisterFightMessage<S2CTaxChoice>(this, new FightTaxChoiceHandler());
        RegisterFightMessage<S2CTax>(this, new FightTaxHandler());
        RegisterFightMessage<S2CTaxBroke>(this, new FightTaxBrokeHandler());
        RegisterFightMessage<S2CTaxByGoldLoan>(this, new FightTaxByGoldLoanHandler());
        RegisterFightMessage<S2CTaxByDiamondLoan>(this, new FightTaxByDiamondLoanHandler());
        RegisterFightMessage<S2CTaxBySaleTile>(this, new FightTaxBySaleTileHandler());
        RegisterFightMessage<S2CChanceArrestedChoice>(this, new FightChanceArrestChoiceHandler());
        RegisterFightMessage<S2CChanceAirborne>(this, new FightChanceAirborneHandler());
        RegisterFightMessage<S2CChanceCelebrationChoice>(this, new FightChanceCelebrationChoiceHandler());
        RegisterFightMessage<S2CChanceMove>(this, new FightChanceMoveHandler());
        RegisterFightMessage<S2CChanceTransportChoie>(this, new FightChanceTransportChoiceHandler());
        RegisterFightMessage<S2CChanceMoveToStartChoice>(this, new FightChanceMoveToStartHandler());
        RegisterFightMessage<S2CChanceGambleChoie>(this, new FightChanceMoveToGambleHandler());
        RegisterFightMessage<S2CChanceTaxChoice>(this, new FightChanceMoveToTaxHandler());
        RegisterFightMessage<S2CChanceGiveCardChoice>(this, new FightChanceGiveCardChoiceHandler());
        RegisterFightMessage<S2CChanceGiveCard>(this, new FightChanceGiveCardHandler());
        RegisterFightMessage<S2CChanceDisasterChoice>(this, new FightChanceDisasterChoiceHandler());
        RegisterFightMessage<S2CChanceDisaster>(this, new FightChanceDisasterHandler());
        RegisterFightMessage<S2CChanceDowngradeBuildingChoice>(this, new FightChanceDowngradeBuildingChoiceHandler());
        RegisterFightMessage<S2CChanceDowngradeBuilding>(this, new FightChanceDowngradeHandler());
        RegisterFightMessage<S2CChanceForceSellChoice>(this, new FightChanceForceSellChoiceHandler());
        RegisterFightMessage<S2CChanceForceSell>(this, new FightChanceForceSellHandler());
        RegisterFightMessage<S2CChanceDoubleTollChoice>(this, new FightChanceDoubleTollChoiceHandler());
        RegisterFightMessage<S2CChanceDoubleToll>(this, new FightChanceDoubleTollHandler());
        RegisterFightMessage<S2CChanceExchangeBuildingChoice>(this, new FightChanceExchangeBuildingChoiceHandler());
        RegisterFightMessage<S2CChanceExchangeBuilding>(this, new FightChanceExchangeBuildingHandler());
        RegisterFightMessage<S2CChanceGiveBuildingChoice>(this, new FightChanceGiveBuildingChoiceHandler());
        RegisterFightMessage<S2CChanceGiveBuilding>(this, new FightChanceGiveBuildingHandler());
        RegisterFightMessage<S2CFightSettle>(this, new FightSettleHandler()); 
        RegisterFightMessage<S2CQuitFight>(this, new FightQuitHandler()); 
        RegisterFightMessage<S2CViewLevelStatus>(this, new FightUpgradeScenicHandler()); 
        RegisterFightMessage<S2CTileTollBuff>(this, new FightTileTollBuffHandler());
        RegisterFightMessage<S2CChanceEventInvalid>(this, new FightChanceEventInvalidHandler());
        RegisterFightMessage<S2CStatusNotice>(this, new FightStatusNoticeHandler());
        RegisterFightMessage<S2CCurCash>(this, new TestCheckCashHandler());
        RegisterFightMessage<S2CUseCard>(this, new FightUseCardHandler());
        RegisterFightMessage<S2CClearBuff>(this, new FightClearBuffHandler());
        RegisterFightMessage<S2CItemBuff>(this, new FightItemBuffHandler());
        RegisterFightMessage<S2CAttrBuff>(this, new FightAttrBuffHandler());
        RegisterFightMessage<S2CAddCash>(this, new FightAddCashHandler());
        RegisterFightMessage<S2CChanceMoveToCelebrationChoice>(this, new FightChanceMoveToCelebrationHandler());
        RegisterFightMessage<S2CChanceCharityShareChoice>(this, new FightChanceCharityShareChoiceHandler());
        RegisterFightMessage<S2CChanceCharityShare>(this, new FightChanceCharityShareHandler());
        RegisterFightMessage<S2CFightRobotSettle>(this, new FightRobotSettleHandler());
        RegisterFightMessage<S2CCancelDoubleToll>(this, new FightCancelDoubleTollHandler());
        RegisterFightMessage<S2CSyncRoomInfo>(this, new FightSyncRoomInfoHandler());
        RegisterFightMessage<S2CBlackHoleChoice>(this, new FightBlackHoleChoiceHandler());
        RegisterFightMessage<S2CBlackHole>(this, new FightBlackHoleHandler());
        RegisterFightMessage<S2CEnterBlackHole>(this, new FightEnterBlackHoleHandler());
        // From here on the handler itself is the Logic receiver. These messages are handled as
        // soon as Logic delivers them, even while IsHandling holds the queue, and they never
        // appear in fightMessageHandlerDict.
        RegisterFightMessage<S2CAutoPlay>(new FightAutoPlayHandler(), null);
        RegisterFightMessage<S2CCancelAutoPlay>(new FightCancelAutoPlayHandler(), null);
        RegisterFightMessage<S2CFightChat>(new FightChatHandler(), null);
        RegisterFightMessage<S2CFightReconnect>(new FightReconnectHandler(), null);
        RegisterFightMessage<S2CRecommendTile>(new FightRecommendTileHandler(), null);
        RegisterFightMessage<S2CSyncFightSettle>(new FightSyncSettleHandler(), null);

        // Registered straight with Logic rather than through RegisterFightMessage, so there is no
        // duplicate check and no entry in the fight handler table.
        Logic.Instance().Register<S2CUsePropNotice>(new FightUsePropHandler()); 
        Logic.Instance().Register<FightCheckMonopolyMessage>(new FightCheckMonopolyHandler());
        Logic.Instance().Register<SyncProperty>(new FightSyncPropertyHandle());
        Logic.Instance().Register< S2CQiutFightAIRoom>(new FightQuitAIRoomHandler());
        Logic.Instance().Register<S2CShareGame>(new S2CShareGameHandler());
    }

    private static FightModule instance = null;

    public bool IsHandling { get { return isHandling; } set { isHandling = value; } }

    public FightSnapshootDTO Snapshoot { get { return snapshoot; } }
    public int RoomAsset { get { return roomAsset; } set { roomAsset = value; } }
    public int LeftRound { get { return leftRound; } set { leftRound = value; } }
    public int LeftTime { get { return leftTime; } set { leftTime = value; } }
    public RoomType RoomType { get { return roomType; } }
    /// <summary>
    /// Asserts that the config exists; the field is null until CacheFightSnapshootData has run.
    /// </summary>
    public FightingMapConfig FightMapConf {
        get {
            LogModule.LogAssert(fightMapConf != null, "FightingMapConf is null");
            return fightMapConf;
        }
    }
    public FightingMapEffectConfig FightMapEffectConf {
        get {
            LogModule.LogAssert(fightMapEffectConf != null, "FightingMapEffectConf is null");
            return fightMapEffectConf;
        }
    }
    public FightingMapSound FightMapSoundConf {
        get {
            LogModule.LogAssert(fightMapSoundConf != null, "FightingMapSound is null");
            return fightMapSoundConf;
        }
    }
    public PlayerEnum MyPlayerIndex { get { return myPlayerIndex; } set { myPlayerIndex = value; } }
    public TeamEnum MyTeamIndex { get { return myTeamIndex; } set { myTeamIndex = value; } }
    /// <summary>
    /// ResetFightData sets this to true, and while it is true OnUpdate keeps counting down toward
    /// keep-alive messages.
    /// </summary>
    public bool IsFighting { get { return isFighting; } set { isFighting = value; } }

    /// <summary>
    /// Starts a match view from a server snapshot. It clears previous state with ResetFightData,
    /// copies the room and map data, then scans the player list once to find the local player and
    /// group players by team. The black hole indices default to -1 when the caller does not supply
    /// them.
    /// </summary>
    public void CacheFightSnapshootData(FightSnapshootDTO snapshootDTO, int blackHoleEnter = -1, int blackHoleExit = -1) {
        // The reset must come first: it nulls snapshoot and sets myPlayerIndex to None, and the
        // assignments below then replace those values.
        ResetFightData();

        snapshoot = snapshootDTO;
        fightConfigID = snapshootDTO.BattleConfigId;
        fightMapConf = Config.Instance().GetFightMapConfig(snapshootDTO.MapConfigId);
        fightMapEffectConf = Config.Instance().GetFightMapEffectConfig(snapshootDTO.MapConfigId);
        // Reads MapConfigId through the field assigned just above, which holds the same DTO as the
        // parameter.
        fightMapSoundConf = Config.Instance().GetFightingMapSound(snapshoot.MapConfigId);
        roomType = snapshootDTO.RoomType;
        roomAsset = snapshootDTO.RoomAsset;
        leftRound = snapshootDTO.CurRound;
        leftTime = snapshootDTO.LeftTime;
        // Keeps a reference to the snapshot's own list, so GetPlayerDTO and GetItemLevel see any
        // later changes made to that list.
        playerInfoList = snapshootDTO.PlayerList;
        blackHoleEnterTileIndex = blackHoleEnter;
        blackHoleExitTileIndex = blackHoleExit;

        teamDict = new Dictionary<TeamEnum, List<PlayerEnum>>();
        foreach(PlayerDTO playerDTO in snapshoot.PlayerList) {
            // Only the entry matching the local user sets the local slot, team and loan counts; if
            // no entry matches, myPlayerIndex stays None.
            if (playerDTO.UserID == DataModule.Instance().MySelfDAO.MyUserID) {
                myPlayerIndex = playerDTO.PlayerIndex;
                myTeamIndex = playerDTO.TeamIndex;

                GoldLoanTimes = playerDTO.GoldLoanTimes;
                DiamondLoanTimes = playerDTO.DiamondLoanTimes;
            }

            // Creates a team's list the first time that team is seen. Example: players P1 and P3
            // sharing one TeamIndex end up as [P1, P3] under that key, in list order.
            List<PlayerEnum> teamList = null;
            if (!teamDict.TryGetValue(playerDTO.TeamIndex, out teamList)) {
                teamList = new List<PlayerEnum>();
                teamDict[playerDTO.TeamIndex] = teamList;
            }
            teamList.Add(playerDTO.PlayerIndex);
        }
    }

    /// <summary>
    /// Clears the per-match state before a new snapshot is loaded. It leaves IsFighting and
    /// IsHandling true, so the keep-alive timer keeps running and no queued message is dispatched
    /// until IsHandling is set false.
    /// </summary>
    public void ResetFightData() {
        snapshoot = null;
        revMsgQueue.Clear();

        // Clearing before nulling also empties the dictionary for any code still holding a
        // reference to it.
        if (heroDict != null) {
            heroDict.Clear();
            heroDict = null;
        }
        myPlayerIndex = PlayerEnum.None;
        isFighting = true;
        isHandling = true;
        blackHoleEnterTileIndex = -1;
        blackHoleExitTileIndex = -1;
        tileLayer = null;
        LoanGainDiamond = 0;
    }

    /// <summary>
    /// Calls HandleDone on every handler in the fight handler table; the six handlers registered
    /// without a table entry are not touched.
    /// </summary>
    public void ClearHandler() {
        foreach (AbsFightMessageHandler handler in fightMessageHandlerDict.Values) {
            handler.HandleDone();
        }
    }

    /// <summary>
    /// Creates the single instance on the first call, which also runs all message registration.
    /// </summary>
    public static FightModule Instance() {
        if (instance == null) {
            instance = new FightModule();
        }
        return instance;
    }

    /// <summary>
    /// heroDict must be filled. If the slot is missing, TryGetValue leaves hero as null, and that
    /// is the value the method is built to return.
    /// </summary>
    public HeroBeh GetHeroBeh(PlayerEnum playerIndex) {
        HeroBeh hero = null;
        LogModule.LogAssert(heroDict.TryGetValue(playerIndex, out hero), "No this role: " + playerIndex);
        return hero;
    }

    /// <summary>
    /// Marks one hero as selected and every other visible hero as unselected, then returns the
    /// selected hero. Inactive hero objects are skipped entirely, so their halo, panel and
    /// animation state are left as they were.
    /// </summary>
    public HeroBeh GetCurSelectedHeroBeh(PlayerEnum playerIndex) {
        // Copies the keys first, so the loop does not enumerate heroDict directly while working on
        // each hero.
        List<PlayerEnum> keyList = new List<PlayerEnum>(heroDict.Keys);
        for (int i = 0; i < keyList.Count; i++) {
            PlayerEnum key = keyList[i];
            HeroBeh hero = GetHeroBeh(key);
            if (!hero.gameObject.activeSelf) {
                continue;
            }

            bool selected = playerIndex == key;
            hero.ShowFootHalo(selected);
            hero.playerInfoPanelBeh.ShowSelected(selected);
            AbsTileBeh curTileBeh = hero.tileLayerBeh.GetTileBeh(hero.CurTileIndex);
            if (selected) {
                // The selected hero is drawn 5 sort steps above the normal hero order of the tile
                // it stands on; unselected heroes return to that base order.
                hero.SetSortInLayer(curTileBeh.GetHeroSortInLayer() + 5);

                // Fades in only when the body is mostly transparent (alpha under 0.9) and no
                // animation is running. The clip plays forward from its start, and body and cloth
                // use the same settings so they stay in step.
                if (hero.bodySprite.color.a < .9f && !hero.bodySprite.animation.isPlaying) {
                    PlayAnimation(hero.bodySprite.animation, "HeroSelectAnim", 0.0f, 1f);
                    PlayAnimation(hero.clothSprite.animation, "HeroSelectAnim", 0.0f, 1f);
                }
                hero.Select();
            } else {
                hero.SetSortInLayer(curTileBeh.GetHeroSortInLayer());

                // The reverse case: a mostly opaque body plays the same clip backward from its
                // end. A hero that is already faded, or still animating, is not restarted.
                if (hero.bodySprite.color.a > .9f && !hero.bodySprite.animation.isPlaying) {
                    PlayAnimation(hero.bodySprite.animation, "HeroSelectAnim", 1f, -1f);
                    PlayAnimation(hero.clothSprite.animation, "HeroSelectAnim", 1f, -1f);
                }
                hero.Idle();
            }
        }
        // Uses the indexer, which throws KeyNotFoundException when the slot is not a hero key.
        return heroDict[playerIndex];
    }

    /// <summary>
    /// Sets the start point and speed on the clip's state before Play, so init 1 with speed -1 runs
    /// the clip backward from its last frame.
    /// </summary>
    private void PlayAnimation(Animation anim, string clip, float init, float speed) {
        AnimationState state = anim[clip];
        state.normalizedTime = init;
        state.speed = speed;
        anim.Play(clip);
    }

    public HeroBeh GetMySelfHeroBeh() {
        return GetHeroBeh(myPlayerIndex);
    }

    /// <summary>
    /// Loads a prefab by name from the GFX folder under Resources and instantiates it with no
    /// parent.
    /// </summary>
    public GameObject PlayGFX(string gfx) {
        LogModule.LogAssert(!string.IsNullOrEmpty(gfx), "Error Add GFX");
        UnityEngine.Object obj = Resources.Load("GFX/" + gfx);
        LogModule.LogAssert(obj != null, "Not Exist GFX: " + gfx);
        GameObject gfxGo = UnityEngine.Object.Instantiate(obj) as GameObject;
        return gfxGo;
    }

    /// <summary>
    /// Works like the single-argument overload but checks a trimmed name, so a whitespace-only name
    /// fails the check here; it also attaches the new object under parentTrans.
    /// </summary>
    public GameObject PlayGFX(string gfx, Transform parentTrans) {
        LogModule.LogAssert(!string.IsNullOrEmpty(gfx.Trim()) && parentTrans != null, "Error Add GFX");
        UnityEngine.Object obj = Resources.Load("GFX/" + gfx);
        LogModule.LogAssert(obj != null, "Not Exist GFX: " + gfx);
        GameObject gfxGo = UnityEngine.Object.Instantiate(obj) as GameObject;
        gfxGo.transform.AddParent(parentTrans);
        return gfxGo;
    }

    /// <summary>
    /// Picks a left or right variant by suffix: "Boom" with left true loads "BoomL", and with left
    /// false loads "BoomR".
    /// </summary>
    public GameObject PlayGFXTileWithDirection(string gfx, Transform parentTrans, bool left) {
        string gfxName = gfx + (left ? "L" : "R");
        return PlayGFX(gfxName, parentTrans);
    }

    /// <summary>
    /// Picks a per-tile variant by suffix: "Boom" with tile 7 loads "Boom_7".
    /// </summary>
    public GameObject PlayGFXWithTileIndex(string gfx, Transform parentTrans, int tileIndex) {
        string gfxName = gfx + "_" + tileIndex;
        return PlayGFX(gfxName, parentTrans);
    }

    /// <summary>
    /// The sound name must be a prefab already registered in the "FightAudio" pool. An unknown name
    /// throws at the prefabs lookup before the later empty check is reached. The returned
    /// AudioSource is the spawned instance.
    /// </summary>
    public AudioSource PlaySound(string sound) {
        LogModule.LogAssert(!string.IsNullOrEmpty(sound), "Error Sound: " + sound);

        SpawnPool soundPool = PoolManager.Pools["FightAudio"];
        Transform trans = soundPool.prefabs[sound];
        AudioSource audioSourceTrans = trans.GetComponent<AudioSource>();
        if (!string.IsNullOrEmpty(sound)) {
            audioSourceTrans = soundPool.Spawn(audioSourceTrans, false);
        }
        return audioSourceTrans;
    }

    /// <summary>
    /// Ranks heroes by asset. The sort is ascending and the rank counts down from the hero count,
    /// so the richest hero gets 1. Example: assets 500, 900 and 300 sort to 300, 500, 900 and
    /// receive ranks 3, 2, 1.
    /// </summary>
    public void UpdateRank() {
        List<HeroBeh> heroList = new List<HeroBeh>(heroDict.Values);
        heroList.Sort(ComparePlayerAsset);

        int rank = heroList.Count;
        // rank-- passes the current value and then decrements, so the first hero, the poorest,
        // gets the full count.
        AotSafe.ForEach<HeroBeh>(heroList, hero => hero.playerInfoPanelBeh.UpdateRank(rank--));
    }

    /// <summary>
    /// Orders by Asset ascending by subtracting. Equal assets compare as 0, and List.Sort does not
    /// keep their relative order.
    /// </summary>
    private int ComparePlayerAsset(HeroBeh p1Hero, HeroBeh p2Hero) {
        return p1Hero.Asset - p2Hero.Asset;
    }

    public void UpAllTransportableTiles(TileClickDelegate tileClickDelegate) {
        tileLayer.UpAllTransportableTiles(tileClickDelegate);
    }

    /*****************Up Tiles*******************/
    public void UpMyTiles(int exceptMark, TileClickDelegate tileClickDelegate) {
        // Highlights the tiles the local hero holds, filtered by exceptMark, and hands the click
        // callback to the tile layer.
        HeroBeh myHero = GetHeroBeh(myPlayerIndex);
        List<int> holdTileList = myHero.GetHoldTiles(exceptMark);
        tileLayer.UpTiles(holdTileList, tileClickDelegate, true);
    }

    /// <summary>
    /// Same as UpMyTiles with NoExceptMark, so no exception filter is requested.
    /// </summary>
    public void UpMyTilesForSell(TileClickDelegate tileClickDelegate) {
        HeroBeh myHero = GetMySelfHeroBeh();
        List<int> holdTileList = myHero.GetHoldTiles(NoExceptMark);
        tileLayer.UpTiles(holdTileList, tileClickDelegate, true);
    }

    /// <summary>
    /// Highlights every tile held by any player on the local team. The team lookup relies on the
    /// teamDict built by CacheFightSnapshootData.
    /// </summary>
    public void UpTeamTiles(int exceptMark, TileClickDelegate tileClickDelegate) {
        List<PlayerEnum> teamList = null;
        LogModule.LogAssert(teamDict.TryGetValue(myTeamIndex, out teamList), "Error My Team: " + myTeamIndex);
        UpPlayerListTile(teamList, exceptMark, tileClickDelegate);
    }

    /// <summary>
    /// Collects the players of every team whose key differs from myTeamIndex, in teamDict key
    /// order, then highlights all their tiles in one call.
    /// </summary>
    public void UpEnemyTiles(int exceptMark, TileClickDelegate tileClickDelegate) {
        List<PlayerEnum> enemyList = new List<PlayerEnum>();
        List<TeamEnum> keyList = new List<TeamEnum>(teamDict.Keys);
        for (int i = 0; i < keyList.Count; i++) {
            TeamEnum teamIndex = keyList[i];
            if (teamIndex != myTeamIndex) {
                enemyList.AddRange(teamDict[teamIndex]);
            }
        }
        UpPlayerListTile(enemyList, exceptMark, tileClickDelegate);
    }

    /// <summary>
    /// Highlights exactly the given indices, after asserting the list is not null.
    /// </summary>
    public void UpTiles(List<int> tiles, TileClickDelegate tileClickDelegate) {
        LogModule.LogAssert(tiles != null, "No Up Tiles!");
        tileLayer.UpTiles(tiles, tileClickDelegate, true);
    }

    /// <summary>
    /// Returns each teammate's held tiles joined into one list, without highlighting anything and
    /// without removing duplicates.
    /// </summary>
    public List<int> GetMyTeamTiles(int exceptMark) {
        List<int> tiles = new List<int>();
        List<PlayerEnum> teamList = null;
        LogModule.LogAssert(teamDict.TryGetValue(myTeamIndex, out teamList), "Error My Team: " + myTeamIndex);
        for (int i = 0; i < teamList.Count; i++) {
            HeroBeh hero = GetHeroBeh(teamList[i]);
            tiles.AddRange(hero.GetHoldTiles(exceptMark));
        }
        return tiles;
    }

    /// <summary>
    /// Gathers the held tiles of every listed player into one list, so the tile layer is updated
    /// once; an empty player list passes an empty tile list.
    /// </summary>
    private void UpPlayerListTile(List<PlayerEnum> playerIndexList, int exceptMark, TileClickDelegate tileClickDelegate) {
        List<int> tiles = new List<int>();
        for (int i = 0; i < playerIndexList.Count; i++) {
            HeroBeh hero = GetHeroBeh(playerIndexList[i]);
            tiles.AddRange(hero.GetHoldTiles(exceptMark));
        }
        tileLayer.UpTiles(tiles, tileClickDelegate, true);
    }

    /*************Receive Message***************/
    public void ChooseCard(int index) {
        // When HandleAutoPlay returns true, auto-play was on: the click only cancels auto-play,
        // and no choice is sent.
        if (HandleAutoPlay()) return;

        // Only card slots 0 to 3 are expected.
        LogModule.LogAssert(index >= 0 && index < 4, "Error index: " + index);
        C2SChooseCard choose = new C2SChooseCard();
        choose.Index = index;
        Net.Instance().SendChannelMessage(choose, C2SChooseCard.GetProtocolType());
    }

    /// <summary>
    /// Sent without the auto-play check, so it works while auto-play is on and does not reset the
    /// keep-alive countdown.
    /// </summary>
    public void ChangeRollDiceWay(bool manual) {
        var change = new C2SChangeWayRollDice();
        change.UseManualInput = manual;
        Net.Instance().SendChannelMessage(change, C2SChangeWayRollDice.GetProtocolType());
    }

    public void RollDice(int force, DiceControlChoice choice) {
        // Force and choice are sent unchanged; no range check is done here.
        if (HandleAutoPlay()) return;

        C2SRollDiceChoice rollDice = new C2SRollDiceChoice();
        rollDice.Force = force;
        rollDice.Choice = choice;
        Net.Instance().SendChannelMessage(rollDice, C2SRollDiceChoice.GetProtocolType());
    }

    //tileIndex meaning, -1 for no build;0-31 build the special site;
    public void Build(int tileIndex = -1, THashSet<BuildLevel> buildLevelSet = null) {
        if (HandleAutoPlay()) return;

        C2SBuildChoice build = new C2SBuildChoice();
        // Needs both a board index from 0 to 31 and a non-empty level set; otherwise the message
        // goes out with no tile or level.
        if (tileIndex >= 0 && tileIndex < 32 && buildLevelSet != null && buildLevelSet.Count > 0) {
            build.TileIndex = tileIndex;
            build.Level = buildLevelSet;
        }
        Net.Instance().SendChannelMessage(build, C2SBuildChoice.GetProtocolType());
    }

    /// <summary>
    /// Chooses the loan currency for the debt. Gold is used whenever CouldGoldLoan passes,
    /// otherwise the diamond request is sent. The assert expects at least one of the two checks to
    /// pass.
    /// </summary>
    public void PayTollByLoan(int debt) {
        // Goes through Instance(), which is this same object once it exists.
        var couldGoldLoan = FightModule.Instance().CouldGoldLoan(debt);
        var couldDiamondLoan = FightModule.Instance().CouldDiamondLoan(debt);
        LogModule.LogAssert(couldGoldLoan || couldDiamondLoan, "Error Loan");
        if (couldGoldLoan) {
            PayTollByGoldLoan();
        } else {
            PayTollByDiamondLoan();
        }
    }

    private void PayTollByGoldLoan() {
        if (HandleAutoPlay()) return;
        Net.Instance().SendChannelMessage(new C2SPayTollByGoldLoan(), C2SPayTollByGoldLoan.GetProtocolType());
    }

    private void PayTollByDiamondLoan() {
        if (HandleAutoPlay()) return;
        Net.Instance().SendChannelMessage(new C2SPayTollByDiamondLoan(), C2SPayTollByDiamondLoan.GetProtocolType());
    }

    /// <summary>
    /// A null set is sent as it is, since the parameter defaults to null.
    /// </summary>
    public void PayTollBySaleTile(THashSet<int> tileIndexSet = null) {
        if (HandleAutoPlay()) return;

        var c2sMsg = new C2SPayTollBySaleTile();
        c2sMsg.SoldTileIndexSet = tileIndexSet;
        Net.Instance().SendChannelMessage(c2sMsg, C2SPayTollBySaleTile.GetProtocolType());
    }

    public void RequestBroke() {
        // Sends a payload-free request, under the same auto-play gate as the other actions.
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SRequestBroke(), C2SRequestBroke.GetProtocolType());
        Debug.Log("Pay Toll Broke");
    }

    public void ChooseInPrison(ChoiceInPrison choice) {
        if (HandleAutoPlay()) return;

        var inPrisonChoice = new C2SInPrisonChoice();
        inPrisonChoice.Choice = choice;
        Net.Instance().SendChannelMessage(inPrisonChoice, C2SInPrisonChoice.GetProtocolType());
    }

    /// <summary>
    /// An index outside 0–31, including the default -1, leaves TileIndex unset in the message.
    /// </summary>
    public void Celebrate(int tileIndex = -1) {
        if (HandleAutoPlay()) return;

        var c2sCelebration = new C2SCelebrationChoice();
        if (tileIndex >= 0 && tileIndex < 32) {
            c2sCelebration.TileIndex = tileIndex;
        }
        Net.Instance().SendChannelMessage(c2sCelebration, C2SCelebrationChoice.GetProtocolType());
    }

    /// <summary>
    /// Same rule: only 0–31 is copied into the transport choice, and anything else sends it without
    /// a tile.
    /// </summary>
    public void Transport(int tileIndex = -1) {
        if (HandleAutoPlay()) return;

        C2STransportChoice c2sTransportChoice = new C2STransportChoice();
        if (tileIndex >= 0 && tileIndex < 32) {
            c2sTransportChoice.TileIndex = tileIndex;
        }
        Net.Instance().SendChannelMessage(c2sTransportChoice, C2STransportChoice.GetProtocolType());
    }

    /// <summary>
    /// cashIndex is sent as StakeIndex unchanged, without a range check here.
    /// </summary>
    public void GambleStake(int cashIndex) {
        if (HandleAutoPlay()) return;

        C2SGambleStakeChoice c2sStakeChoice = new C2SGambleStakeChoice();
        c2sStakeChoice.StakeIndex = cashIndex;
        Net.Instance().SendChannelMessage(c2sStakeChoice, C2SGambleStakeChoice.GetProtocolType());
    }

    public void Gamble(GambleChoice choice) {
        if (HandleAutoPlay()) return;

        C2SGambleChoice c2sGambleChoice = new C2SGambleChoice();
        c2sGambleChoice.Choice = choice;
        Net.Instance().SendChannelMessage(c2sGambleChoice, C2SGambleChoice.GetProtocolType());
    }

    public void StopGamble() {
        if (HandleAutoPlay()) return;

        C2SStopGamble c2sStopGamble = new C2SStopGamble();
        Net.Instance().SendChannelMessage(c2sStopGamble, C2SStopGamble.GetProtocolType());
    }

    public void AcceptChanceCard(bool accept = true) {
        if (HandleAutoPlay()) return;

        C2SChanceGiveCardChoice c2sGiveCardChoice = new C2SChanceGiveCardChoice();
        c2sGiveCardChoice.Accepted = accept;
        Net.Instance().SendChannelMessage(c2sGiveCardChoice, C2SChanceGiveCardChoice.GetProtocolType());
    }

    public void ExchangeBuilding(int tileIndex = -1, int targetTileIndex = -1) {
        if (HandleAutoPlay()) return;

        var c2sExchangeBuilding = new C2SChanceExchangeBuildingChoice();
        // Both indices must be in 0–31 for either to be sent; if one is valid and the other is
        // not, neither is sent.
        if (tileIndex >= 0 && tileIndex < 32 && targetTileIndex >= 0 && targetTileIndex < 32) {
            c2sExchangeBuilding.TileIndex = tileIndex;
            c2sExchangeBuilding.TargetTileIndex = targetTileIndex;
        }
        Net.Instance().SendChannelMessage(c2sExchangeBuilding, C2SChanceExchangeBuildingChoice.GetProtocolType());
    }

    /// <summary>
    /// Only an index in 0–31 is copied into the message; otherwise it goes out without a tile.
    /// </summary>
    public void ForceSellBuilding(int tileIndex = -1) {
        if (HandleAutoPlay()) return;

        var c2sForceSell = new C2SChanceForceSellChoice();
        if (tileIndex >= 0 && tileIndex < 32) {
            c2sForceSell.TileIndex = tileIndex;
        }
        Net.Instance().SendChannelMessage(c2sForceSell, C2SChanceForceSellChoice.GetProtocolType());
    }

    /// <summary>
    /// Same 0–31 rule as ForceSellBuilding.
    /// </summary>
    public void DisasterBuilding(int tileIndex = -1) {
        if (HandleAutoPlay()) return;

        var c2sDisaster = new C2SChanceDisasterChoice();
        if (tileIndex >= 0 && tileIndex < 32) {
            c2sDisaster.TileIndex = tileIndex;
        }
        Net.Instance().SendChannelMessage(c2sDisaster, C2SChanceDisasterChoice.GetProtocolType());
    }

    /// <summary>
    /// Same 0–31 rule as ForceSellBuilding.
    /// </summary>
    public void DowngradeBuilding(int tileIndex = -1) {
        if (HandleAutoPlay()) return;

        var c2sDowngrade = new C2SChanceDowngradeBuildingChoice();
        if (tileIndex >= 0 && tileIndex < 32) {
            c2sDowngrade.TileIndex = tileIndex;
        }
        Net.Instance().SendChannelMessage(c2sDowngrade, C2SChanceDowngradeBuildingChoice.GetProtocolType());
    }

    /// <summary>
    /// A null card id leaves CardId unset.
    /// </summary>
    public void UseCard(string cardID = null) {
        if (HandleAutoPlay()) return;

        var cardUsage = new C2SUseCardChoice();
        if (cardID != null) {
            cardUsage.CardId = cardID;
        }
        Net.Instance().SendChannelMessage(cardUsage, C2SUseCardChoice.GetProtocolType());
    }

    /// <summary>
    /// With the default false, a decline is sent.
    /// </summary>
    public void BuyTile(bool buy = false) {
        if (HandleAutoPlay()) return;

        var buyTileChoice = new C2SBuyTileChoice();
        buyTileChoice.BuyTile = buy;
        Net.Instance().SendChannelMessage(buyTileChoice, C2SBuyTileChoice.GetProtocolType());
    }

    public void PayTax() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2STaxChoice(), C2STaxChoice.GetProtocolType());
    }

    /// <summary>
    /// Applies the same currency choice as PayTollByLoan to a tax amount.
    /// </summary>
    public void PayTaxByLoan(int tax) {
        var couldGoldLoan = FightModule.Instance().CouldGoldLoan(tax);
        var couldDiamondLoan = FightModule.Instance().CouldDiamondLoan(tax);
        LogModule.LogAssert(couldGoldLoan || couldDiamondLoan, "Error Tax Loan");
        if (couldGoldLoan) {
            PayTaxByGoldLoan();
        } else {
            PayTaxByDiamondLoan();
        }
    }

    private void PayTaxByGoldLoan() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2STaxByGoldLoanChoice(), C2STaxByGoldLoanChoice.GetProtocolType());
    }

    private void PayTaxByDiamondLoan() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2STaxByDiamondLoanChoice(), C2STaxByDiamondLoanChoice.GetProtocolType());
    }

    /// <summary>
    /// The set is passed as it is, with no null or empty check here.
    /// </summary>
    public void PayTaxBySaleTile(THashSet<int> soldTileIndexList) {
        if (HandleAutoPlay()) return;

        var taxBySaleTileChoice = new C2STaxBySaleTileChoice();
        taxBySaleTileChoice.TileIndexSet = soldTileIndexList;
        Net.Instance().SendChannelMessage(taxBySaleTileChoice, C2STaxBySaleTileChoice.GetProtocolType());
    }

    /// <summary>
    /// QuitRoom and QuitFight skip the auto-play check, so they work during auto-play and do not
    /// reset the keep-alive countdown.
    /// </summary>
    public void QuitRoom() {
        var quit = new C2SQuitRoom();
        Net.Instance().SendChannelMessage(quit, C2SQuitRoom.GetProtocolType());
    }

    public void QuitFight() {
        C2SQuitFight quit = new C2SQuitFight();
        Net.Instance().SendChannelMessage(quit, C2SQuitFight.GetProtocolType());
    }

    public void ChanceArrest() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SChanceArrestedChoice(), C2SChanceArrestedChoice.GetProtocolType());
    }

    public void ChanceTransport() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SChanceTransportChoice(), C2SChanceTransportChoice.GetProtocolType());
    }

    public void ChanceMoveToStart() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SChanceMoveToStartChoice(), C2SChanceMoveToStartChoice.GetProtocolType());
    }

    public void ChanceMoveToTax() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SChanceTaxChoice(), C2SChanceTaxChoice.GetProtocolType());
    }

    public void ChanceMoveToGamble() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SChanceGambleChoice(), C2SChanceGambleChoice.GetProtocolType());
    }

    public void ChanceMoveToCelebration() {
        if (HandleAutoPlay()) return;
        Net.Instance().SendChannelMessage(new C2SChanceMoveToCelebrationChoice(), C2SChanceMoveToCelebrationChoice.GetProtocolType());
    }

    public void ChanceDoubleToll() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SChanceDoubleTollChoice(), C2SChanceDoubleTollChoice.GetProtocolType());
    }

    /// <summary>
    /// Both fields are set only when the target is not None and the index is above 0 and below 32,
    /// so tile 0 is not sent by this check.
    /// </summary>
    public void ChanceGiveBuilding(PlayerEnum targetIndex = PlayerEnum.None, int tileIndex = -1) {
        if (HandleAutoPlay()) return;

        var c2sGiveBulding = new C2SChanceGiveBuildingChoice();
        if (targetIndex != PlayerEnum.None && tileIndex > 0 && tileIndex < 32) {
            c2sGiveBulding.TargetIndex = targetIndex;
            c2sGiveBulding.TileIndex = tileIndex;
        }
        Net.Instance().SendChannelMessage(c2sGiveBulding, C2SChanceGiveBuildingChoice.GetProtocolType());
    }

    public void ChanceCharity() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SChanceCharityShareChoice(), C2SChanceCharityShareChoice.GetProtocolType());
    }

    /// <summary>
    /// -1 is allowed and leaves no tile set. There is no auto-play check, so this choice is sent
    /// even during auto-play.
    /// </summary>
    public void ChooseBlackHole(int tileIndex = -1) {
        LogModule.LogAssert(tileIndex >= -1 && tileIndex < 32, "Error Tile Index: " + tileIndex);
        var msg = new C2SBlackHoleChoice();
        if (tileIndex != -1) {
            msg.TileIndex = tileIndex;
        }
        Net.Instance().SendChannelMessage(msg, C2SBlackHoleChoice.GetProtocolType());
    }

    /// <summary>
    /// Chat also goes through HandleAutoPlay, so a chat sent while auto-play is on cancels
    /// auto-play instead of going out.
    /// </summary>
    public void Chat(string configID) {
        if (HandleAutoPlay()) return;

        var msg = new C2SFightChat();
        msg.ConfigId = configID;
        Net.Instance().SendChannelMessage(msg, C2SFightChat.GetProtocolType());
    }

    public void GoldBuyCup() {
        if (HandleAutoPlay()) return;

        Net.Instance().SendChannelMessage(new C2SGoldBuyCup(), C2SGoldBuyCup.GetProtocolType());
    }

    /// <summary>
    /// Logs and asserts the range before the auto-play check, so the index is logged even when
    /// auto-play swallows the request.
    /// </summary>
    public void RecommendTile(int tileIndex) {
        LogModule.Log("Recommend Tile Index: " + tileIndex);
        LogModule.LogAssert(tileIndex >= 0 && tileIndex < 32, "Error Tile Index: " + tileIndex);

        if (HandleAutoPlay()) return;
        var recommend = new C2SRecommendTile();
        recommend.TileIndex = tileIndex;
        Net.Instance().SendChannelMessage(recommend, C2SRecommendTile.GetProtocolType());
    }

    /// <summary>
    /// AutoPlay and CancelAutoPlay send only when the state would change, judged by the local
    /// hero's IsAuto flag. Neither method changes that flag itself.
    /// </summary>
    public void AutoPlay() {
        if (IsAutoPlay()) return;

        var msg = new C2SAutoPlay();
        Net.Instance().SendChannelMessage(msg, C2SAutoPlay.GetProtocolType());
    }

    public void CancelAutoPlay() {
        if (!IsAutoPlay()) return;

        var msg = new C2SCancelAutoPlay();
        Net.Instance().SendChannelMessage(msg, C2SCancelAutoPlay.GetProtocolType());
    }

    public void QuitAIFight() {
        var msg = new C2SQiutFightAIRoom();
        Net.Instance().SendChannelMessage(msg, C2SQiutFightAIRoom.GetProtocolType());
    }

    /// <summary>
    /// Shared gate for player actions. If auto-play is on, it requests cancellation and tells the
    /// caller to drop the action; otherwise it restarts the keep-alive countdown, because an action
    /// is about to be sent. Example: during auto-play, the first BuyTile click only sends
    /// C2SCancelAutoPlay.
    /// </summary>
    private bool HandleAutoPlay() {
        if (IsAutoPlay()) {
            CancelAutoPlay();
            return true;
        } else {
            idleDuration = KeepAliveDuration;
            return false;
        }
    }

    /// <summary>
    /// Reads IsAuto from the local hero. heroDict and myPlayerIndex must already be set, because
    /// the hero returned by the lookup is dereferenced.
    /// </summary>
    public bool IsAutoPlay() {
        HeroBeh hero = null;
        LogModule.LogAssert(heroDict.TryGetValue(myPlayerIndex, out hero), "No MySelf Hero!");
        return hero.IsAuto;
    }

    /// <summary>
    /// Goes through Logic rather than the network, so the FightCheckMonopolyHandler registered in
    /// the constructor handles the check.
    /// </summary>
    public void CheckMonopoly(TeamEnum targetTeamIndex, int targetTileIndex) {
        Logic.Instance().SendMessage(new FightCheckMonopolyMessage(targetTeamIndex, targetTileIndex));
    }

    public void GetShareGiftReq() {
        var msg = new C2SShareGame();
        // The extra argument passes the S2CShareGame type to SendChannelMessage along with the
        // request.
        Net.Instance().SendChannelMessage(msg, C2SShareGame.GetProtocolType(), typeof(S2CShareGame));
    }

    /*************Handle Receive Message******************/
    // only for register
    private void RegisterFightMessage<T>(IMessageHandler msgHandler, AbsFightMessageHandler fightMsgHandler) where T : TBase {
        // Registers T with Logic for msgHandler. When a fight handler is given, it is also stored
        // keyed by T so OnUpdate can find it, and registering the same T twice with a fight
        // handler trips the assert.
        LogModule.LogAssert(msgHandler != null, "Error Register: " + typeof(T));
        Logic.Instance().Register<T>(msgHandler);

        if (fightMsgHandler != null) {
            LogModule.LogAssert(!fightMessageHandlerDict.ContainsKey(typeof(T)), "Contains Fight Message: " + typeof(T));
            fightMessageHandlerDict[typeof(T)] = fightMsgHandler;
        }
    }

    public AbsFightMessageHandler CurFightMsgHandler { get { return curFightMsgHandler; } }

    /// <summary>
    /// Returns the next queued message without removing it, or null when the queue is empty.
    /// </summary>
    public ReceiverMessage GetRevMsgInPeek() {
        if (revMsgQueue.Count == 0) {
            return null;
        }
        return revMsgQueue.Peek();
    }

    /// <summary>
    /// Removes the next message outside of OnUpdate, so OnUpdate never dispatches that message;
    /// returns null when the queue is empty.
    /// </summary>
    public ReceiverMessage DequeueReceiverMsg() {
        if (revMsgQueue.Count == 0) {
            return null;
        }
        return revMsgQueue.Dequeue();
    }

    /// <summary>
    /// Looks up the handler by the runtime type of the message body, the same key
    /// RegisterFightMessage stores under T.
    /// </summary>
    public AbsFightMessageHandler GetFightMsgHandler(ReceiverMessage revMsg) {
        LogModule.LogAssert(revMsg != null, "Receiver Message is NULL");
        AbsFightMessageHandler fightMsgHandler = null;
        LogModule.LogAssert(fightMessageHandlerDict.TryGetValue(revMsg.Base.GetType(), out fightMsgHandler), "No Fight Message Handler For?? " + revMsg.Base.ToString());
        return fightMsgHandler;
    }

    /// <summary>
    /// Hands the message to its handler's prehandle step without dequeuing it or touching
    /// IsHandling. The registered handler must derive from AbsPreFightMessageHandler; the cast
    /// below throws InvalidCastException for any other handler type.
    /// </summary>
    public void PrehandleFightMsg(ReceiverMessage revMsg) {
        LogModule.LogAssert(revMsg != null, "Receiver Message is NULL");
        AbsFightMessageHandler fightMsgHandler = null;
        LogModule.LogAssert(fightMessageHandlerDict.TryGetValue(revMsg.Base.GetType(), out fightMsgHandler), "No Fight Message Handler For?? " + revMsg.Base.ToString());
        LogModule.LogAssert(fightMsgHandler is AbsPreFightMessageHandler, "It is NOT Pre Fight Handler");
        AbsPreFightMessageHandler preFightMsgHandler = (AbsPreFightMessageHandler)fightMsgHandler;
        preFightMsgHandler.PrehandleFightMessage(revMsg);
    }

    /// <summary>
    /// Called once per frame. It first counts down toward a keep-alive, then dispatches at most one
    /// queued message.
    /// </summary>
    public void OnUpdate() {
        if (isFighting){
            // Example: at 60 fps each frame removes about 0.0167 s, so with no actions a KeepAlive
            // goes out about every 60 seconds of play.
            idleDuration -= Time.deltaTime;
            if (idleDuration < 0) {
                // Sent through Net.SendMessage, not through SendChannelMessage as the player
                // actions are.
                Net.Instance().SendMessage(new KeepAlive());
                idleDuration = KeepAliveDuration;
            }
        }

        // A handler in progress blocks all further dispatch; the queue keeps growing until
        // IsHandling is set false again.
        if (isHandling) {
            return;
        }
        if (revMsgQueue.Count == 0) {
            return;
        }
        // The message is dequeued before its handler is looked up, so a message without a handler
        // is still removed from the queue.
        var revMsg = revMsgQueue.Dequeue();
        var revType = revMsg.Base.GetType();
        curFightMsgHandler = null;

        Debug.Log("Find Fight Handle: " + revMsg.GetMessageType());
        LogModule.LogAssert(fightMessageHandlerDict.TryGetValue(revType, out curFightMsgHandler), "No FightHandler: " + revMsg.Base.ToString());
        LogModule.Log("Handle Fight Message: " + revMsg.GetMessageType());
        // Set before the handler is called, so a handler that finishes at once can set it false
        // again without that being overwritten afterwards.
        isHandling = true;
        curFightMsgHandler.HandleFightMessage(revMsg);
        Debug.Log("Handle Fight Message Done: " + revMsg.GetMessageType());
    }

    public void HandleMessage(AbsMessage message) {
        // Enqueues the message for OnUpdate. The as cast queues null for anything that is not a
        // ReceiverMessage.
        UnityEngine.Debug.Log("Fight Module Enqueue Message: " + message.GetMessageType());
        revMsgQueue.Enqueue(message as ReceiverMessage);
        UnityEngine.Debug.Log("Fight Module Enqueue Done!");
    }

    /*****************Init Data****************/
    private Color ConvertColorRGB(int r, int g, int b) {
        // Converts 0–255 channels to Unity's 0–1 floats, with alpha left at 1. Example: 255, 95,
        // 103 gives about (1.0, 0.373, 0.404).
        return new Color(r / 255f, g / 255f, b / 255f);
    }

    public string GetHeroNameColorPre(PlayerEnum playerIndex) {
        // Chooses the prefix table by room type: Team rooms use the team table, and every other
        // room type uses the single table. A slot missing from the table throws
        // KeyNotFoundException.
        LogModule.LogAssert(playerIndex != PlayerEnum.None, "Error Player Index: " + playerIndex);
        if (roomType == RoomType.Team) {
            return TeamPlayerColorPreDict[playerIndex];
        } else {
            return SinglePlayerColorPreDict[playerIndex];
        }
    }

    public Color GetHeroColorFloat(PlayerEnum playerIndex) {
        // Uses the same table choice as GetHeroNameColorPre, but returns the float color.
        LogModule.LogAssert(playerIndex != PlayerEnum.None, "Error Player Index: " + playerIndex);
        if (roomType == RoomType.Team) {
            return TeamPlayerColorDict[playerIndex];
        } else {
            return SinglePlayerColorDict[playerIndex];
        }
    }

    public PlayerDTO GetPlayerDTO(string id){
        // Linear search of the snapshot's player list by user id; returns the first match, or
        // null.
        for (int i = 0; i < playerInfoList.Count; i++){
            var info = playerInfoList[i];
            if (info.UserID.Equals(id))
            {
                return info;
            }
        }
        return null;
    }

    public PlayerDTO GetPlayerDTO(PlayerEnum playerIdx) {
        // Same search, keyed by player slot.
        for (int i = 0; i < playerInfoList.Count; i++) {
            var info = playerInfoList[i];
            if (info.PlayerIndex.Equals(playerIdx))
            {
                return info;
            }
        }
        return null;
    }

    public static string GetMoneyString(int cash) {
        // Formats an amount as units of ten thousand plus a remainder, dropping the sign. Example:
        // 123456 gives "12", then the TL200001 translation, then "3456"; 50000 gives "5" plus the
        // translation; 9999 gives "9999"; 0 gives "0". The remainder is not zero-padded, so 120034
        // gives "12", the translation, then "34".
        int absCash = Math.Abs(cash);
        int tenThousands = absCash / 10000;
        int remainder = absCash % 10000;
        string money = string.Empty;
        if (tenThousands > 0) {
            money = money + tenThousands + Config.GetTranslateDescription("TL200001");
            if (remainder > 0) {
                money += remainder;
            }
        } else {
            money += remainder;
        }
        return money;
    }

    public static int CalculateGoldByCash(int debt) {
        // Gold cost rounded up to whole loan units: each full LoanBaseCash block costs
        // LoanBaseGold, and any remainder costs one more block. Example with LoanBaseCash 1000 and
        // LoanBaseGold 10: a debt of 2500 costs 2×10 + 10 = 30, and a debt of 2000 costs 20. The
        // sign of the debt is ignored, and a zero LoanBaseCash throws DivideByZeroException.
        int baseCash = Config.Instance().GetConfigIntValue("LoanBaseCash");
        int baseGold = Config.Instance().GetConfigIntValue("LoanBaseGold");
        int absDebt = Math.Abs(debt);
        int gold = absDebt / baseCash * baseGold;
        gold += absDebt % baseCash == 0 ? 0 : baseGold;
        return gold;
    }

    public static int CalculateDiamondByCash(int debt) {
        // Same rounding as CalculateGoldByCash, with LoanBaseDiamond as the price per block.
        int baseCash = Config.Instance().GetConfigIntValue("LoanBaseCash");
        int baseDiamond = Config.Instance().GetConfigIntValue("LoanBaseDiamond");
        int absDebt = Math.Abs(debt);
        int diamond = absDebt / baseCash * baseDiamond;
        diamond += absDebt % baseCash == 0 ? 0 : baseDiamond;
        return diamond;
    }

    private void InitPlayerColorDict() {
        // Indexer assignment lets repeated runs overwrite entries instead of throwing. Only P1 to
        // P4 are filled, so other slots have no color.
        SinglePlayerColorPreDict[PlayerEnum.P1] = "Red_";
        SinglePlayerColorPreDict[PlayerEnum.P2] = "Blue_";
        SinglePlayerColorPreDict[PlayerEnum.P3] = "Green_";
        SinglePlayerColorPreDict[PlayerEnum.P4] = "Yellow_";

        TeamPlayerColorPreDict[PlayerEnum.P1] = "Red_";
        TeamPlayerColorPreDict[PlayerEnum.P2] = "Pink_";
        TeamPlayerColorPreDict[PlayerEnum.P3] = "Blue_";
        TeamPlayerColorPreDict[PlayerEnum.P4] = "Cyan_";

        SinglePlayerColorDict[PlayerEnum.P1] = ConvertColorRGB(255, 95, 103);
        SinglePlayerColorDict[PlayerEnum.P2] = ConvertColorRGB(88, 226, 255);
        SinglePlayerColorDict[PlayerEnum.P3] = ConvertColorRGB(154, 220, 79);
        SinglePlayerColorDict[PlayerEnum.P4] = ConvertColorRGB(255, 238, 43);

        TeamPlayerColorDict[PlayerEnum.P1] = ConvertColorRGB(255, 95, 103);
        TeamPlayerColorDict[PlayerEnum.P2] = ConvertColorRGB(255, 121, 184);
        TeamPlayerColorDict[PlayerEnum.P3] = ConvertColorRGB(88, 226, 255);
        TeamPlayerColorDict[PlayerEnum.P4] = ConvertColorRGB(48, 221, 211);

        SinglePlayerFootHaloColorDict[PlayerEnum.P1] = ConvertColorRGB(228, 43, 0);
        SinglePlayerFootHaloColorDict[PlayerEnum.P2] = ConvertColorRGB(74, 146, 255);
        SinglePlayerFootHaloColorDict[PlayerEnum.P3] = ConvertColorRGB(58, 226, 19);
        SinglePlayerFootHaloColorDict[PlayerEnum.P4] = ConvertColorRGB(255, 198, 23);

        TeamPlayerFootHaloColorDict[PlayerEnum.P1] = ConvertColorRGB(228, 43, 0);
        TeamPlayerFootHaloColorDict[PlayerEnum.P2] = ConvertColorRGB(236, 73, 188);
        TeamPlayerFootHaloColorDict[PlayerEnum.P3] = ConvertColorRGB(74, 146, 255);
        TeamPlayerFootHaloColorDict[PlayerEnum.P4] = ConvertColorRGB(32, 209, 230);
    }

    private void InitMonopolyData() {
        // The four line lists each hold one stretch of board indices, and the region lists at
        // positions 2k and 2k+1 are both subsets of line k. The line entries not in any region are
        // exactly the scenic indices: 4 in the first line, 9 and 14 in the second, 18 in the third
        // and 25 in the fourth.
        scenicTileIndexList = new List<int>(new int[] { 4, 9, 14, 18, 25 });

        oneLineTileIndexListList = new List<List<int>>();
        oneLineTileIndexListList.Add(new List<int>(new int[] { 1, 3, 4, 5, 6, 7 }));
        oneLineTileIndexListList.Add(new List<int>(new int[] { 9, 10, 11, 13, 14, 15 }));
        oneLineTileIndexListList.Add(new List<int>(new int[] { 17, 18, 19, 21, 22, 23 }));
        oneLineTileIndexListList.Add(new List<int>(new int[] { 25, 26, 27, 29, 31 }));

        threeRegionTileIndexListList = new List<List<int>>();
        threeRegionTileIndexListList.Add(new List<int>(new int[] { 1, 3 }));
        threeRegionTileIndexListList.Add(new List<int>(new int[] { 5, 6, 7 }));

        threeRegionTileIndexListList.Add(new List<int>(new int[] { 10, 11 }));
        threeRegionTileIndexListList.Add(new List<int>(new int[] { 13, 15 }));

        threeRegionTileIndexListList.Add(new List<int>(new int[] { 17, 19 }));
        threeRegionTileIndexListList.Add(new List<int>(new int[] { 21, 22, 23 }));

        threeRegionTileIndexListList.Add(new List<int>(new int[] { 26, 27 }));
        threeRegionTileIndexListList.Add(new List<int>(new int[] { 29, 31 }));
    }

    public int GetItemLevel(PlayerEnum playerIdx, string itemConfigId) {
        // Returns the level of the first item with a matching config id, or 0 when the player has
        // none. The player must be in the list, because the DTO is dereferenced.
        var dto = GetPlayerDTO(playerIdx);
        foreach (var item in dto.ItemList.Values) {
            if (item.ConfigId == itemConfigId) {
                return item.Level;
            }
        }
        return 0;
    }

    public Color GetPlayerFootHaloColor(PlayerEnum playerIdx) {
        // Uses the same room-type choice as GetHeroColorFloat, but without the None check.
        if (roomType == RoomType.Team) {
            return TeamPlayerFootHaloColorDict[playerIdx];
        } else {
            return SinglePlayerFootHaloColorDict[playerIdx];
        }
    }

    /// <summary>
    /// Both black hole indices are -1 after a reset; they are set from the CacheFightSnapshootData
    /// arguments or directly by callers.
    /// </summary>
    public int BlackHoleEnterTileIndex { get { return blackHoleEnterTileIndex; } set { blackHoleEnterTileIndex = value; } }
    public int BlackHoleExitTileIndex { get { return blackHoleExitTileIndex; } set { blackHoleExitTileIndex = value; } }
}
