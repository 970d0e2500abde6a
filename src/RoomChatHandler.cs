/*
 * Shows a chat message in the room screen, but only when the room window is on top and has
 * finished loading; otherwise the message is dropped.
 */
using protocol;
using zillionaire.module.enterRoom.scene;

public class RoomChatHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CRoomChat Chat = recMes.Base as S2CRoomChat;
        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene room = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (room != null && room.HasLoadDone)
            {
                room.ShowChat(Chat.PlayerIndex, Chat.Content);
            }
        }
    }
}
