/*
 * Applies the first-charge reward from the server. The diamond and gold totals are overwritten
 * rather than added to, and the hero and item are added. The item id is marked new in ItemModule
 * and the claim flag is cleared. The main window is told only when it is the current window.
 */
using UnityEngine;
using protocol;
using zillionaire.module.item;

using zillionaire.module.main;
public class S2CFirstChargeRewardHandler : IMessageHandler
	{
		public S2CFirstChargeRewardHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage msg = (ReceiverMessage)Message;
			S2CFirstChargeReward response = (S2CFirstChargeReward)msg.Base;
			DataModule.Instance().MySelfDAO.Diamond = response.Diamond;
			DataModule.Instance().MySelfDAO.Gold = response.Gold;
			DataModule.Instance().MyHeroDAO.AddHero(response.Hero);
			DataModule.Instance().MyItemDAO.AddItem (response.Item);
			ItemModule.Instance().NewGetItemList.Add (response.Item.Id);
			DataModule.Instance().MySelfDAO.CanGetFirstChargeReward = false;
			zillionaire.module.main.UIMainScript script = WindowManagerBeh.Instance().GetCurrentUIWindow<zillionaire.module.main.UIMainScript>();
			if (script != null) {
				script.FirstChargeRewardRsp();
			}
		}
	}
