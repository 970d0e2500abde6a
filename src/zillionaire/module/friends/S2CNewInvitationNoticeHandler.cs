using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// Another player invited this player. The store counts it as new; an open friends window adds
    /// its row and updates the count.
    /// </summary>
    public class S2CNewInvitationNoticeHandler : IMessageHandler
    {
        public S2CNewInvitationNoticeHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CNewInvitationNotice rsp = (S2CNewInvitationNotice)receiverMessage.Base;
            DataModule.Instance().MyFriendDAO.AddFriendsInvitation(rsp.Invitation);

            UIFriendsScript uiFriends = WindowManagerBeh.Instance() != null ? WindowManagerBeh.Instance().GetCurrentUIWindow<UIFriendsScript>() : null;
            if (uiFriends != null)
            {
                uiFriends.CreateInviteMsg();
                uiFriends.SetInvitationCount();
            }
        }
    }
}
