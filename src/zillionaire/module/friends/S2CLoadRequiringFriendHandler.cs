using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// Replaces the list of players this player has invited and who have not answered yet.
    /// </summary>
    public class S2CLoadRequiringFriendHandler : IMessageHandler
    {
        public S2CLoadRequiringFriendHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CLoadRequiringFriend rsp = (S2CLoadRequiringFriend)receiverMessage.Base;
            DataModule.Instance().MyFriendDAO.LoadRequiringFriends(rsp.RequiringFriends);
        }
    }
}
