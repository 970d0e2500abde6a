/*
 * Handles a guest withdrawing their ready state. CancelPrepare updates the shared player
 * dictionary and the quit-room timers. Afterwards the room screen, if it is loaded, shows the
 * player as not ready.
 */
using System.Collections.Generic;
using protocol;
using zillionaire.module.enterRoom.scene;

public class RoomCancelPrepareFightHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CCancelPrepareGame cancelPare = recMes.Base as S2CCancelPrepareGame;

        CancelPrepare(cancelPare.PlayerIndex);

        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene room = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (room != null && room.HasLoadDone)
            {
                room.CancelPreparePlayer(cancelPare.PlayerIndex);
            }
        }
    }

    private void CancelPrepare(PlayerEnum playerIndex)
    {
        Dictionary<PlayerEnum, PlayerIntroDTO> dic = RoomModule.Instance().CurPlayerIntroDTODict;
        LogModule.LogAssert(dic != null && dic.Count > 1,
            "Error Current Player Dictionary is " + dic);
        LogModule.LogAssert(playerIndex != RoomModule.Instance().HostPlayerIndex,
           "Cancel Prepare Player is Host!");
        
        if (RoomModule.Instance().CanHostRegist())
        {
            // 只有我是房主才需要取消的是需要修改房主的剩余时间
            // 只有我是房主的时候取消准备没人在退房间才需要上次定时器
            // 只有我是房主的时候取消准备没人再退房间才需要修改退房间的时间
            RoomModule.Instance().RoomUnRegistTime();
            // The timer is unregistered before the duration is reset, so any later registration
            // counts down from the full HostQuitRoomDuration.
            RoomModule.Instance().playerLeftTime = RoomModule.Instance().HostQuitRoomDuration;
        }

        PlayerIntroDTO playerIntro = null;
        // TryGetValue is an argument of the assert call, so the lookup still runs and fills
        // playerIntro; an absent player leaves it null.
        LogModule.LogAssert(dic.TryGetValue(playerIndex, out playerIntro),
            "No Contains: " + playerIndex);
        LogModule.LogAssert(playerIntro.Status == PlayerStatus.Ready,
            "Player's Status is NOT Ready!");
        // Moves the player from Ready back to Preparing; RoomPrepareFightHandler makes the reverse
        // transition.
        playerIntro.Status = PlayerStatus.Preparing;
        if (playerIndex == RoomModule.Instance().MyPlayerIndex && RoomModule.Instance().CanPlayerRegist())
        {
            // 只有是非房主才需要刷新自己的开始时间
            RoomModule.Instance().RoomRegistTime();
        }
    }

}
