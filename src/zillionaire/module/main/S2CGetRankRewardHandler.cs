/*
 * Handles the rank reward reply. It stores the reward mail and the player's index flag, rank and
 * population, calls DeleteOldMail when the box holds more than the configured maximum, and marks
 * the reward as received. Only after that does it branch on the result code to update the main
 * window. All of these data changes happen for every result code.
 */
using System;
using UnityEngine;
using zillionaire.module.main;
using Phoenix.Core;
using protocol;
namespace zillionaire.module.main
{
    public class S2CGetRankRewardHandler : IMessageHandler
    {

        public S2CGetRankRewardHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CGetRankReward rsp = (S2CGetRankReward)receiverMessage.Base;

            UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();

            DataModule.Instance().MyMailDAO.AddMail(rsp.Mail);
            DataModule.Instance().MySelfDAO.IsIndex = rsp.IsIndex;
            DataModule.Instance().MySelfDAO.CurrentRank = rsp.Rank;
            DataModule.Instance().MySelfDAO.Population = rsp.Population;
            string deleteMailId = string.Empty;
            // Example: with MaxMailSize 50, adding a mail to a box of 50 gives a count of 51, so
            // DeleteOldMail is called and its returned id is passed on to the window.
            if (DataModule.Instance().MyMailDAO.GetMailList().Count > config.Config.Instance().GetConfigIntValue("MaxMailSize"))
            {
                deleteMailId = DataModule.Instance().MyMailDAO.DeleteOldMail();
            }
            if (!deleteMailId.Equals(string.Empty) && UIScript != null)
            {
           
				UIScript.DeleteOldMail(deleteMailId);
            
            }


            // Set for every result code, including MAINTAIN and OUT_OF_DATE.
            DataModule.Instance().MySelfDAO.HasReceivedReward = true;
            switch (rsp.ResultCode)
            {

                case ResponseCode.MAINTAIN:
                    if (UIScript != null)
                    {
                        UIScript.ServerFailed();
                    }
                    break;
                case ResponseCode.OUT_OF_DATE:
                    LogModule.Log("OUT_OF_DATE");
                    break;
                case ResponseCode.OK:
                    if (UIScript != null)
                    {
                        UIScript.GetRankRewardRsp();
                        UIScript.AddMail(rsp.Mail);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
