/*
 * Applies the settlement message of an AI fight. It adds the won coins to the player's gold, plays
 * the win or lose music, hides the monopoly tips panel, plays an effect picked by the win factor,
 * and shows the settle panel. When the player closes that panel, OnSettleDelegate finishes the
 * handler, runs the room entry check to pick the next window, and loads the exit loading scene.
 */
using UnityEngine;
using config;
using protocol;

public class FightRobotSettleHandler : AbsFightMessageHandler
{
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CFightRobotSettle msg = (S2CFightRobotSettle)revMessage.Base;
		DataModule.Instance().MySelfDAO.Gold += msg.WinCoin;
		FightModule.Instance().PlaySound(msg.Win? FightModule.Instance().FightMapSoundConf.GameWinMusic : FightModule.Instance().FightMapSoundConf.GameLoseMusic);
		
		GetUIFightSceneBeh().monopolyTipsPanel.gameObject.SetActive(false);
		// WinFactor values 2, 3 and 5 pick the color, line and scenic effect pairs, and msg.Win
		// picks the win or lose effect of that pair; any other factor plays no effect.
		switch(msg.WinFactor)
		{
		case 2:
			FightModule.Instance().PlayGFX(msg.Win? FightModule.Instance().FightMapEffectConf.MonoColorWin : FightModule.Instance().FightMapEffectConf.MonoColorLose, GetTileLayerBeh().transform);
			break;
		case 3:
			FightModule.Instance().PlayGFX(msg.Win? FightModule.Instance().FightMapEffectConf.MonoLineWin : FightModule.Instance().FightMapEffectConf.MonoLineLose, GetTileLayerBeh().transform);
			break;
		case 5:
			FightModule.Instance().PlayGFX(msg.Win? FightModule.Instance().FightMapEffectConf.MonoScenicWin : FightModule.Instance().FightMapEffectConf.MonoScenicLose, GetTileLayerBeh().transform);			
			break;	
		default:
			break;
		}
		// OnSettleDelegate is passed only through this call, so when there is no fight scene UI
		// instance nothing here reaches HandleDone.
		if(UIFightSceneBeh.Instance() != null)
		{
			UIFightSceneBeh.Instance().settlePanelBeh.ShowRo(msg.Win, msg.WinFactor, msg.WinCoin, OnSettleDelegate);
		}
	}
	
	private void OnSettleDelegate()
	{
		// The handler is finished before the window stack changes and the scene load starts.
		this.HandleDone();
		
		BaseFightCondition condition = new BaseFightCondition();
		EnterRoomLack lack = condition.GetLackResult();
		// The assert expects only None or LackClover as the result of the check.
		LogModule.LogAssert( lack == EnterRoomLack.None || lack == EnterRoomLack.LackClover, "AI settle continue lack error:" + lack);

		// None keeps the player in the AI window. Any other result quits the room and pops the
		// window stack back to FightLevel.
		if(lack == EnterRoomLack.None)
		{
			WindowManagerBeh.curWindow = Window.AI;
		}
		else
		{
			FightModule.Instance().QuitRoom();	
			WindowManagerBeh.Pop2Stack(Window.FightLevel);
		}
		
		// Both branches end with the same exit scene load.
		GameBeh.Instance().LoadLevel("ExitFightLoadingScene");
	}
}
