/*
 * Scripts the basic tutorial as a fixed queue of teaching actions, all built in the constructor.
 * The queue resets cash and assets, then runs dialogs, tile highlights and camera moves. It also
 * scripts dice rolls for the rookie (P2) and the NPC (P1), builds, a toll payment, a tile purchase
 * and a landmark build, and ends with a four-second delay. Actions are enqueued in the order they
 * should play, so moving a line changes when it runs relative to its neighbours. Tracking actions
 * sit between the steps to report progress. NewBuildAction turns a level range into the level set
 * a BuildAction needs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using Thrift.Collections;
using GameLogic;
using config;

// 基本功教学
public class BasicTeaching : AbsTeaching
{
    /// <summary>
    /// Only enqueues actions, but the config, tile and hero lookups below happen now, at
    /// construction, not when each action starts.
    /// </summary>
    public BasicTeaching() : base()
    {
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint7")));
        // Sets the NPC to 500000 cash and 500000 asset and the rookie to 2000000 of each, clearing
        // any tiles they hold, so the scripted costs below start from known totals.
        actionQueue.Enqueue(new ResetAction(this, 500000, 500000, 2000000, 2000000));
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] { Config.GetTranslateDescription("8030001") })));

        // 选房子5摇十点
        actionQueue.Enqueue(new DestinationTipsAction(this, 5));
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] { Config.GetTranslateDescription("8030002") })));
        actionQueue.Enqueue(new CameraZoomInAction(this));

        
        // The same list object goes to the highlight action here and to the close action further
        // down, so both act on tile 5.
        List<int> highLightTileIndexList = new List<int>(new int[] { 5 });
        actionQueue.Enqueue(new ShowHightTileAction(this, highLightTileIndexList));
        actionQueue.Enqueue(new CameraFollowAction(this, 5, 2f));
        actionQueue.Enqueue(new CameraZoomOutAction(this));

        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint8")));
        actionQueue.Enqueue(new RollDiceChoiceAction(this, PlayerEnum.P2, 5, false));
        // isExpect is false, so 10 is shown as a non-matching roll; with no error delegate set,
        // the action completes after the effect panel.
        actionQueue.Enqueue(new RollDiceAction(this, PlayerEnum.P2, 10, false, false, true)); // 确保摇到10点

        // 对话说明骰子技能
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] { Config.GetTranslateDescription("8030003") })));

        // Expects slot 1 with empty right tips, so picking that slot completes the action at once;
        // only the last flag, playBarAnim, is set.
        actionQueue.Enqueue(new RollDiceWithTipsChoiceAction(this, PlayerEnum.P2, 2, 1, Config.GetTranslateDescription("8030004"), "", "", false, false, false, true));
      
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint9")));
        // 强制让Rookie在5出"等于"
        actionQueue.Enqueue(new RollDiceWithTipsChoiceAction(this, PlayerEnum.P2, 5, 1, Config.GetTranslateDescription("8030005"), Config.GetTranslateDescription("8030006"), Config.GetTranslateDescription("8030007"), true, false, true));

        // Rookie
        actionQueue.Enqueue(new HeroMoveAction(this, PlayerEnum.P2, 5));
        actionQueue.Enqueue(new CloseHighLightTileAction(this, highLightTileIndexList));

        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint10")));
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] { Config.GetTranslateDescription("8030008") })));

        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint11")));
        // Despite its name, this is tile 5's behaviour, looked up at construction, so tile 5 must
        // already exist on the tile layer when the teaching is created; its config fills the
        // build-choice panel.
        AbsBuildTileBeh tile11 = GetTileLayer().GetBuildTileBeh(5);
        actionQueue.Enqueue(new BuildChoiceAction(this, PlayerEnum.P2, tile11.fightingPointConfig.Name, tile11.fightingPointConfig.SmallIcon,
            "Green_Battle0204_Title", tile11.GetBuildInfoList(0), 5, Config.GetTranslateDescription("8030009")));

        // Builds Level1 through Level3 on tile 5 for P2, passing cost -128000 and asset 2000000
        // through to BuildAction.
        actionQueue.Enqueue(NewBuildAction(PlayerEnum.P2, 5, BuildLevel.Level1, BuildLevel.Level3, -128000, 2000000));

        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] 
        {   Config.GetTranslateDescription("8030010"),
            Config.GetTranslateDescription("8030011"), 
            Config.GetTranslateDescription("8030034"),
            Config.GetTranslateDescription("8030012"),
            Config.GetTranslateDescription("8030013")
        })));

        // NPC roll of 11, shown as non-matching like the rookie's roll of 10 above.
        actionQueue.Enqueue(new RollDiceAction(this, PlayerEnum.P1, 11, false, false, true));
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint12")));
        actionQueue.Enqueue(new HeroMoveAction(this, PlayerEnum.P1, 11));
        // npc--
        actionQueue.Enqueue(NewBuildAction(PlayerEnum.P1, 11, BuildLevel.Level1, BuildLevel.Level4, -342000, 500000));

        // 选中11
        actionQueue.Enqueue(new DestinationTipsAction(this, 11));
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] { Config.GetTranslateDescription("8030014") })));
        // Reassigning the variable gives later actions a new list holding only tile 11; actions
        // already queued keep the tile-5 list.
        highLightTileIndexList = new List<int>(new int[] { 11 });
        actionQueue.Enqueue(new ShowHightTileAction(this, highLightTileIndexList));
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint13")));
        // hasRollNum is true here, unlike the first roll choice.
        actionQueue.Enqueue(new RollDiceChoiceAction(this, PlayerEnum.P2, 5, true));
        // 强制摇11
        actionQueue.Enqueue(new RollDiceAction(this, PlayerEnum.P2, 11, false, false, true));
      
        // Tips:教完战术卡点确认下一步
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] 
        { 
            Config.GetTranslateDescription("8030015"),
            Config.GetTranslateDescription("8030016")
        })));

        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint14")));
        // The rookie's name, level and base hero config are read at construction, so RookieModule
        // must already hold the rookie and the P2 hero then.
        actionQueue.Enqueue(new DiceControlLvUpAction(this, RookieModule.Instance().GetRookie().NickName, 
            RookieModule.Instance().GetRookie().HeroDTO.Level, Config.Instance().GetBaseHeroConfig(RookieModule.Instance().GetHero(PlayerEnum.P2).HeroConfID)));


        // Tips：摇到6点
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] 
        { 
            Config.GetTranslateDescription("8030017"),
        })));
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint15")));
        // Reuses the message and right-tip keys of the earlier slot-1 choice but expects 6 with a
        // different error tip; canPlayRollEffect is false and needRollDice is true.
        actionQueue.Enqueue(new RollDiceWithTipsChoiceAction(this, PlayerEnum.P2, 6, 1,
            Config.GetTranslateDescription("8030005"), Config.GetTranslateDescription("8030018"), Config.GetTranslateDescription("8030007"), false, false, true, false));

        // Rookie
        actionQueue.Enqueue(new HeroMoveAction(this, PlayerEnum.P2, 6));
        actionQueue.Enqueue(new CloseHighLightTileAction(this, highLightTileIndexList));   
        // P2 pays P1 350000 right after the move, tile 11 having been built for P1 by the NPC
        // build above.
        actionQueue.Enqueue(new PayTollAction(this, PlayerEnum.P2, PlayerEnum.P1, -350000));

        // Tips：买下11
        AbsBuildTileBeh  tile = GetTileLayer().GetBuildTileBeh(11);
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint16")));

        // Offers tile 11 for purchase before the BuyTileAction that transfers it from P1 to P2
        // with the amounts below.
        actionQueue.Enqueue(new BuyTileChoiceAction(this, -684000, 838000, 11));
        actionQueue.Enqueue(new BuyTileAction(this, PlayerEnum.P2, -684000, 966000,
                            11, PlayerEnum.P1, 1534000));
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] 
        { 
             Config.GetTranslateDescription("8030019"),
             Config.GetTranslateDescription("8030020"),
             Config.GetTranslateDescription("8030021")
        })));
    

        // Tips：建造地标
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint17")));
        // Landmark choice and build both target tile 11, which P2 has just bought.
        actionQueue.Enqueue(new BuildLandmarkChoiceAction(this, PlayerEnum.P2, 11));
        actionQueue.Enqueue(new BuildLandmarkAction(this, PlayerEnum.P2, 11,
                            -150000, 966000));

        // 等一会
        actionQueue.Enqueue(new DelayAction(this, 4f));
    }

    /// <summary>
    /// Collects every BuildLevel from startLevel to endLevel inclusive by stepping the enum; for
    /// example, Level1 to Level3 gives {Level1, Level2, Level3}, and a start above the end gives an
    /// empty set.
    /// </summary>
    private BuildAction NewBuildAction(PlayerEnum playerIndex, int tileIndex, BuildLevel startLevel, BuildLevel endLevel, int cost, int asset)
    {
        THashSet<BuildLevel> buildLevelSet = new THashSet<BuildLevel>();
        for (BuildLevel level = startLevel; level <= endLevel; ++level)
        {
            buildLevelSet.Add(level);
        }

        return new BuildAction(this, tileIndex, playerIndex, buildLevelSet, cost, asset);
    }
}

/// <summary>
/// Declares no members, so attaching it adds no behaviour.
/// </summary>
public class BuildTeaching : MonoBehaviour
{

}
