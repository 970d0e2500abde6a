/*
 * Applies a room info sync. Time left, rounds left and room asset are each stored only when that
 * field is set in the message, and then the room info panel is refreshed. It works as a
 * pre-handler, and as a normal handler that pre-handles and then finishes.
 */
using UnityEngine;
using protocol;

public class FightSyncRoomInfoHandler : AbsPreFightMessageHandler
{

	public override void PrehandleFightMessage (ReceiverMessage revMsg)
	{
		S2CSyncRoomInfo msg = (S2CSyncRoomInfo)revMsg.Base;
		
		if(msg.__isset.leftSecond)
		{
			FightModule.Instance().LeftTime = msg.LeftSecond;
		}
		
		// Round effects run only when the round value changes, so a repeated sync of the same
		// round does nothing here.
		if(msg.__isset.leftRound && FightModule.Instance().LeftRound != msg.LeftRound)
		{
			// At 10 rounds left, the transition music plays once. A timer set at current time plus
			// clip length then switches to the last background music on loop. The clip length is
			// truncated, so 12.7 becomes 12.
			if(msg.LeftRound == 10)
			{
				FightModule fightModule = FightModule.Instance();							
				AudioSource transAudio = GameBeh.Instance().PlayFightBackgroundMusic(fightModule.FightMapConf.TransBackgroundMusic, false);
				
				long clipLength = (long)transAudio.clip.length;
				long brushTime = Utility.GetCurSystemTime() + clipLength;
				TimerModule.Instance().RegisterTimer(brushTime, PlayTransBackgroundDone);
			} 
			else if(msg.LeftRound == 3)
			{
				// At 3 rounds left only a sound effect plays.
				FightModule.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0021"));
			}

			// The new round is stored before debuffs are updated by round.
			FightModule.Instance().LeftRound = msg.LeftRound;
			TileLayerBeh.Instance().UpdateDeBuffByRound();
		}
		
		if(msg.__isset.roomAsset)
		{
			FightModule.Instance().RoomAsset = msg.RoomAsset;
		}
		
		UIFightSceneBeh uiFightSceneBeh = UIFightSceneBeh.Instance();
	    if( uiFightSceneBeh != null )
	    {
		    // Shows the stored values, so fields missing from this message keep their last known
		    // values.
		    UIFightSceneBeh.Instance().roomInfoPanel.Show(FightModule.Instance().LeftTime, FightModule.Instance().LeftRound, FightModule.Instance().RoomAsset);
	    }   	
	}
	
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		this.PrehandleFightMessage(revMessage);
		
		this.HandleDone();
	}
	
	private void PlayTransBackgroundDone()
	{
		GameBeh.Instance().PlayFightBackgroundMusic(FightModule.Instance().FightMapConf.LastBackgroundMusic, true);
	}
}
