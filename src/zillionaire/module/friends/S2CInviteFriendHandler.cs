using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// Reply to an invitation sent by this player; the invited id is the one InviteFriendReq saved
    /// in FriendsModule.InviteId. A sent invitation uses up one of the day's invitations; the friends
    /// window or the room window (its add-friend panel) shows it.
    /// </summary>
    public class S2CInviteFriendHandler : IMessageHandler
    {
        public S2CInviteFriendHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CInviteFriend rsp = (S2CInviteFriend)receiverMessage.Base;
            string userId = FriendsModule.Instance().InviteId;
            // No window manager in a fight: an invitation sent from a fight's player details has no window to tell.
            WindowManagerBeh windows = WindowManagerBeh.Instance();
            UIFriendsScript uiFriends = windows != null ? windows.GetCurrentUIWindow<UIFriendsScript>() : null;

            switch (rsp.Result)
            {
                case ResponseCode.OK:
                    DataModule.Instance().MyFriendDAO.AddRequiringFriend(userId);
                    DataModule.Instance().MySelfDAO.LeftRequiringTimes--;
                    if (uiFriends != null)
                    {
                        uiFriends.InviteFriendRsp(userId);
                    }
                    UIRoomScene room = windows != null ? windows.GetCurrentUIWindow<UIRoomScene>() : null;
                    if (room != null)
                    {
                        room.AddFriendRsp(userId);
                    }
                    break;
                case ResponseCode.MAINTAIN:
                    if (uiFriends != null)
                    {
                        uiFriends.ServerFailed();
                    }
                    break;
                default:
                    LogModule.Log("S2CInviteFriendHandler Error " + rsp.Result);
                    break;
            }
        }
    }
}
