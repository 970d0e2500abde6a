/*
 * Stores the player's current rank and population from a server reply. When the main window is
 * current, it refreshes its rank-reward display with the same two values.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;

namespace zillionaire.module.main
{
	public class S2CGetCurrentRankHandler : IMessageHandler
	{
		public S2CGetCurrentRankHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CGetCurrentRank response = (S2CGetCurrentRank)msg.Base;
			UIMainScript script = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();		
			DataModule.Instance().MySelfDAO.CurrentRank = response.Rank;
			DataModule.Instance().MySelfDAO.Population = response.Population;
			if (script != null) {
				script.RefreshRankReward(response.Rank, response.Population);
			}
		}
	}
}
