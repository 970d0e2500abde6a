using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// Reply to an invitation sent by this player; the invited id is the one InviteFriendReq saved
    /// in FriendsModule.InviteId. A sent invitation uses up one of the day's invitations.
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
            UIFriendsScript uiFriends = WindowManagerBeh.Instance().GetCurrentUIWindow<UIFriendsScript>();

            switch (rsp.Result)
            {
                case ResponseCode.OK:
                    DataModule.Instance().MyFriendDAO.AddRequiringFriend(userId);
                    DataModule.Instance().MySelfDAO.LeftRequiringTimes--;
                    if (uiFriends != null)
                    {
                        uiFriends.InviteFriendRsp(userId);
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
