/*
 * Shows a status notice for a player, looked up by status id in config. A head bubble appears
 * above any player's hero. A center panel appears only for the local player. The handler finishes
 * at once without waiting for the display.
 */
using UnityEngine;
using protocol;
using config;

public class FightStatusNoticeHandler : AbsFightMessageHandler
{

	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CStatusNotice msg = (S2CStatusNotice)revMessage.Base;
		
		HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(msg.PlayerIndex);
		
		config.FightStatusDescribe fightStatusDescribe = config.Config.Instance().GetFightStatusDescribe(msg.StatusId);
		// Display types other than HeadBubble and Center show nothing.
		switch(fightStatusDescribe.DisplayType)
		{
		case config.StatusDisplayType.HeadBubble:
			heroBeh.bubblePanel.ShowMessage(config.Config.GetTranslateDescription(fightStatusDescribe.TranslateId));
			break;
		case config.StatusDisplayType.Center:
			// Center notices aimed at other players are dropped and not shown.
			if (msg.PlayerIndex == FightModule.Instance ().MyPlayerIndex)
			{
				LogModule.Log("Status ID: " + msg.StatusId);
				GetUIFightSceneBeh().statusNoticePanelBeh.Show(config.Config.GetTranslateDescription(fightStatusDescribe.TranslateId));				
			}
			break;
		default:
			break;
		}
		

		this.HandleDone();
	}
}
