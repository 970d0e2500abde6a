/*
 * On a delete-friend reply, removes the friend whose id MainModule.DeleteFriendReq stored, then
 * tells the current main window, passing true where the notice handler passes false.
 */
using UnityEngine;
using protocol;

namespace zillionaire.module.main
{
	public class S2CDeleteFriendHandler : IMessageHandler
	{
		public S2CDeleteFriendHandler ()
		{
	
		}
	
		public void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CDeleteFriend response = (S2CDeleteFriend)msg.Base;
			DataModule.Instance().MyFriendDAO.DeleteFriend(MainModule.Instance().DeleteFriendId);
			UIMainScript script = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
			if (script != null)
			{
				script.DeleteFriendRsp(MainModule.Instance().DeleteFriendId, true);
			}
		}
	}
}
