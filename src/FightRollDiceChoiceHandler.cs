/*
 * Starts a dice-roll turn for the player named in the message. Other players' turns finish at
 * once. For the local player it shows the roll panel with the hero's remaining odd/even uses.
 * Picking odd or even highlights every tile the hero could reach with that parity, and rolling
 * clears the highlights, sends the roll through FightModule and finishes. curTipsTileIndexList
 * carries the highlighted indices between these callbacks and CloseTipsTile.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class FightRollDiceChoiceHandler : AbsFightMessageHandler
{
	/// <summary>
	/// Indices of tiles that show odd/even tips. It is null until the first odd/even choice.
	/// </summary>
	private List<int> curTipsTileIndexList;
	
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CRollDiceChoice msg = (S2CRollDiceChoice)revMessage.Base;
		
		HeroBeh curSelectedHero = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);
		
		// The operate state is shown for every player. Only the local player then waits for a
		// panel callback.
		curSelectedHero.Operate(new HeroOperateData(15));
		if(msg.PlayerIndex != FightModule.Instance().MyPlayerIndex)
		{
			this.HandleDone();
		}
		else
		{
			curOperatePanelBeh = GetUIFightSceneBeh().rollDicePanelBeh;
			(curOperatePanelBeh as FightRollDicePanelBeh).Show(curSelectedHero.OddEvenTimes, OnRollDiceDelegate, OnOddEvenDelegate);
		}
	}
	
	private void OnOddEvenDelegate(DiceControlChoice choice)
	{		
		// Closes the tips of the previous choice before the list is replaced.
		if(this.curTipsTileIndexList != null)
		{
			for(int i = 0; i < this.curTipsTileIndexList.Count; i++)
			{
				AbsTileBeh tileBeh = GetTileLayerBeh().GetTileBeh(this.curTipsTileIndexList[i]);
				tileBeh.CloseOddEvenTips();
			}
		}
				
		int hostTileIndex = FightModule.Instance().GetMySelfHeroBeh().CurTileIndex;
		this.curTipsTileIndexList = new List<int>();
		
		int startIndex = 0;
		// Even starts at offset 2 and Odd at offset 3. None keeps 0, which means no tips are
		// shown.
		switch(choice)
		{
			case DiceControlChoice.None:
				startIndex = 0;
				break;
			case DiceControlChoice.Even:
				startIndex = 2;
				break;
			case DiceControlChoice.Odd:
				startIndex = 3;
				break;
			default:
				break;
		}
		
		this.CloseTipsTile();
		
		if(startIndex != 0)
		{
			// Steps by 2 up to offset 12. Even gives offsets 2, 4 … 12 and Odd gives 3, 5 … 11.
			for(int i = startIndex; i <= 12; i+=2)
			{
				// Wraps around the 32-tile loop. Example: a hero on tile 28 with Odd gets tiles
				// 31, 1, 3, 5 and 7.
				int hostTileCounter = (hostTileIndex + i) % 32;
				this.curTipsTileIndexList.Add(hostTileCounter);
			}	

			for(int i = 0; i < this.curTipsTileIndexList.Count; i++)
			{
				AbsTileBeh tileBeh = GetTileLayerBeh().GetTileBeh(this.curTipsTileIndexList[i]);
				tileBeh.ShowOddEvenTips();
			}
		}	
	}
	
	private void OnRollDiceDelegate(bool isManual, int forceValue, DiceControlChoice choice)
	{		
		// The highlights are removed before the roll is sent and the handler finishes.
		this.CloseTipsTile();
		FightModule.Instance().ChangeRollDiceWay(isManual);
		FightModule.Instance().RollDice(forceValue, choice);
		this.HandleDone();
	}
	
	private void CloseTipsTile()
	{
		if(this.curTipsTileIndexList == null)
		{
			return ;
		}
		
		foreach(int index in this.curTipsTileIndexList)
		{
			AbsTileBeh tileBeh = GetTileLayerBeh().GetTileBeh(index);
			tileBeh.CloseOddEvenTips();
		}	
	}

    /// <summary>
    /// Clears IsHandling and the tips every time. The base HandleDone is called here only when
    /// auto-play is on.
    /// </summary>
    public override void HandleDone()
    {
		FightModule.Instance().IsHandling = false;
        this.CloseTipsTile();
		
		if(FightModule.Instance().IsAutoPlay())
		{
	        base.HandleDone();		
		}
        
    }
	
}
