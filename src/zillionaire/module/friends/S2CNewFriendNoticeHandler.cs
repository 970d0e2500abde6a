/*
 * Moves the accepting player out of the pending invitations and into the friend list in the store;
 * if the friends window is open, it then refreshes the friend count and friend rewards.
 */
using UnityEngine;
using protocol;

namespace zillionaire.module.friends
{
    /// <summary>
    /// A player accepted this player's invitation: they become a friend and stop waiting for an
    /// answer.
    /// </summary>
    public class S2CNewFriendNoticeHandler : IMessageHandler
    {
        public S2CNewFriendNoticeHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CNewFriendNotice rsp = (S2CNewFriendNotice)receiverMessage.Base;
            DataModule.Instance().MyFriendDAO.AddFriend(rsp.NewFriend);
            DataModule.Instance().MyFriendDAO.DeleteRequiringFriend(rsp.NewFriend.UserId);

            // The window manager can be absent, so the lookup is guarded; without it only the
            // store is updated.
            UIFriendsScript uiFriends = WindowManagerBeh.Instance() != null ? WindowManagerBeh.Instance().GetCurrentUIWindow<UIFriendsScript>() : null;
            if (uiFriends != null)
            {
                uiFriends.SetOwnFriendsLabel();
                uiFriends.SetFriendReward();
            }
        }
    }
}
