/*
 * Handles a tax demand on a player. Other players' turns finish at once. If the local player's
 * cash covers the tax, a simple tax panel confirms payment. If not, a pay choice panel offers a
 * loan, the sale of tiles or going broke, and the player's tiles are raised for sale selection.
 * tax, leftDebt and curSelectedTileIndexSet are shared by the callbacks, and HandleDone resets
 * them.
 */
using UnityEngine;
using Thrift.Collections;
using protocol;
using config;
using System.Collections.Generic;

public class FightTaxChoiceHandler : AbsFightMessageHandler
{
	/// <summary>
	/// The tax as sent. Loans are requested with this full amount.
	/// </summary>
	private int tax;
	
	/// <summary>
	/// Shortfall after cash, as a negative number. It rises by each selected tile's sale value, and
	/// 0 or more means the debt is covered.
	/// </summary>
	private int leftDebt;
		
	/// <summary>
	/// Tiles currently picked for sale. Clicks toggle entries and auto select replaces the whole
	/// set.
	/// </summary>
	private THashSet<int> curSelectedTileIndexSet = new THashSet<int>();
	
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CTaxChoice msg = (S2CTaxChoice) revMessage.Base;
		
		HeroBeh curSelectedHero = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);

		curSelectedHero.Operate(new HeroOperateData(config.Config.GetTranslateDescription("TJS10001"), 15f));
		if(msg.PlayerIndex != FightModule.Instance().MyPlayerIndex)
		{
			this.HandleDone();
		}
		else
		{
			tax = msg.Tax;
			
			curOperatePanelBeh = GetUIFightSceneBeh().taxPanelBeh;
			HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();

			// Abs compares only the size of the tax with cash.
			if(Mathf.Abs(tax) <= heroBeh.Cash)
			{
				(curOperatePanelBeh as FightTaxInfoPanelBeh).Show(curSelectedHero.Cash, msg.OrginTax, msg.Tax, this.OnTaxOKDelegate);
			}
			else
			{
				// Example: a tax of -500 with 300 cash gives leftDebt -200.
				leftDebt = tax + heroBeh.Cash;
				curOperatePanelBeh = GetUIFightSceneBeh().payChoicePanelBeh;
				
				// Sums the fixed assets of every tile the hero holds.
				int tileAssetTotal = 0;
				List<int> indexl = new List<int> (heroBeh.holdTileBehDict.Keys);
				for(int ii = 0; ii < indexl.Count; ++ii)
				{	
					int index = indexl[ii];
					AbsBuildTileBeh buildTileBeh = heroBeh.holdTileBehDict[index];
					tileAssetTotal += buildTileBeh.GetFixedAssets();
				}

				// True when either kind of loan is possible.
				bool loanType = FightModule.Instance().CouldGoldLoan(tax) || FightModule.Instance().CouldDiamondLoan(tax) ? true : false;

				// Example: assets 1000 and SaleLandFactor 0.5 give 500, which covers a leftDebt of
				// -200.
				bool haveFixedAsset = tileAssetTotal * config.Config.Instance().GetConfigDoubleValue("SaleLandFactor") >= Mathf.Abs(leftDebt) ? true : false;
				// When both loans are possible, only the gold loan option is shown.
				if(FightModule.Instance().CouldGoldLoan(tax))
				{
					GetUIFightSceneBeh().payChoicePanelBeh.loanPanel.Show(true, false, tax, curSelectedHero.LoanDiscount);
				}
				else if(FightModule.Instance().CouldDiamondLoan(tax))
				{
					GetUIFightSceneBeh().payChoicePanelBeh.loanPanel.Show(false, true, tax, curSelectedHero.LoanDiscount);
				}
				(curOperatePanelBeh as FightPayChoicePanelBeh).Show(heroBeh.Cash, leftDebt, haveFixedAsset, loanType, OnPayChoiceDelegate, OnOKDelegate);
				
				FightModule.Instance().UpMyTilesForSell(this.OnTileClickDelegate);
				GetTileLayerBeh().ShowUpTileAsset();
			}
		}
	}
	
	private void OnTaxOKDelegate()
	{
		FightModule.Instance().PayTax();
		
		this.HandleDone();
	}
	
	private void OnPayChoiceDelegate(FightPayChoicePanelBeh.PayChoiceEnum choice, THashSet<int> soldTileIndexList)
	{
		switch(choice)
		{
			// The loan covers the full tax, not just leftDebt.
			case FightPayChoicePanelBeh.PayChoiceEnum.Loan:
				FightModule.Instance().PayTaxByLoan(this.tax);	
				this.HandleDone();
				break;
			case FightPayChoicePanelBeh.PayChoiceEnum.Broke:
				FightModule.Instance().RequestBroke();
				this.HandleDone();
				break;
			case FightPayChoicePanelBeh.PayChoiceEnum.AutoSelectTile:
				// Auto select first undoes any manual pick, taking each tile's value back out of
				// leftDebt.
				foreach(int soldTileIndex in curSelectedTileIndexSet)
				{
					AbsBuildTileBeh soldTileBeh = GetTileLayerBeh().GetBuildTileBeh(soldTileIndex);
					soldTileBeh.UnSelected();				
					soldTileBeh.tileAsset.UnSelect();				
					// Truncates each tile's value the same way as the click path, so adding and
					// removing cancel exactly.
					this.leftDebt -= (int)(soldTileBeh.GetFixedAssets() * config.Config.Instance().GetConfigDoubleValue("SaleLandFactor"));
				}
				this.curSelectedTileIndexSet.Clear();
				
				HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();

				List<AbsBuildTileBeh> buildTileBehList = new List<AbsBuildTileBeh>(heroBeh.holdTileBehDict.Values);
				// Picks tiles in their sorted order until leftDebt reaches 0. If all tiles
				// together fall short, every tile ends up selected and leftDebt stays negative.
				buildTileBehList.Sort();
				for(int i = 0; i < buildTileBehList.Count; i++)
				{
					AbsBuildTileBeh soldBeh = buildTileBehList[i];
					this.leftDebt += (int)(soldBeh.GetFixedAssets() * config.Config.Instance().GetConfigDoubleValue("SaleLandFactor"));
					soldBeh.Selected();
					soldBeh.tileAsset.Select();
					this.curSelectedTileIndexSet.Add(soldBeh.tileIndex);
					if(leftDebt >= 0)
					{
						break;
					}
				}		
				
				(curOperatePanelBeh as FightPayChoicePanelBeh).Debt = leftDebt;
				break;
			default:
				break;
		}
	}
	
	private void OnTileClickDelegate(int tileIndex)
	{
		AbsBuildTileBeh curBuildTileBeh = (AbsBuildTileBeh) GetTileLayerBeh().GetTileBeh(tileIndex);
		
		// The same truncated sale value is used on select and unselect, so a double click restores
		// leftDebt.
		int addFixedAsset = (int)(curBuildTileBeh.GetFixedAssets() * config.Config.Instance().GetConfigDoubleValue("SaleLandFactor"));
	
		if(curSelectedTileIndexSet.Contains(tileIndex))
		{
			leftDebt -= addFixedAsset;
			curSelectedTileIndexSet.Remove(tileIndex);
			
			curBuildTileBeh.UnSelected();
			curBuildTileBeh.tileAsset.UnSelect();
		}
		else
		{
			leftDebt += addFixedAsset;
			curSelectedTileIndexSet.Add(tileIndex);

			curBuildTileBeh.Selected();
			curBuildTileBeh.tileAsset.Select();
		}
		
		(curOperatePanelBeh as FightPayChoicePanelBeh).Debt = leftDebt;
	}
	
	private void OnOKDelegate()
	{
		// Sends the tiles currently selected, then finishes.
		FightModule.Instance().PayTaxBySaleTile(curSelectedTileIndexSet);
		
		this.HandleDone();
	}
	
	public override void HandleDone ()
	{
		base.HandleDone ();
		
		this.tax = 0;
		this.leftDebt = 0;
		// The set is cleared in place and never replaced, so the shared field stays non-null.
		this.curSelectedTileIndexSet.Clear();
		
		UIFightSceneBeh.Instance().roomInfoPanel.SetGray(false);
	}
	
}
