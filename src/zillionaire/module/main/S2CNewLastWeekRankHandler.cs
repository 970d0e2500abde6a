/*
 * Applies last week's ranking result. CD_REMAINNING only reloads the refresh countdown. OK also
 * stores the index flag, last-week rank and population, and clears the received-reward flag.
 * Whatever the result, the current main window, if there is one, is then asked to update through
 * AllRankReward.
 */
using UnityEngine;
using zillionaire.module.main;
using protocol;

using Phoenix.Core;
namespace zillionaire.module.main
{
    public class S2CNewLastWeekRankHandler : IMessageHandler
    {

        public S2CNewLastWeekRankHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CNewLastWeekRank rsp = (S2CNewLastWeekRank)receiverMessage.Base;

            switch (rsp.ResultCode)
            {
                case ResponseCode.CD_REMAINNING:
                    DataModule.Instance().MyRankDAO.LoadRecordRefresh(rsp.LeftTime);
                    break;
                case ResponseCode.OK:
                    DataModule.Instance().MySelfDAO.IsIndex = rsp.IsIndex;
                    DataModule.Instance().MySelfDAO.LastWeekRank = rsp.LastWeekRank;
                    DataModule.Instance().MyRankDAO.LoadRecordRefresh(rsp.LeftTime);
                    DataModule.Instance().MySelfDAO.Population = rsp.Population;
                    // Cleared here; the rank reward handler sets it back to true once the reward
                    // reply arrives.
                    DataModule.Instance().MySelfDAO.HasReceivedReward = false;
                    break;
                default:
                    break;
            }

            if (WindowManagerBeh.Instance() != null)
            {
                UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
                if (UIScript != null)
                {
                    UIScript.AllRankReward();
                }
            }

        }
    	
    	
    }
}
