using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// New suggested friends, for the first load (C2SSuggestionFriend) and for a change
    /// (C2SChangeSuggestion), with the cooldown before the next change.
    /// </summary>
    public class S2CSuggestionFriendHandler : IMessageHandler
    {
        public S2CSuggestionFriendHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CSuggestionFriend rsp = (S2CSuggestionFriend)receiverMessage.Base;
            DataModule.Instance().MyFriendDAO.LoadSuggestionFriends(rsp.Suggestions);
            DataModule.Instance().MyFriendDAO.LoadFlushCD(rsp.ReflushSuggestionLeftCD);
            DataModule.Instance().MySelfDAO.ReflushSuggestionLeftCD = rsp.ReflushSuggestionLeftCD;

            UIFriendsScript uiFriends = WindowManagerBeh.Instance().GetCurrentUIWindow<UIFriendsScript>();
            if (uiFriends != null)
            {
                uiFriends.ChangeSuggestionRsp();
            }
        }
    }
}
