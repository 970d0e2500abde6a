/*
 * Copies the player's fight statistics from a server reply. The fight record list goes to both the
 * rank DAO and the self DAO. The cup, fight-count and win figures, overall and weekly, go to
 * MySelfDAO. No window is notified.
 */
using UnityEngine;
using protocol;

namespace zillionaire.module.main
{
	public class S2CFightRecordHandler : IMessageHandler
	{
		public S2CFightRecordHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CFightRecord response = (S2CFightRecord)msg.Base;
			DataModule.Instance().MyRankDAO.FightRecords = response.FightRecords;
			DataModule.Instance().MySelfDAO.FightRecords = response.FightRecords;
			DataModule.Instance().MySelfDAO.MaxSingleCup = response.MaxSingleCup;
			DataModule.Instance().MySelfDAO.MaxTotalCup = response.MaxTotalCup;
			DataModule.Instance().MySelfDAO.TotalFightNum = response.TotalFightNum;
			DataModule.Instance().MySelfDAO.TotalFightWin = response.TotalFightWin;
			DataModule.Instance().MySelfDAO.WeekCup = response.WeekCup;
			DataModule.Instance().MySelfDAO.WeekSingleCup = response.WeekSingleCup;
			DataModule.Instance().MySelfDAO.WeekSingleFightNum = response.WeekSingleFightNum;
			DataModule.Instance().MySelfDAO.WeekSingleFightWin = response.WeekSingleFightWin;
			DataModule.Instance().MySelfDAO.WeekTeamFightNum = response.WeekTeamFightNum;
			DataModule.Instance().MySelfDAO.WeekTeamFightWin = response.WeekTeamFightWin;
		}
	}
}
