/*
 * Applies a server clover update by overwriting the player's clover count and restarting the
 * clover countdown from the remaining time the server sends.
 */
using UnityEngine;
using protocol;

public class S2CCloverChangeNoticeHandler : IMessageHandler
{
	public S2CCloverChangeNoticeHandler ()
	{
	}

	public void HandleMessage (AbsMessage Message)
	{
		ReceiverMessage msg = (ReceiverMessage)Message;
		S2CCloverChangeNotice response = (S2CCloverChangeNotice)msg.Base;
		DataModule.Instance().MySelfDAO.Clover = response.Clover;
		DataModule.Instance().MySelfDAO.LoadCloverLeftSecond(response.AddCloverLeftTime);
	}
}
