/*
 * Runs a tutorial segment as a chain of scripted steps. An AbsTeaching owns a first-in, first-out
 * queue of AbsTeachingAction objects and starts the first one. Each action reports back through
 * HandleDone, and the owning teaching then dequeues and starts the next action. When the queue is
 * empty, control passes to RookieModule, which starts its next teaching or ends the tutorial. Some
 * actions finish inside Start and call HandleDone at once. Others hand HandleDone to a panel, the
 * camera or a timer, so the chain waits for that callback. Actions look up scene singletons on
 * every call instead of caching them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using Thrift.Collections;
using config;
using zillionaire.module.main;

#region Teaching
/// <summary>
/// Start needs actionQueue to hold at least one action. The field is protected and this base never
/// fills it, so a subclass has to enqueue the actions before Start is called.
/// </summary>
public class AbsTeaching
{
    /// <summary>
    /// Actions run in the order they were enqueued. Each one is removed from the queue when it
    /// starts, so a teaching plays through only once unless the queue is filled again.
    /// </summary>
    protected Queue<AbsTeachingAction> actionQueue = new Queue<AbsTeachingAction>();

    public AbsTeaching()
    {
    }

    /// <summary>
    /// Starts only the first action; every later action is started from HandleActionDoneCallback.
    /// On an empty queue the assert trips, and if execution continues, Queue.Dequeue throws
    /// InvalidOperationException.
    /// </summary>
    public void Start()
    {
        LogModule.LogAssert(actionQueue.Count > 0, "Action Queue is NULL");
        AbsTeachingAction action = actionQueue.Dequeue();
        action.Start();
    }

    /// <summary>
    /// Reached through AbsTeachingAction.HandleDone each time an action finishes, and each call
    /// advances the queue by exactly one action. An action that calls HandleDone at the end of its
    /// own Start starts the next action before it returns. A run of such actions therefore nests in
    /// one call stack until an action that waits on a callback is reached.
    /// </summary>
    public void HandleActionDoneCallback()
    {
        if (actionQueue.Count > 0)
        {
            AbsTeachingAction action = actionQueue.Dequeue();
            action.Start();
        }
        else
        {
            // An empty queue means this teaching is over, so RookieModule is told to move to its
            // next teaching or finish the tutorial.
            GetRookieModule().HandleTeachingDoneCallback();
        }
    }

    #region protected ActionFactory method
    /// <summary>
    /// Creates a PreBuildAction owned by this teaching, with the level set fixed to Level1 and
    /// Level2. PreBuildAction asserts a tile index from 1 to 31, a negative cost such as -50000,
    /// and a non-negative asset, so callers must pass cost as a negative amount.
    /// </summary>
    protected PreBuildAction NewPreBuildAction(int tileIndex, PlayerEnum playerIndex, int cost, int asset)
    {
        THashSet<BuildLevel> set = new THashSet<BuildLevel>();
        set.Add(BuildLevel.Level1);
        set.Add(BuildLevel.Level2);
        return new PreBuildAction(this, tileIndex, playerIndex, set, cost, asset);
    }

    /// <summary>
    /// Creates a PreBuildScenicAction with this teaching as its owner.
    /// </summary>
    protected PreBuildScenicAction NewPreBuildScenicAction(int tileIndex, PlayerEnum playerIndex, int cost, int asset)
    {
        return new PreBuildScenicAction(this, tileIndex, playerIndex, cost, asset);
    }
    #endregion

    #region Utility Method
    protected RookieModule GetRookieModule()
    {
        return RookieModule.Instance();
    }

    /// <summary>
    /// This getter and the next two fetch the singleton on each call and assert that it exists, so
    /// they always return whatever scene object is current.
    /// </summary>
    protected TileLayerBeh GetTileLayer()
    {
        TileLayerBeh layer = TileLayerBeh.Instance();
        LogModule.LogAssert(layer != null, "TileLayer is NULL");

        return layer;
    }

    protected FollowCameraBeh GetFollowCamera()
    {
        FollowCameraBeh camera = FollowCameraBeh.Instance();
        LogModule.LogAssert(camera != null, "Follow Camera is NULL");

        return camera;
    }

    protected Fight2dSceneBeh GetFight2dScene()
    {
        Fight2dSceneBeh sceneRef = Fight2dSceneBeh.Instance();
        LogModule.LogAssert(sceneRef != null, "Fight2dScene is NULL");

        return sceneRef;
    }
    #endregion
}
#endregion

#region Teaching Action
/// <summary>
/// Base for one tutorial step. A subclass implements Start and must reach HandleDone, either
/// directly or through a callback, or the owning teaching never advances. Each call to HandleDone
/// starts one more action, so calling it twice skips a step.
/// </summary>
public abstract class AbsTeachingAction
{
    /// <summary>
    /// The teaching whose queue holds this action; HandleDone reports completion to it.
    /// </summary>
    protected AbsTeaching teaching;

    public AbsTeachingAction(AbsTeaching teaching)
    {
        this.teaching = teaching;
    }

    public abstract void Start();

    /// <summary>
    /// Virtual so that a step can do extra work before it reports completion; the base only
    /// forwards the call to the owning teaching.
    /// </summary>
    public virtual void HandleDone()
    {
        teaching.HandleActionDoneCallback();
    }

    /// <summary>
    /// Unlike the other getters, this one returns the rookie UI scene singleton without an
    /// existence assert.
    /// </summary>
    public UIRookieFightSceneBeh GetUIRookieScene()
    {
        UIRookieFightSceneBeh ui = UIRookieFightSceneBeh.Instance();

        return ui;
    }

    public Fight2dSceneBeh GetFightScene()
    {
        Fight2dSceneBeh scene = Fight2dSceneBeh.Instance();

        LogModule.LogAssert(scene != null, "Fight Scene is NULL");

        return scene;
    }

    public TileLayerBeh GetTileLayer()
    {
        TileLayerBeh layer = TileLayerBeh.Instance();

        LogModule.LogAssert(layer != null, "Tile Layer is NULL");

        return layer;
    }

    public FollowCameraBeh GetFollowCamera()
    {
        FollowCameraBeh camera = FollowCameraBeh.Instance();

        LogModule.LogAssert(camera != null, "Follow Camera is NULL");

        return camera;
    }
}

/// <summary>
/// Builds immediately and finishes inside Start, with no waiting.
/// </summary>
public class BuildAction : AbsTeachingAction
{
    private int tileIndex = -1;
    private PlayerEnum playerIndex = PlayerEnum.None;
    private THashSet<BuildLevel> buildLevelSet;
    private int cost;
    private int asset;

    public BuildAction(AbsTeaching teaching, int tileIndex, PlayerEnum playerIndex, THashSet<BuildLevel> levelSet, int cost, int asset)
        : base(teaching)
    {
        // Only tile indexes 1 to 31 pass this check, so index 0 is rejected here, while
        // DestinationTipsAction accepts 0.
        LogModule.LogAssert(tileIndex > 0 && tileIndex < 32, "Error Tile Index: " + tileIndex);
        LogModule.LogAssert(playerIndex != PlayerEnum.None, "Player Index is None");
        LogModule.LogAssert(levelSet != null && levelSet.Count > 0, "Build Level Set is NULL");
        this.tileIndex = tileIndex;
        this.playerIndex = playerIndex;
        buildLevelSet = levelSet;
        this.cost = cost;
        this.asset = asset;
    }

    public override void Start()
    {
        // P1's cash is read before and after Build so that the scroll can animate between the two
        // values. For example, 800000 before and 750000 after animates a drop of 50000.
        int oldCash = RookieModule.Instance().GetHero(PlayerEnum.P1).Cash;

        // The build itself goes through the selected hero of playerIndex, which may differ from
        // P1.
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);
        hero.Build(cost, tileIndex, buildLevelSet, playerIndex, asset);

        int cash = RookieModule.Instance().GetHero(PlayerEnum.P1).Cash;
        // The scroll is animated only when P1 builds; for any other player the build still runs
        // but no cash scroll appears.
        if (playerIndex == PlayerEnum.P1)
        {
            RookieModule.Instance().GetSelectedHero(PlayerEnum.P1).playerInfoPanelBeh.cashScroll.ShowPayCashScroll(oldCash, cash);
        }

        // Build has returned by this point, so the step ends right after it.
        HandleDone();
    }
}

/// <summary>
/// Build Panel for new bee
/// </summary>
public class BuildChoiceAction : AbsTeachingAction
{
    /// <summary>
    /// The fields are captured at construction and passed unchanged to the build panel when Start
    /// runs.
    /// </summary>
    private PlayerEnum playerIndex = PlayerEnum.None;
    private string buildingName;
    private int tileIndex = -1;
    private string titleStyle;
    private List<BuildInfo> buildInfoList;
    private string message;
    private string cityName;
    /// <summary>
    /// buildingName, cityName and tileIndex are not checked, and message defaults to null and is
    /// passed to the panel as given.
    /// </summary>
    public BuildChoiceAction(AbsTeaching teaching, PlayerEnum playerIndex, string buildingName, string cityName, string titleStyle, List<BuildInfo> buildInfoList, int tileIndex, string message = null)
        : base(teaching)
    {
        LogModule.LogAssert(playerIndex != PlayerEnum.None, "Player Index is NONE");
        LogModule.LogAssert(!string.IsNullOrEmpty(titleStyle), "Error Title Style");
        LogModule.LogAssert(buildInfoList != null && buildInfoList.Count > 0, "Error Build Level List");

        this.playerIndex = playerIndex;
        this.buildingName = buildingName;
        this.titleStyle = titleStyle;
        this.buildInfoList = buildInfoList;
        this.tileIndex = tileIndex;
        this.message = message;
        this.cityName = cityName;
    }

    public override void Start()
    {
        // Opens the build panel and returns; the step advances only when the panel calls
        // OnBuildDelegate.
        GetUIRookieScene().buildPanel.Show(playerIndex, buildingName, cityName, titleStyle, buildInfoList, 0.0f, OnBuildDelegate, message);
    }

    /// <summary>
    /// The charge comes from buildInfoList and not from the levels passed in: it is the sum of
    /// buildPrice over every entry whose state is CAN_BUILD. With CAN_BUILD entries priced 100000
    /// and 200000 plus one entry in another state, cost is 300000 and the scroll runs from oldCash
    /// to oldCash - 300000. Only the cash scroll is animated; no Build call is made here.
    /// </summary>
    private void OnBuildDelegate(THashSet<BuildLevel> buildLevelSet)
    {
        int cost = 0;
        foreach (BuildInfo info in buildInfoList)
        {
            if (info.buildState == BuildState.CAN_BUILD)
            {
                cost+=info.buildPrice;
            }
        }

        int oldCash = RookieModule.Instance().GetHero(playerIndex).Cash;
        RookieModule.Instance().GetSelectedHero(playerIndex).playerInfoPanelBeh.cashScroll.ShowPayCashScroll(oldCash, oldCash - cost);

        HandleDone();
    }
}

/// <summary>
/// Places a single Level5 build on the tile and finishes at once.
/// </summary>
public class BuildLandmarkAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private int tileIndex = -1;
    private int cost;
    private int asset;

    public BuildLandmarkAction(AbsTeaching teaching, PlayerEnum playerIndex, int tileIndex, int cost, int asset)
        : base(teaching)
    {
        LogModule.LogAssert(playerIndex != PlayerEnum.None, "Player Index is NULL");
        // The tile index is checked with TileLayerBeh.IsLegalTileIndex rather than the fixed 1 to
        // 31 range used by BuildAction.
        LogModule.LogAssert(TileLayerBeh.IsLegalTileIndex(tileIndex), "Illegal Tile Index: " + tileIndex);

        this.playerIndex = playerIndex;
        this.tileIndex = tileIndex;
        this.cost = cost;
        this.asset = asset;
    }

    public override void Start()
    {
        // A new set holding only Level5 is built on each Start.
        THashSet<BuildLevel> levelSet = new THashSet<BuildLevel>();
        levelSet.Add(BuildLevel.Level5);

        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);
        hero.Build(cost, tileIndex, levelSet, playerIndex, asset);

        HandleDone();
    }
}

public class BuildLandmarkChoiceAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private int tileIndex = -1;

    public BuildLandmarkChoiceAction(AbsTeaching teaching, PlayerEnum playerIndex, int tileIndex)
        : base(teaching)
    {
        LogModule.LogAssert(playerIndex != PlayerEnum.None, "Error Player Index: " + playerIndex);
        LogModule.LogAssert(TileLayerBeh.IsLegalTileIndex(tileIndex), "Illegal Tile Index: " + tileIndex);

        this.playerIndex = playerIndex;
        this.tileIndex = tileIndex;
    }

    public override void Start()
    {
        // The tile is looked up by index when the step starts, and its fightingPointConfig is what
        // the landmark panel shows.
        AbsBuildTileBeh tile = GetTileLayer().GetBuildTileBeh(tileIndex);
        GetUIRookieScene().buildLandmarkPanel.Show(playerIndex, tile.fightingPointConfig, 0.0f, OnBuildDelegate);
    }

    /// <summary>
    /// The displayed cash drop is a fixed 150000 whatever set the panel returns. Only the scroll is
    /// animated here, with no Build call.
    /// </summary>
    private void OnBuildDelegate(THashSet<BuildLevel> levelSet)
    {
        int oldCash = RookieModule.Instance().GetHero(playerIndex).Cash;
        RookieModule.Instance().GetSelectedHero(playerIndex).playerInfoPanelBeh.cashScroll.ShowPayCashScroll(oldCash, oldCash - 150000);

        HandleDone();
    }
}

public class BuildScenicChoiceAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private int tileIndex = -1;

    public BuildScenicChoiceAction(AbsTeaching teaching, PlayerEnum playerIndex, int tileIndex): base(teaching)
    {
        LogModule.LogAssert(playerIndex != PlayerEnum.None, "Error Player Index: " + playerIndex);
        LogModule.LogAssert(TileLayerBeh.IsLegalTileIndex(tileIndex), "Illegal Tile Index: " + tileIndex);

        this.playerIndex = playerIndex;
        this.tileIndex = tileIndex;
    }

    public override void Start()
    {
        // The tile is looked up when the step starts, and its fightingPointConfig feeds the scenic
        // panel.
        AbsBuildTileBeh tile = GetTileLayer().GetBuildTileBeh(tileIndex);
        GetUIRookieScene().buildScenicPanel.Show(playerIndex, tile.fightingPointConfig, 0.0f, OnBuildDelegate);
    }

    /// <summary>
    /// The displayed drop is a fixed 200000 whatever set the panel returns, and no Build call is
    /// made here.
    /// </summary>
    private void OnBuildDelegate(THashSet<BuildLevel> levelSet)
    {
        int oldCash = RookieModule.Instance().GetHero(playerIndex).Cash;
        RookieModule.Instance().GetSelectedHero(playerIndex).playerInfoPanelBeh.cashScroll.ShowPayCashScroll(oldCash, oldCash - 200000);

        HandleDone();
    }
}

public class BuyTileAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private int cost;
    private int asset;
    private int tileIndex = -1;
    private PlayerEnum targetPlayerIndex = PlayerEnum.None;
    private int targetAsset;

    /// <summary>
    /// No argument is asserted, unlike most other actions.
    /// </summary>
    public BuyTileAction(AbsTeaching teaching, PlayerEnum playerIndex, 
                         int cost, int asset, 
                         int tileIndex, PlayerEnum targetPlayerIndex, int targetAsset)
        : base(teaching)
    {
        this.playerIndex = playerIndex;
        this.cost = cost;
        this.asset = asset;
        this.tileIndex = tileIndex;
        this.targetPlayerIndex = targetPlayerIndex;
        this.targetAsset = targetAsset;
    }

    public override void Start()
    {
        // The buyer is the selected hero of playerIndex, while the target is found through
        // GetHero.
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);
        hero.BuyTile(cost, asset, tileIndex, targetPlayerIndex, targetAsset);
        HeroBeh targetHero = RookieModule.Instance().GetHero(targetPlayerIndex);
        // The fly-cash animation reuses cost and runs from the buyer's UI position to the target's
        // UI position.
        FlyCashPoolBeh.Instance().Fly(new FlyCashData(cost, hero.playerUIPos, targetHero.playerUIPos));

        HandleDone();
    }
}

/// <summary>
/// 小白买地
/// </summary>
public class BuyTileChoiceAction : AbsTeachingAction
{
    private int cost;
    private int leftCash;
    private int tileIndex = -1;
    public BuyTileChoiceAction(AbsTeaching teaching, int cost, int leftCash, int tileIndex)
        : base(teaching)
    {
        // cost must be negative. Show receives both cost and its magnitude -cost, so a cost of
        // -300000 also passes 300000.
        LogModule.LogAssert(cost < 0, "Erro Buy Tile Cost: " + cost);
        LogModule.LogAssert(TileLayerBeh.IsLegalTileIndex(tileIndex), "Illegal TileInde: " + tileIndex);

        this.tileIndex = tileIndex;
        this.cost = cost;
        this.leftCash = leftCash;
    }

    public override void Start()
    {
        // The step waits until the buy panel calls OnBuyTileDele.
        GetUIRookieScene().buyTilePanel.Show(cost, -cost, leftCash, tileIndex, OnBuyTileDele);
    }

    /// <summary>
    /// Animates a fixed 684000 leaving P2 and arriving at P1, independent of the cost field.
    /// RookieModule sets up P2 as the rookie and P1 as the NPC.
    /// </summary>
    private void OnBuyTileDele()
    {
        int oldCash = RookieModule.Instance().GetHero(PlayerEnum.P2).Cash;
        RookieModule.Instance().GetSelectedHero(PlayerEnum.P2).playerInfoPanelBeh.cashScroll.ShowPayCashScroll(oldCash, oldCash - 684000);

        int gainOldCash = RookieModule.Instance().GetHero(PlayerEnum.P1).Cash;
        RookieModule.Instance().GetSelectedHero(PlayerEnum.P1).playerInfoPanelBeh.cashScroll.ShowGainCashScroll(gainOldCash, gainOldCash + 684000);

        HandleDone();
    }
}

public class CameraFollowAction : AbsTeachingAction
{
    /// <summary>
    /// Fixed duration given to every CameraFollowTarget built here; it is public so other code can
    /// read it.
    /// </summary>
    public const float RookiePreBuildFollowDuration = 0.5f;
    private int tileIndex = -1;
    private float delay;

    public CameraFollowAction(AbsTeaching teaching, int tileIndex, float delay) : base(teaching)
    {
        LogModule.LogAssert(TileLayerBeh.IsLegalTileIndex(tileIndex), "Illegal Tile Index: " + tileIndex);
        // delay must be strictly greater than zero.
        LogModule.LogAssert(delay > 0.0f, "Error Delay: " + delay);
        this.tileIndex = tileIndex;
        this.delay = delay;
    }

    public override void Start()
    {
        AbsBuildTileBeh tile = GetTileLayer().GetBuildTileBeh(tileIndex);
        Transform fightingTrans = GetFightScene().transform;
        Transform tileLayerTrans = GetTileLayer().transform;
        Transform beFollowTrans = tile.transform;
        // localPosition is relative to the tile's parent, and it is mapped through the tile
        // layer's localToWorldMatrix. This is correct only while the tile is a direct child of the
        // tile layer.
        Vector3 beFollowTransInTileLayerSpace = beFollowTrans.localPosition;
        Vector3 worldSpacePos = tileLayerTrans.localToWorldMatrix.MultiplyPoint(beFollowTransInTileLayerSpace);
        // The world position is then mapped into the fight scene's local space, so the follow
        // target is expressed relative to the fight scene.
        Vector3 fightingSpacePos = fightingTrans.worldToLocalMatrix.MultiplyPoint(worldSpacePos);

        CameraFollowTarget target = new CameraFollowTarget(fightingSpacePos, RookiePreBuildFollowDuration, delay);
        // The camera calls HandleDone when the follow completes, so the next step waits for the
        // camera.
        GetFollowCamera().Follow(target, HandleDone);
    }
}

public class CameraZoomInAction : AbsTeachingAction
{
    public CameraZoomInAction(AbsTeaching teaching) : base(teaching)
    {

    }

    /// <summary>
    /// Only requests the zoom and then finishes at once, without waiting for it to complete.
    /// </summary>
    public override void Start()
    {
        GetFightScene().CameraZoomIn();

        HandleDone();
    }
}

public class CameraZoomOutAction : AbsTeachingAction
{
    public CameraZoomOutAction(AbsTeaching teaching) : base(teaching)
    {

    }

    /// <summary>
    /// The zoom-out step waits: HandleDone goes to the follow camera's Reset with 1.0f, so the
    /// chain resumes only after the reset reports back.
    /// </summary>
    public override void Start()
    {
        GetFightScene().CameraZoomOut();
        GetFollowCamera().Reset(1.0f, HandleDone);
    }
}

public class CloseHighLightTileAction : AbsTeachingAction
{
    private List<int> highLightTileIndexList;

    public CloseHighLightTileAction(AbsTeaching teaching, List<int> highLightTileIndexList) : base(teaching)
    {
        // The list must be non-empty, and it is read again on every Start.
        LogModule.LogAssert(highLightTileIndexList != null && highLightTileIndexList.Count > 0, "High Light Tile Index List is NULL");
        this.highLightTileIndexList = highLightTileIndexList;
    }

    /// <summary>
    /// Calls CloseOddEvenTips on every listed tile in list order, then finishes at once.
    /// </summary>
    public override void Start()
    {
        TileLayerBeh layer = GetTileLayer();
        for (int i = 0; i < highLightTileIndexList.Count; i++)
        {
            AbsTileBeh tile = layer.GetTileBeh(highLightTileIndexList[i]);
            tile.CloseOddEvenTips();
        }

        HandleDone();
    }
}

public class DelayAction : AbsTeachingAction
{
    private float delay;

    public DelayAction(AbsTeaching teaching, float delay) : base(teaching)
    {
        LogModule.LogAssert(delay > 0.0f, "Error Delay: " + delay);
        this.delay = delay;
    }

    /// <summary>
    /// The fight scene calls HandleDone after delay, which the constructor asserts is positive.
    /// </summary>
    public override void Start()
    {
        GetFightScene().WaitForSeconds(delay, delegate ()
        {
            HandleDone();
        });
    }
}

/// <summary>
/// Hero’s destination tips
/// </summary>
public class DestinationTipsAction : AbsTeachingAction
{
    public const float Duration = 2.0f;
    private int destinationTileIndex = -1;

    public DestinationTipsAction(AbsTeaching teaching, int destination) : base(teaching)
    {
        // Accepts 0 to 31, so tile 0 is valid here.
        LogModule.LogAssert(destination > -1 && destination < 32, "Error Destination: " + destination);
        destinationTileIndex = destination;
    }

    public override void Start()
    {
        // The first argument is passed as null. The tip is shown, and the step ends at once
        // without waiting.
        GetTileLayer().ShowDestinationTip(null, destinationTileIndex);
        HandleDone();
    }
}

public class DialogAction : AbsTeachingAction
{
    /// <summary>
    /// The caller's Queue object itself is stored and emptied as messages are shown, so it is empty
    /// after one run.
    /// </summary>
    private Queue<string> messageQueue;

    public DialogAction(AbsTeaching teaching, Queue<string> msgQueue) : base(teaching)
    {
        LogModule.LogAssert(msgQueue != null && msgQueue.Count > 0, "Message is NULL");
        messageQueue = msgQueue;
    }

    /// <summary>
    /// For a queue of three messages, the panel first gets Show(m1). Each continue then appends m2
    /// and then m3. The third continue finds the queue empty, closes the panel, and HandleDone runs
    /// after the close.
    /// </summary>
    public override void Start()
    {
        string firstMsg = messageQueue.Dequeue();
        GetUIRookieScene().dialogPanel.Show(firstMsg, OnContinueCallback);
    }

    /// <summary>
    /// Passes itself as the next continue callback, so each tap shows exactly one more message.
    /// </summary>
    private void OnContinueCallback()
    {
        if (messageQueue.Count > 0)
        {
            string message = messageQueue.Dequeue();
            GetUIRookieScene().dialogPanel.AppendShow(message, OnContinueCallback);
        }
        else
        {
            GetUIRookieScene().dialogPanel.Close(HandleDone);
        }
    }
}

public class DiceControlLvUpAction : AbsTeachingAction
{
    private string name;
    private int level;
    private BaseHeroConfig heroConf;

    public DiceControlLvUpAction(AbsTeaching teaching, string name, int level, BaseHeroConfig heroConf) : base(teaching)
    {
        this.name = name;
        this.level = level;
        this.heroConf = heroConf;
    }

    public override void Start()
    {
        // No argument is checked; the panel calls HandleDone when it finishes.
        GetUIRookieScene().diceControlLvUpPanel.Show(name, level, heroConf, HandleDone);
    }
}

public class GroupWinAction : AbsTeachingAction
{
    public GroupWinAction(AbsTeaching teaching) : base(teaching)
    {
    }

    public override void Start()
    {
        // Plays the MonoColorWin effect from the effect config keyed "302new", parented to the
        // tile layer's transform. The step does not wait for the effect to end.
        FightModule.Instance().PlayGFX(
            config.Config.Instance().GetFightMapEffectConfig("302new").MonoColorWin,
            GetTileLayer().transform);

        HandleDone();
    }
}

public class HeroMoveAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private int distance = -1;

    public HeroMoveAction(AbsTeaching teaching, PlayerEnum playerIndex, int distance) : base(teaching)
    {
        // distance must be from 2 to 12 inclusive, and the player must not be None.
        LogModule.LogAssert(playerIndex != PlayerEnum.None && distance > 1 && distance < 13, "Error Move Action: " + playerIndex + " " + distance);
        this.playerIndex = playerIndex;
        this.distance = distance;
    }

    public override void Start()
    {
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);
        // The second argument 1 is passed as given, and the hero calls HandleDone when the move
        // completes.
        hero.Move(distance, 1, HandleDone);
    }
}

public class LineWinAction : AbsTeachingAction
{
    public LineWinAction(AbsTeaching teaching) : base(teaching)
    {
    }

    public override void Start()
    {
        // Same as GroupWinAction but with the MonoLineWin effect.
        FightModule.Instance().PlayGFX(
            config.Config.Instance().GetFightMapEffectConfig("302new").MonoLineWin,
            GetTileLayer().transform);

        HandleDone();
    }
}

public class PayTollAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private PlayerEnum targetIndex = PlayerEnum.None;
    private int toll;

    public PayTollAction(AbsTeaching teaching, PlayerEnum playerIndex, PlayerEnum targetIndex, int toll) : base(teaching)
    {
        LogModule.LogAssert(playerIndex != PlayerEnum.None && targetIndex != PlayerEnum.None, "Error Pay Toll Action: " + playerIndex + " " + targetIndex);
        // toll must be negative. The same negative value goes to PayToll and to the fly-cash
        // animation from payer to target.
        LogModule.LogAssert(toll < 0, "Error Toll: " + toll);
        this.playerIndex = playerIndex;
        this.targetIndex = targetIndex;
        this.toll = toll;
    }

    public override void Start()
    {
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);
        HeroBeh targetHero = RookieModule.Instance().GetHero(targetIndex);
        hero.PayToll(toll, targetHero);

        FlyCashPoolBeh.Instance().Fly(new FlyCashData(toll, hero.playerUIPos, targetHero.playerUIPos));

        HandleDone();
    }
}

public class PreBuildAction : AbsTeachingAction
{
    private int tileIndex = -1;
    private PlayerEnum playerIndex = PlayerEnum.None;
    private THashSet<BuildLevel> buildLevelSet;
    private int cost;
    private int asset;

    public PreBuildAction(AbsTeaching teaching, int tileIndex, PlayerEnum playerIndex, THashSet<BuildLevel> levelSet, int cost, int asset)
        : base(teaching)
    {
        LogModule.LogAssert(tileIndex > 0 && tileIndex < 32, "Error Tile Index: " + tileIndex);
        LogModule.LogAssert(playerIndex != PlayerEnum.None, "Player Index is None");
        LogModule.LogAssert(levelSet != null && levelSet.Count > 0, "Build Level Set is NULL");
        // cost must be negative and asset must be zero or more.
        LogModule.LogAssert(cost < 0, "Error Cost: " + cost);
        LogModule.LogAssert(asset >= 0, "Error Asset: " + asset);

        this.tileIndex = tileIndex;
        this.playerIndex = playerIndex;
        buildLevelSet = levelSet;
        this.cost = cost;
        this.asset = asset;
    }

    public override void Start()
    {
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);
        hero.Build(cost, tileIndex, buildLevelSet, playerIndex, asset);

        // Unlike BuildAction, this waits 1.0 second on the fight scene before finishing, so the
        // next step starts a second after the build.
        GetFightScene().WaitForSeconds(1.0f, HandleDone);
    }
}
#endregion
