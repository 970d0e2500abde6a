/*
 * Applies a check-in reward. The diamond and gold totals are overwritten and RegistrationCounter
 * is cleared. Only the first hero in the reply is added, and only when there is one. The main
 * window receives the id stored by MainModule.GetCheckInRewardReq, because the request itself
 * carries no id.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;

namespace zillionaire.module.main
{
	public class S2CGetCheckInRewardHandler : IMessageHandler
	{
		public S2CGetCheckInRewardHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CGetCheckInReward response = (S2CGetCheckInReward)msg.Base;
			DataModule.Instance().MySelfDAO.Diamond = response.Diamond;
			DataModule.Instance().MySelfDAO.Gold = response.Gold;
            DataModule.Instance().MySelfDAO.RegistrationCounter = string.Empty;		    
			if (response.Heros.Count > 0) {
				DataModule.Instance().MyHeroDAO.AddHero(response.Heros[0]);
			}
			UIMainScript script = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
			if (script != null) {
				script.GetCheckInRewardRsp(MainModule.Instance().CheckInId);
				script.bottomAddScript.UpdateBottom();
			}
		}
	}
}
