/*
 * Builds the scenic-win tutorial as a first-in first-out script in actionQueue. After a reset and
 * a three-message dialog over highlighted tiles, it pre-builds scenic tiles 9, 14, 18 and 25 for
 * P2, moving the camera to each. It then points at tile 4, scripts a roll of 4, moves P2 there,
 * offers the scenic build and builds Level1. It ends with the scenic win, a 3-second pause, a
 * tracking step and another reset.
 */
using System.Collections.Generic;

using config;

public class ScenicWinTeaching : AbsTeaching
{
	public ScenicWinTeaching()
	{
		actionQueue.Enqueue(new ResetAction(this, 500000, 500000, 2000000, 2000000));
		List<int> tileList = new List<int>();

		// create scenic
		tileList.Add(4);
		tileList.Add(9);
		tileList.Add(14);
		tileList.Add(18);
		tileList.Add(25);
		actionQueue.Enqueue(new ShowHightTileAction(this, tileList));
		Queue<string> msgQueue = new Queue<string>();
		msgQueue.Enqueue(Config.GetTranslateDescription("8030031"));
		msgQueue.Enqueue(Config.GetTranslateDescription("8030032"));
		msgQueue.Enqueue(Config.GetTranslateDescription("8030036"));
		actionQueue.Enqueue(new DialogAction(this, msgQueue));
		// Each call enqueues four actions, so the camera zooms in, follows the tile, pre-builds
		// and zooms out before the next tile's turn.
		NewPreBuildScenicActionWithCamera(9, protocol.PlayerEnum.P2, -55500, 2000000);
		NewPreBuildScenicActionWithCamera(14, protocol.PlayerEnum.P2, -92500, 2000000);
		NewPreBuildScenicActionWithCamera(18, protocol.PlayerEnum.P2, -92500, 2000000);
		NewPreBuildScenicActionWithCamera(25, protocol.PlayerEnum.P2, -55500, 2000000);

		actionQueue.Enqueue(new CloseHighLightTileAction(this, tileList));
		actionQueue.Enqueue(new DestinationTipsAction(this, 4));
		msgQueue = new Queue<string>();
		msgQueue.Enqueue(Config.GetTranslateDescription("8030033"));
		actionQueue.Enqueue(new DialogAction(this, msgQueue));
		actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint27")));
		// A new list keeps the one already passed to the earlier highlight and close actions
		// unchanged.
		tileList = new List<int>();
		tileList.Add(4);
		actionQueue.Enqueue(new ShowHightTileAction(this, tileList));
		actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint28")));
		actionQueue.Enqueue(new RollDiceWithTipsChoiceAction(this, protocol.PlayerEnum.P2, 4, 1, string.Empty, Config.GetTranslateDescription("8030035"), string.Empty,
															 false, true, false, false));
		actionQueue.Enqueue(new RollDiceAction(this, protocol.PlayerEnum.P2, 4, true, true, true));
		actionQueue.Enqueue(new HeroMoveAction(this, protocol.PlayerEnum.P2, 4));
		actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint29")));

		AbsBuildTileBeh abstileBeh = GetTileLayer().GetBuildTileBeh(4);

		actionQueue.Enqueue(new BuildScenicChoiceAction(this, protocol.PlayerEnum.P2, 4));
		Thrift.Collections.THashSet<protocol.BuildLevel> buildLevels = new Thrift.Collections.THashSet<protocol.BuildLevel>();
		buildLevels.Add(protocol.BuildLevel.Level1);

		actionQueue.Enqueue(new BuildAction(this, 4, protocol.PlayerEnum.P2, buildLevels, -92500, 2000000));
		actionQueue.Enqueue(new ScenicWinAction(this));
		actionQueue.Enqueue(new DelayAction(this, 3.0f));

		actionQueue.Enqueue(new TrackAction(this, Config.Instance().GetConfigStringValue("NewbiePoint31")));

		// Restores the same starting values as the first ResetAction.
		actionQueue.Enqueue(new ResetAction(this, 500000, 500000, 2000000, 2000000));
	}

	/// <summary>
	/// The tile index feeds both the camera follow, with 0.5 as its second argument, and the
	/// pre-build.
	/// </summary>
	private void NewPreBuildScenicActionWithCamera(int tileIndex, protocol.PlayerEnum playerIndex, int cost, int asset)
	{
		actionQueue.Enqueue(new CameraZoomInAction(this));
		actionQueue.Enqueue(new CameraFollowAction(this, tileIndex, 0.5f));
		actionQueue.Enqueue(NewPreBuildScenicAction(tileIndex, protocol.PlayerEnum.P2, cost, asset));
		actionQueue.Enqueue(new CameraZoomOutAction(this));
	}
}
