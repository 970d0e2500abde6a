/*
 * Scripts the tile-alliance tutorial. After a reset, it highlights seven tiles and pre-builds P2
 * tiles in three groups: 1 and 3, then 5, 6 and 7, then 10. The camera zooms onto each group, and
 * the first two groups get a group toll buff. The rookie is then steered to tile 11 by a slot
 * choice and a roll of 11, and builds levels 1 to 3 there. A group-win action and a three-second
 * delay close the sequence. Actions run in the order they are enqueued, and tile lookups happen in
 * the constructor.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using Thrift.Collections;
using GameLogic;
using config;

// 地块联盟教学
public partial class GroupWinTeaching : AbsTeaching
{
    public GroupWinTeaching() : base()
    {
        // Same starting totals as the basic tutorial; the reset also clears tiles held by either
        // hero.
        actionQueue.Enqueue(new ResetAction(this, 500000, 500000, 2000000, 2000000));

        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] { Config.GetTranslateDescription("8030022"), Config.GetTranslateDescription("8030037") } )));

        // This list object stays with both the show action here and the close action below, even
        // after the variable is reassigned.
        List<int> highLightTileIndexList = new List<int>(new int[]{ 1, 3, 5, 6, 7, 10, 11 });
        actionQueue.Enqueue(new ShowHightTileAction(this, highLightTileIndexList));
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] { Config.GetTranslateDescription("8030023"),
            Config.GetTranslateDescription("8030024")})));

        // Tips：显示地块主人联盟，放大
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint18")));
        actionQueue.Enqueue(new CameraZoomInAction(this));
        actionQueue.Enqueue(new CameraFollowAction(this, 1, 0.5f));

        actionQueue.Enqueue(NewPreBuildAction(1, PlayerEnum.P2, -20000, 2000000));
        actionQueue.Enqueue(NewPreBuildAction(3, PlayerEnum.P2, -26000, 2000000));

        // 显示大屏
        actionQueue.Enqueue(new CameraZoomOutAction(this));

        // Only tiles 1 and 3 form this group; tile 10, pre-built alone below, gets no group buff.
        actionQueue.Enqueue(new TileGroupBuffAction(this, new List<int>(new int[] { 1, 3 })));
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint19")));
      
        // Rookie放大，Tips：显示地块主人联盟，放大
        actionQueue.Enqueue(new CameraZoomInAction(this));
        actionQueue.Enqueue(new CameraFollowAction(this, 6, 0.5f));

        actionQueue.Enqueue(NewPreBuildAction(5, PlayerEnum.P2, -68000, 2000000));
        actionQueue.Enqueue(NewPreBuildAction(6, PlayerEnum.P2, -68000, 2000000));
        actionQueue.Enqueue(NewPreBuildAction(7, PlayerEnum.P2, -68000, 2000000));       
 
        // 显示大屏
        actionQueue.Enqueue(new CameraZoomOutAction(this));

        actionQueue.Enqueue(new TileGroupBuffAction(this, new List<int>(new int[] { 5, 6, 7 })));
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint20")));
     
        // Rookie放大，Tips：显示地块主人联盟，放大
        actionQueue.Enqueue(new CameraZoomInAction(this));
        actionQueue.Enqueue(new CameraFollowAction(this, 10, 0.5f));

        actionQueue.Enqueue(NewPreBuildAction(10, PlayerEnum.P2, -96000, 2000000));

        // 显示大屏
        actionQueue.Enqueue(new CameraZoomOutAction(this));

        // Clears the highlight on all seven tiles before singling out tile 11.
        actionQueue.Enqueue(new CloseHighLightTileAction(this, highLightTileIndexList));
        actionQueue.Enqueue(new DestinationTipsAction(this, 11));
        actionQueue.Enqueue(new DialogAction(this, new Queue<string>(new string[] { Config.GetTranslateDescription("8030025") })));

        // 选中11
        highLightTileIndexList = new List<int>(new int[]{ 11 });
        actionQueue.Enqueue(new ShowHightTileAction(this, highLightTileIndexList));
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint21")));
        // Slot 3 is expected and right tips are empty, so the right choice completes at once and
        // the roll comes from the next action; a wrong slot rolls a demonstration total and shows
        // the error tip.
        actionQueue.Enqueue(new RollDiceWithTipsChoiceAction(this, PlayerEnum.P2, 11, 3, "",
            Config.GetTranslateDescription("8030026"), "", false, true, false, false));
        // isExpect and canDone are true, so the effect panel shows 11 as the expected total and
        // completes the action.
        actionQueue.Enqueue(new RollDiceAction(this, PlayerEnum.P2, 11, true, false, true));

        // Rookie
        actionQueue.Enqueue(new HeroMoveAction(this, PlayerEnum.P2, 11));
        actionQueue.Enqueue(new CloseHighLightTileAction(this, highLightTileIndexList));
        
        // Despite its name, this is tile 11's behaviour, read at construction for the build-choice
        // panel.
        AbsBuildTileBeh tile10 = GetTileLayer().GetBuildTileBeh(11);
        actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint22")));
        actionQueue.Enqueue(new BuildChoiceAction(this, PlayerEnum.P2, tile10.fightingPointConfig.Name, tile10.fightingPointConfig.SmallIcon,
            "Green_Battle0204_Title", tile10.GetBuildInfoList(0), 11, null));
        
        // Builds the Level1 to Level3 set inline, using the same enum stepping as
        // BasicTeaching.NewBuildAction.
        THashSet<BuildLevel> buildLevelSet = new THashSet<BuildLevel>();
        for (BuildLevel level = BuildLevel.Level1; level <= BuildLevel.Level3; ++level)
        {
            buildLevelSet.Add(level);
        }
        actionQueue.Enqueue(new BuildAction(this, 11, PlayerEnum.P2, buildLevelSet, 
            -192000, 2000000));

        actionQueue.Enqueue(new GroupWinAction(this));
        // 等一会
        actionQueue.Enqueue(new DelayAction(this, 3f));
    }
}
