/*
 * Builds the line-win tutorial as a fixed script of actions in actionQueue, a first-in first-out
 * queue, so the order of the Enqueue calls is the order the steps come out. It resets the board,
 * highlights tiles and explains them in dialog, and pre-builds tiles 1, 3, 4, 5 and 7 for P2. It
 * then points to tile 6, scripts a roll of 6, moves P2 there and offers the build panel. Last, it
 * builds levels 1 to 3, plays the line win and pauses for 3 seconds.
 */
using System.Collections.Generic;

using config;

using protocol;

using Thrift.Collections;

public class LineWinTeaching : AbsTeaching
{
	public LineWinTeaching()
	{
		actionQueue.Enqueue(new ResetAction(this, 500000, 500000, 2000000, 2000000));

		List<int> tileList = new List<int>();
		tileList.Add(1);
		tileList.Add(3);
		tileList.Add(4);
		tileList.Add(5);
		tileList.Add(6);
		tileList.Add(7);

		actionQueue.Enqueue(new ShowHightTileAction(this, tileList));
		Queue<string> msgQueue = new Queue<string>();
		msgQueue.Enqueue(Config.GetTranslateDescription("8030027"));
		msgQueue.Enqueue(Config.GetTranslateDescription("8030028"));
		actionQueue.Enqueue(new DialogAction(this, msgQueue));
		actionQueue.Enqueue(NewPreBuildAction(1, PlayerEnum.P2, -30000, 2000000));
		actionQueue.Enqueue(NewPreBuildAction(3, PlayerEnum.P2, -36000, 2000000));
		actionQueue.Enqueue(new TileGroupBuffAction(this, new List<int> { 1, 3 }));
		actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint23")));
		actionQueue.Enqueue(NewPreBuildScenicAction(4, PlayerEnum.P2, -92500, 2000000));
		actionQueue.Enqueue(NewPreBuildAction(5, PlayerEnum.P2, -68000, 2000000));
		actionQueue.Enqueue(NewPreBuildAction(7, PlayerEnum.P2, -68000, 2000000));
		actionQueue.Enqueue(new CloseHighLightTileAction(this, tileList));
		actionQueue.Enqueue(new DestinationTipsAction(this, 6));
		msgQueue = new Queue<string>();
		msgQueue.Enqueue(Config.GetTranslateDescription("8030029"));
		actionQueue.Enqueue(new DialogAction(this, msgQueue));

		actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint24")));
		// A new list leaves the one already passed to the earlier highlight and close actions
		// unchanged.
		tileList = new List<int>();
		tileList.Add(6);

		actionQueue.Enqueue(new ShowHightTileAction(this, tileList));

		actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint25")));
		actionQueue.Enqueue(new RollDiceWithTipsChoiceAction(this, PlayerEnum.P2, 6, 1, string.Empty, Config.GetTranslateDescription("8030030"), string.Empty,
															 false, true, false, false));
		actionQueue.Enqueue(new RollDiceAction(this, PlayerEnum.P2, 6, true, false, true));
		actionQueue.Enqueue(new HeroMoveAction(this, PlayerEnum.P2, 6));
		actionQueue.Enqueue(new CloseHighLightTileAction(this, tileList));

		actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint26")));

		// The tile is read while the script is built, so the name, icon and level-0 build info
		// handed to BuildChoiceAction are taken at construction time, not when that action runs.
		AbsBuildTileBeh abstileBeh = GetTileLayer().GetBuildTileBeh(6);
		actionQueue.Enqueue(new BuildChoiceAction(this, PlayerEnum.P2, abstileBeh.fightingPointConfig.Name, abstileBeh.fightingPointConfig.SmallIcon,
												  "Green_Battle0204_Title", abstileBeh.GetBuildInfoList(0), 6, null));
		THashSet<BuildLevel> buildLevels = new THashSet<BuildLevel>();
		// Adds Level1 through Level3 by stepping the enum value, giving BuildAction three levels.
		for (BuildLevel buildLevel = BuildLevel.Level1; buildLevel <= BuildLevel.Level3; buildLevel++)
		{
			buildLevels.Add(buildLevel);
		}

		actionQueue.Enqueue(new BuildAction(this, 6, PlayerEnum.P2, buildLevels, -128000, 2000000));
		actionQueue.Enqueue(new LineWinAction(this));
		actionQueue.Enqueue(new DelayAction(this, 3.0f));
	}
}
