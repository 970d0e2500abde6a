/*
 * Applies a settlement sync to the local player's data. Diamond, gold, cups and experience are
 * increased by the sent increments. Level is replaced with the sent value, not added to. The
 * common window's bottom bar refreshes only when that window exists.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;

public class FightSyncSettleHandler : IMessageHandler {
	public void HandleMessage( AbsMessage message )
	{
		ReceiverMessage receiverMessage = (ReceiverMessage)message;
		S2CSyncFightSettle syncSettle = (S2CSyncFightSettle)receiverMessage.Base;
		
		DataModule.Instance().MySelfDAO.Diamond += syncSettle.DiamondIncr;
		DataModule.Instance().MySelfDAO.Gold += syncSettle.GoldIncr;
		DataModule.Instance().MySelfDAO.TotalCup += syncSettle.CupIncr;
		DataModule.Instance().MySelfDAO.Level = syncSettle.Level;
		DataModule.Instance().MySelfDAO.Exp += syncSettle.ExpIncr;
		
		if(WindowCommonUI.Instance() != null)
		{
			WindowCommonUI.Instance().bottomAdd.UpdateBottom();
		}
	}
}
