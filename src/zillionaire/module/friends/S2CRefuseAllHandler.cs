using System.Collections.Generic;
using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// All pending invitations were refused. Their ids go to FriendsModule.UndisposedInvitationFriends
    /// so the window can mark each row refused, and the store is emptied first so the window's
    /// counts read zero.
    /// </summary>
    public class S2CRefuseAllHandler : IMessageHandler
    {
        public S2CRefuseAllHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CRefuseAll rsp = (S2CRefuseAll)receiverMessage.Base;

            List<string> ids = new List<string>();
            foreach (InvitationDTO invitation in DataModule.Instance().MyFriendDAO.FriendsInvitation)
            {
                ids.Add(invitation.Id);
            }
            FriendsModule.Instance().UndisposedInvitationFriends = ids;
            DataModule.Instance().MyFriendDAO.DeleteAllFriendsInvitation();
            DataModule.Instance().MyFriendDAO.NewFriendInvitationCount = 0;

            UIFriendsScript uiFriends = WindowManagerBeh.Instance().GetCurrentUIWindow<UIFriendsScript>();
            if (uiFriends != null)
            {
                uiFriends.RefuseAllRsp();
            }
        }
    }
}
