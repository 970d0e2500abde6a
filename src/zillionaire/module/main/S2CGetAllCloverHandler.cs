/*
 * Applies a claim-all-clovers reply. It sets the clover total and lowers the remaining receive
 * count by the number of mails received. For each received mail, it sends a clover back to the
 * sender unless one was already sent, then deletes the mail and refreshes the main window.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;

namespace zillionaire.module.main
{
	public class S2CGetAllCloverHandler : IMessageHandler
	{
		public S2CGetAllCloverHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{			
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CGetAllClover response = (S2CGetAllClover)msg.Base;
			DataModule.Instance().MySelfDAO.Clover = response.Clover;
			// For example, 5 receives left and 3 mails received leaves 2.
			DataModule.Instance().MySelfDAO.LeftReceiveCloverTimes -= response.Received.Count;
			UIMainScript script = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
			foreach (string cloverId in response.Received) {
				string friendId = DataModule.Instance().MyMailDAO.GetUserFromCloverMail(cloverId).UserId;
				if (!DataModule.Instance().MyRankDAO.SendCloverUsers.Contains(friendId)) {
					// Each call overwrites MainModule.GiveEnergyFriendId, so after the loop it
					// holds the last sender.
					MainModule.Instance().SendCloverReq(friendId);
					if (script != null) {
						script.GiveEnergyRsp(friendId);
					}
				}
				DataModule.Instance().MyMailDAO.DeleteCloverMail(cloverId);	
			}
			if (script != null) {
				script.GetAllCloverRsp();
				script.bottomAddScript.UpdateBottom();
			}
			
		}
	}
}
