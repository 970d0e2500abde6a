using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// Search result by unique id; no user (UserInfo unset) is shown as "not found" by the window.
    /// </summary>
    public class S2CSearchFriendHandler : IMessageHandler
    {
        public S2CSearchFriendHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CSearchFriend rsp = (S2CSearchFriend)receiverMessage.Base;
            UIFriendsScript uiFriends = WindowManagerBeh.Instance().GetCurrentUIWindow<UIFriendsScript>();
            if (uiFriends != null)
            {
                uiFriends.SearchRsp(rsp.UserInfo);
            }
        }
    }
}
