/*
 * Handles a guest marking themselves ready. Prepare moves the player from Preparing to Ready in
 * the shared dictionary and adjusts the countdown timers. Afterwards the room screen, if it is
 * loaded, shows the player as ready.
 */
using System.Collections.Generic;
using protocol;
using zillionaire.module.enterRoom.scene;

public class RoomPrepareFightHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
       ReceiverMessage recMes = message as ReceiverMessage;
       S2CPrepareGame  pare = recMes.Base as S2CPrepareGame;

       Prepare(pare.PlayerIndex);

       if (WindowManagerBeh.Instance() != null)
       {
           UIRoomScene room = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
           if (room != null && room.HasLoadDone)
           {
               room.ReadyPlayer(pare.PlayerIndex);
           }
       }
    }

    private void Prepare(PlayerEnum playerIndex)
    {
        Dictionary<PlayerEnum, PlayerIntroDTO> dic = RoomModule.Instance().CurPlayerIntroDTODict;
        LogModule.LogAssert(dic != null && dic.Count > 1, "Current Player Dictionary is NULL");
        LogModule.LogAssert(playerIndex != RoomModule.Instance().HostPlayerIndex,
            "Prepare Player is Host!");

        PlayerIntroDTO playerIntro = null;
        LogModule.LogAssert(dic.TryGetValue(playerIndex, out playerIntro),
            "NOT contains: " + playerIndex);
        LogModule.LogAssert(playerIntro.Status == PlayerStatus.Preparing,
            "Error Status: " + playerIntro.Status);

        // The reverse of RoomCancelPrepareFightHandler, which sets Ready back to Preparing.
        playerIntro.Status = PlayerStatus.Ready;
        // If this client just got ready and may no longer register, its own countdown is removed.
        // Otherwise a host that can register restarts its countdown, which is the only branch that
        // can apply when another guest gets ready.
        if (playerIndex == RoomModule.Instance().MyPlayerIndex && !RoomModule.Instance().CanPlayerRegist())
        {
            RoomModule.Instance().RoomUnRegistTime();
        }
        else if (RoomModule.Instance().CanHostRegist())
        {
            // 只有房主时要重置退房间计时器
            RoomModule.Instance().RoomRegistTime();
        }
    }
}
