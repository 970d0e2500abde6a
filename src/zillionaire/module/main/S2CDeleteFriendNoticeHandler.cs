/*
 * Removes the friend named by a server notice, using the id from the message instead of
 * MainModule's stored id, and tells the current main window with false. The UI step is skipped
 * when there is no window manager or main window.
 */
using UnityEngine;
using protocol;

namespace zillionaire.module.main
{
	public class S2CDeleteFriendNoticeHandler : IMessageHandler
	{
		public S2CDeleteFriendNoticeHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CDeleteFriendNotice response = (S2CDeleteFriendNotice)msg.Base;
			DataModule.Instance().MyFriendDAO.DeleteFriend(response.DeleteUserId);
			if (WindowManagerBeh.Instance() != null)
			{
				UIMainScript script = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
				if (script != null)
				{
					script.DeleteFriendRsp(response.DeleteUserId, false);
				}
			}
		}
	}
}
