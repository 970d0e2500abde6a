using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// A player this player invited refused, so they are no longer waiting for an answer and can
    /// be invited again.
    /// </summary>
    public class S2CRefuseNoticeHandler : IMessageHandler
    {
        public S2CRefuseNoticeHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CRefuseNotice rsp = (S2CRefuseNotice)receiverMessage.Base;
            DataModule.Instance().MyFriendDAO.DeleteRequiringFriend(rsp.InvitedUserId);
        }
    }
}
