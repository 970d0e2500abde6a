/*
 * On a comment reply, saves the text kept by MainModule.CommentReq into MySelfDAO.Comment and
 * shows it in the main window; the reply's own content is not read.
 */
using UnityEngine;
using protocol;

namespace zillionaire.module.main
{
	public class S2CCommentHandler : IMessageHandler
	{
		public S2CCommentHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CComment response = (S2CComment)msg.Base;
			DataModule.Instance().MySelfDAO.Comment = MainModule.Instance().Comment;
			UIMainScript script = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
			if (script != null)
			{
				script.CommentRsp(MainModule.Instance().Comment);
			}
		}
	}
}
