/*
 * Handles the start tile's preloading of server messages. When a hero steps in or passes by, the
 * code first checks whether the next queued message is a pass-by-start message. If it is, that
 * message is consumed and prehandled, and a following room-sync message is also taken early if it
 * is next in the queue. Passing by additionally plays the start point effect.
 */
using System;
using protocol;

// 起始地块
public class StartTileBeh : AbsTileBeh
{
    public tk2dSprite iconSprite;

    // 本地播放的时候提前拿一次经过起点固走到对面只播并行动画的消息
    public override void OnStepIn()
    {
        // The room-sync message is taken only when the pass-by message came first, which keeps the
        // queue order intact.
        if (TryPreloadFightMessage(typeof(S2CPassByStartPoint)))
        {
            TryPreloadFightMessage(typeof(S2CSyncRoomInfo));
        }
    }

    // 其他玩家路过起点的时候播放特效，播放并行动画
    public override void OnPassBy()
    {
        FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.StartPoint, transform);

        // 提前拿一次经过起点固定走到对面只播放并行动画的消息
        if (TryPreloadFightMessage(typeof(S2CPassByStartPoint)))
        {
            // 提前处理一次同步玩家信息的消息,这样头像的同步就不会延迟
            TryPreloadFightMessage(typeof(S2CSyncRoomInfo));
        }
    }

    /// <summary>
    /// Peeks at the head of FightModule's receive queue. It dequeues and prehandles the message
    /// only when the message's Base is of the requested type, and returns false without touching
    /// the queue otherwise, including when the queue has nothing to peek.
    /// </summary>
    private bool TryPreloadFightMessage(Type msgType)
    {
        ReceiverMessage receiverMessage = FightModule.Instance().GetRevMsgInPeek();
        if (receiverMessage == null || !msgType.IsInstanceOfType(receiverMessage.Base))
        {
            return false;
        }

        receiverMessage = FightModule.Instance().DequeueReceiverMsg();
        FightModule.Instance().PrehandleFightMsg(receiverMessage);
        return true;
    }

    public override int GetHeroSortInLayer()
    {
        return 1000;
    }

    public override int GetDestinationTipSortOrder()
    {
        return GetHeroSortInLayer() - 5;
    }

    public override int GetBlackHoleSortInLayer()
    {
        return GetHeroSortInLayer() - 10;
    }
}
