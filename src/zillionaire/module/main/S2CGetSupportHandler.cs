/*
 * Handles the reply to collecting a friend's support. On OK it sets gold from the server, uses up
 * one remaining receive, records the friend as received and updates the main window. Every other
 * result shows the window's server failure state. The friend id comes from
 * MainModule.FriendRewardId, not from the reply.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;
namespace zillionaire.module.main
{
    public class S2CGetSupportHandler : IMessageHandler
    {

        public S2CGetSupportHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CGetSupport rsp = (S2CGetSupport)receiverMessage.Base;

            UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();

            switch (rsp.Result)
            {
                case ResponseCode.OK:
                    DataModule.Instance().MySelfDAO.Gold = rsp.Gold;
                    // Only gold comes from the reply; the remaining-times count is lowered here by
                    // one.
                    DataModule.Instance().MySelfDAO.LeftReceiveSupportTimes--;
                    DataModule.Instance().MyRankDAO.ReceivedSupportUsers.Add(MainModule.Instance().FriendRewardId);
                    if (UIScript != null)
                    {
                        UIScript.GetSupportRsp(MainModule.Instance().FriendRewardId);
                        UIScript.bottomAddScript.UpdateBottom();
                    }
                    break;
                // MAINTAIN and every other non-OK code take the same path.
                case ResponseCode.MAINTAIN:
                    if (UIScript != null)
                    {
                        UIScript.ServerFailed();
                    }
                    break;
                default:
                    if (UIScript != null)
                    {
                        UIScript.ServerFailed();
                    }
                    break;
            }
        }



      
    	
    }
}
