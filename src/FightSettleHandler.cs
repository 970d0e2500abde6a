/*
 * Applies the end-of-fight settlement. It marks the fight as over and applies the local player's
 * entry from the results: gold, cups and experience. It records the experience and level before
 * and after in RoomModule, then plays the win or lose sound and effect. It shows the settle panel
 * for all players, clears the current chance card and turns off the main audio flag. When the
 * panel closes, OnSettleDelegate picks the window to return to and loads the exit loading scene.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;

public class FightSettleHandler : AbsFightMessageHandler
{
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CFightSettle msg = (S2CFightSettle)revMessage.Base;
		curOperatePanelBeh = GetUIFightSceneBeh().settlePanelBeh;
		FightModule.Instance().IsFighting = false;
		
		// Only the entry whose PlayerIndex matches the local player changes data or plays sound
		// and effects. Other entries are skipped.
		for(int i = 0; i < msg.PlayersInfo.Count; i++)
		{
			SettleDTO dto = msg.PlayersInfo[i];
			if(dto.PlayerIndex != FightModule.Instance().MyPlayerIndex)
			{
				continue;
			}
		
			DataModule.Instance().MySelfDAO.Gold += dto.WinGold;
			DataModule.Instance().MySelfDAO.TotalCup += dto.WinCup;

			// The level is worked out from experience before and after WinExp is added. If the new
			// total crosses a level threshold, the two levels differ and upgrade becomes true.
			int srcLevel = config.Config.GetLevel (DataModule.Instance().MySelfDAO.Exp);
			RoomModule.Instance().lastExp = DataModule.Instance().MySelfDAO.Exp;
			DataModule.Instance().MySelfDAO.Exp += dto.WinExp;
			int dstLevel = config.Config.GetLevel (DataModule.Instance().MySelfDAO.Exp);
			DataModule.Instance().MySelfDAO.Level = dstLevel;
			RoomModule.Instance().lastLevel = srcLevel;
			RoomModule.Instance().upgrade = dstLevel != srcLevel;
			// isAddExp is false only when WinExp added nothing.
			RoomModule.Instance().isAddExp =  RoomModule.Instance().lastExp != DataModule.Instance().MySelfDAO.Exp;

			FightModule.Instance().PlaySound(dto.Win? FightModule.Instance().FightMapSoundConf.GameWinMusic : FightModule.Instance().FightMapSoundConf.GameLoseMusic);

			GetUIFightSceneBeh().monopolyTipsPanel.gameObject.SetActive(false);
			// WinFactor values 2, 3 and 5 pick the color, line and scenic effects. Other values
			// play none.
			switch(msg.WinFactor)
			{
			case 2:
				FightModule.Instance().PlayGFX(dto.Win? FightModule.Instance().FightMapEffectConf.MonoColorWin : FightModule.Instance().FightMapEffectConf.MonoColorLose, GetTileLayerBeh().transform);
				break;
			case 3:
				FightModule.Instance().PlayGFX(dto.Win? FightModule.Instance().FightMapEffectConf.MonoLineWin : FightModule.Instance().FightMapEffectConf.MonoLineLose, GetTileLayerBeh().transform);
				break;
			case 5:
				FightModule.Instance().PlayGFX(dto.Win? FightModule.Instance().FightMapEffectConf.MonoScenicWin : FightModule.Instance().FightMapEffectConf.MonoScenicLose, GetTileLayerBeh().transform);			
				break;	
			default:
				break;
			}
		}
		
		(curOperatePanelBeh as FightSettlePanelBeh).Show(msg.PlayersInfo, msg.WinFactor, OnSettleDelegate);
		RoomModule.Instance().fightLevelData.ClearCurChanceCard();
		zillionaire.module.main.MainModule.Instance().PlayMainAudio = false;
	}
	
	private void OnSettleDelegate()
	{
		// While room data remains, the window is popped only if the entry check reports a lack.
		// Once the data has been cleared, it always pops to FightLevel.
		if (! RoomModule.Instance ().DataHasClear ()) 
		{
			EnterRoomLack condition = RoomModule.Instance().fightLevelData.GetFightCondition ().GetLackResult ();
			if(condition != EnterRoomLack.None)
			{
				WindowManagerBeh.Pop2Stack (Window.FightLevel);
			}
		}
		else
		{
			WindowManagerBeh.Pop2Stack (Window.FightLevel);
		}
		
		GameBeh.Instance().LoadLevel("ExitFightLoadingScene");		
		
		// Here the handler finishes after the scene load call is made.
		this.HandleDone();
	}

	private void PopToRoomLastScene()
	{
		WindowManagerBeh.Pop2Stack (Window.FightLevel);
	}
	
}
