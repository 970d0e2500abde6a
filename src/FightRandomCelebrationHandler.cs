/*
 * Plays a random celebration over several tiles. Each tile and buff from the message is queued,
 * and the camera zooms. The queue is then worked off one tile at a time by camera follows whose
 * completion runs the next step. When the queue is empty, the camera zooms back and resets, touch
 * is re-enabled, and the message finishes once the reset completes.
 */
using System.Collections.Generic;
using UnityEngine;

public class FightRandomCelebrationHandler : AbsFightMessageHandler
{
    public const float RandomCelebrationFollowDuration = 0.2f;
    public const float RandomCelebrationFollowDelay = 1.0f;
    /// <summary>
    /// Pending tile index and buff pairs, filled in the map's key order and drained by Celebration.
    /// </summary>
    private Queue<KeyValuePair<int, protocol.TileTollBuff>> randomCelebrationQueue =
        new Queue<KeyValuePair<int, protocol.TileTollBuff>>();

	public FightRandomCelebrationHandler()
	{
		
	}
    
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CRandomCelebration)revMessage.Base;

        var keyList = new List<int>(msg.TileBuffMap.Keys);

        for (int i = 0; i < keyList.Count; i++ ) {
            int key = keyList[i];
            KeyValuePair<int, protocol.TileTollBuff> pair =
                new KeyValuePair<int,protocol.TileTollBuff>(key, msg.TileBuffMap[key]);
            randomCelebrationQueue.Enqueue(pair);
        }

        // 将镜头拉远，并且将镜头镜头切换到棋盘模式
        GetUIFightSceneBeh().fight2dSceneBeh.CameraZoomIn();
        Celebration();
    }
    
    /// <summary>
    /// Each call handles one tile and passes itself as the follow callback, so the tiles are
    /// visited in turn. An empty map goes straight to the finishing branch.
    /// </summary>
    private void Celebration()
    {
        if (randomCelebrationQueue.Count > 0) {
            var pair = randomCelebrationQueue.Dequeue();
            Transform fight2dSceneTrans = GetUIFightSceneBeh().fight2dSceneBeh.transform;
            Transform tileLayerTrans = GetUIFightSceneBeh().tileLayerBeh.transform;

            // 搞清楚随机暴击的地块地址
            AbsBuildTileBeh tileBeh = (AbsBuildTileBeh)GetTileLayerBeh().GetBuildTileBeh(pair.Key);
            tileBeh.AddBuff(pair.Value);

            Transform tileTrans = tileBeh.transform;
            Vector3 tileTransLocalPos = tileTrans.localPosition;
            // The tile's local position is taken as relative to the tile layer. It is moved to
            // world space and then into the 2D scene's local space for the camera.
            Vector3 tileLayworldPos = tileLayerTrans.localToWorldMatrix.MultiplyPoint(tileTransLocalPos);
            Vector3 tileTrans2dLocalPos = fight2dSceneTrans.worldToLocalMatrix.MultiplyPoint(tileLayworldPos);

            // 将镜头拉到随机暴击地块，不进行镜头的Zoom，因为已经Zoom过了
            CameraFollowTarget target = new CameraFollowTarget(tileTrans2dLocalPos,
                RandomCelebrationFollowDuration, RandomCelebrationFollowDelay);
            GetUIFightSceneBeh().fight2dSceneBeh.followCamera.Follow(target, Celebration);
        } else {
            GetUIFightSceneBeh().fight2dSceneBeh.CameraZoomOut();
            GetUIFightSceneBeh().fight2dSceneBeh.followCamera.Reset(0f, HandleDone);

            TileLayerBeh.Instance().IsAllowedTouch = true;
            foreach(FightPlayerUIBeh playerUI in GetUIFightSceneBeh().playerUIArr) {
                playerUI.playerInfoPanel.EnableTouch(true);
            }
        }
    }

    public override void HandleDone()
    {
        base.HandleDone();
        randomCelebrationQueue.Clear();
    }
}
