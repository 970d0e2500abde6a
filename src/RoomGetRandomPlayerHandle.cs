/*
 * On a random-player reply, switches the level data back to its entry condition, so later entry
 * handling is not treated as room creation, then lets the room screen show the result.
 */
using protocol;
using zillionaire.module.enterRoom.scene;

public class RoomGetRandomPlayerHandle : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CGetRandomPlayer randomPlayer = recMes.Base as S2CGetRandomPlayer;
        RoomModule.Instance().fightLevelData.ToEnterFightCondition();
        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene room = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (room != null)
            {
                room.ShowRandomRsp();
            }
        }
    }
}
