/*
 * Applies a single clover claim only when the result code is OK. In that case the remaining
 * receive count drops by one, and the mail whose id MainModule.GetCloverReq stored is deleted and
 * reported to the main window. OUT_OF_DATE and any other code change nothing.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;

namespace zillionaire.module.main
{
	public class S2CGetCloverHandler : IMessageHandler
	{
		public S2CGetCloverHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CGetClover response = (S2CGetClover)msg.Base;
			switch (response.ResultCode) {
            case ResponseCode.OK:    
				DataModule.Instance().MySelfDAO.LeftReceiveCloverTimes--;
				DataModule.Instance().MyMailDAO.DeleteCloverMail(MainModule.Instance().CloverMailId);
				UIMainScript script = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
				if (script != null) {
					script.GetCloverRsp(MainModule.Instance().CloverMailId);
					script.bottomAddScript.UpdateBottom();	
				}
				break;
			case ResponseCode.OUT_OF_DATE:
				break;
			}
		}
	}
}
