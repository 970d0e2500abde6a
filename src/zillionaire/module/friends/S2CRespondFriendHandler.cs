using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// Reply to accepting or refusing an invitation. The invitation id and the choice are the ones
    /// FriendsModule.RespondFriendReq saved. An accepted friend is built from the invitation, so
    /// the invitation is removed only after the friend and the window have used it.
    /// </summary>
    public class S2CRespondFriendHandler : IMessageHandler
    {
        public S2CRespondFriendHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CRespondFriend rsp = (S2CRespondFriend)receiverMessage.Base;
            string invitationId = FriendsModule.Instance().AcceptFriendId;
            bool accept = FriendsModule.Instance().AcceptFriend;

            if (rsp.Result == ResponseCode.OK && accept)
            {
                DataModule.Instance().MyFriendDAO.AddFriend(invitationId);
            }

            UIFriendsScript uiFriends = WindowManagerBeh.Instance().GetCurrentUIWindow<UIFriendsScript>();
            if (uiFriends != null)
            {
                uiFriends.InvitationRsp(rsp.Result, accept, invitationId);
            }

            // An accepted, refused or expired invitation is settled; with a full friend list it
            // stays so it can be answered later.
            if (rsp.Result == ResponseCode.OK || rsp.Result == ResponseCode.OUT_OF_DATE)
            {
                DataModule.Instance().MyFriendDAO.DeleteFriendsInvitation(invitationId);
            }

            if (uiFriends != null)
            {
                uiFriends.SetInvitationCount();
                uiFriends.SetOwnFriendsLabel();
                uiFriends.SetFriendReward();
            }
        }
    }
}
