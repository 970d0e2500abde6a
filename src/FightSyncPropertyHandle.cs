/*
 * Overwrites the local player's gold and diamond with the absolute values from a sync message. It
 * implements IMessageHandler directly and has no done step.
 */
using UnityEngine;
using protocol;

public class FightSyncPropertyHandle : IMessageHandler {
	public void HandleMessage( AbsMessage message )
	{		
		ReceiverMessage receiverMessage = (ReceiverMessage)message;
		SyncProperty syncProperty = (SyncProperty)receiverMessage.Base;
		DataModule.Instance().MySelfDAO.Gold = syncProperty.CurGold;
		DataModule.Instance().MySelfDAO.Diamond = syncProperty.CurDiamond;
	}
}
