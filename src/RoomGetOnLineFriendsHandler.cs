/*
 * Replaces the stored online-friend list with the ids from the server's reply and, when the room
 * window is on top, refreshes its invite list.
 */
using System.Collections.Generic;
using protocol;
using zillionaire.module.enterRoom.scene;

public class RoomGetOnLineFriendsHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CGetFriendStatus friendStatus = recMes.Base as S2CGetFriendStatus;
        // A new list is built and assigned, so earlier entries never linger; an empty reply leaves
        // an empty list.
        List<string> onlineFriendList = new List<string>();
        foreach (var item in friendStatus.OnlineUserList)
        {
            onlineFriendList.Add(item);
        }
        DataModule.Instance().MyFriendDAO.OnlineFriendList = onlineFriendList;

        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene room = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (room != null)
            {
                room.playerBeh.ShowInviteList();
            }
        }
    }
}
