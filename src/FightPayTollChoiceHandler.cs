/*
 * Lets a player who cannot cover a toll choose to take a loan, go broke, or sell tiles. For the
 * local player it computes the shortfall, shows the pay panel with its loan and sale options, and
 * makes owned tiles clickable. The message stays open until Loan, Broke or OK sends a request.
 * Tile clicks and auto-selection keep debt and the selected set in step, and HandleDone resets
 * both.
 */
using System;
using System.Collections.Generic;

public class FightPayTollChoiceHandler : AbsFightMessageHandler
{
    /// <summary>
    /// Holds cash after the toll, which is negative while short. Each selected tile adds its sale
    /// value, so 0 or more means the sale covers the toll.
    /// </summary>
    private int debt;
    private Thrift.Collections.THashSet<int> curSelectedTileIndexSet = new Thrift.Collections.THashSet<int>();
    
	public FightPayTollChoiceHandler()
	{

	}

	public override void HandleFightMessage(ReceiverMessage revMessage)
	{
		var msg = (protocol.S2CPayTollChoice)revMessage.Base;

		HeroBeh heroBeh = FightModule.Instance()
			.GetCurSelectedHeroBeh(msg.PlayerIndex);

		heroBeh.Operate(new HeroOperateData(null, 20f));

		if(msg.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
			HandleDone();
		} else {
			// For example, Cash 100 and CostCash -300 give a debt of -200.
			debt = msg.CostCash + heroBeh.Cash;

			curOperatePanelBeh = GetUIFightSceneBeh().payChoicePanelBeh;

			int assets = 0;

            var keyList = new List<int>(heroBeh.holdTileBehDict.Keys);

            for (int i = 0; i < keyList.Count; i++ ) {
                int key = keyList[i];
				AbsBuildTileBeh buildTileBeh = heroBeh.holdTileBehDict[key];
				assets += buildTileBeh.GetFixedAssets();
			}

			// Selling is offered only if all held tiles' assets, times SaleLandFactor, cover the
			// size of the debt.
			bool isSaleTileChoiceEnough = assets * config.Config.Instance()
                .GetConfigDoubleValue("SaleLandFactor") >= Math.Abs(debt);

            // 判断能否借高利贷，必须要在计算过TourCount和HoldTiles之后一起决定
            bool couldLoan = FightModule.Instance().CouldGoldLoan(debt)
                || FightModule.Instance().CouldDiamondLoan(debt);

			((FightPayChoicePanelBeh)curOperatePanelBeh).Show(heroBeh.Cash, debt, isSaleTileChoiceEnough, couldLoan,
				OnPayChoiceDelegate, OnOKDelegate);

            // The loan panel shows the gold loan when it is possible and otherwise falls back to
            // the diamond loan.
            if (FightModule.Instance().CouldGoldLoan(debt)) {
                GetUIFightSceneBeh().payChoicePanelBeh.loanPanel.Show(true, false, debt, heroBeh.LoanDiscount);
            } else if(FightModule.Instance().CouldDiamondLoan(debt)) {
                GetUIFightSceneBeh().payChoicePanelBeh.loanPanel.Show(false, true, debt, heroBeh.LoanDiscount);
            }
			
			FightModule.Instance().UpMyTilesForSell(OnTileClickDelegate);
			GetTileLayerBeh().ShowUpTileAsset();
		}
	}

    private void OnPayChoiceDelegate(FightPayChoicePanelBeh.PayChoiceEnum choice, 
        Thrift.Collections.THashSet<int> soldTileIndexList)
	{
		switch(choice) {
            case FightPayChoicePanelBeh.PayChoiceEnum.Loan:
				FightModule.Instance().PayTollByLoan(debt);
				HandleDone();
				break;
			case FightPayChoicePanelBeh.PayChoiceEnum.Broke:
				FightModule.Instance().RequestBroke();
				HandleDone();
				break;
            case FightPayChoicePanelBeh.PayChoiceEnum.AutoSelectTile:
                // The current selection is undone first, subtracting the same truncated sale value
                // that was added, so debt returns to its unselected value.
                foreach (int tileIndex in curSelectedTileIndexSet) {
                    AbsBuildTileBeh tileBeh = GetTileLayerBeh().GetBuildTileBeh(tileIndex);
                    tileBeh.UnSelected();
                    tileBeh.tileAsset.UnSelect();
                    debt -= (int)(tileBeh.GetFixedAssets() 
                        * config.Config.Instance().GetConfigDoubleValue("SaleLandFactor"));
                }
                curSelectedTileIndexSet.Clear();

                HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();
                var tileBehList = new List<AbsBuildTileBeh>(heroBeh.holdTileBehDict.Values);
                tileBehList.Sort();

                // Tiles are then picked in their sort order until debt reaches 0. With debt -200,
                // a factor of 0.5 and assets of 300 then 200, debt goes to -50, then to 50, and
                // stops. If every tile is picked and debt is still negative, all of them stay
                // selected.
                foreach(AbsBuildTileBeh tileBeh in tileBehList) {
                    debt += (int)(tileBeh.GetFixedAssets() 
                        * config.Config.Instance().GetConfigDoubleValue("SaleLandFactor"));
                    tileBeh.Selected();
                    tileBeh.tileAsset.Select();
                    curSelectedTileIndexSet.Add(tileBeh.tileIndex);

                    if (debt >= 0) {
                        break;
                    }
                }

                ((FightPayChoicePanelBeh)curOperatePanelBeh).Debt = debt;
                break;
			default:
				break;
		}
	}

	private void OnTileClickDelegate(int tileIndex)
	{
		AbsBuildTileBeh tileBeh = (AbsBuildTileBeh)GetTileLayerBeh().GetTileBeh(tileIndex);
		int assets = (int)(tileBeh.GetFixedAssets() * config.Config.Instance().GetConfigDoubleValue("SaleLandFactor"));

		// Clicking toggles the tile. Adding and removing use the same truncated value, so two
		// clicks leave debt unchanged.
		if(curSelectedTileIndexSet.Contains(tileIndex)) {
			debt -= assets;
			curSelectedTileIndexSet.Remove(tileIndex);
			tileBeh.UnSelected();
			tileBeh.tileAsset.UnSelect();
		} else {
			debt += assets;
			curSelectedTileIndexSet.Add(tileIndex);
			tileBeh.Selected();
			tileBeh.tileAsset.Select();
		}
        
		((FightPayChoicePanelBeh)curOperatePanelBeh).Debt = debt;
	}

	private void OnOKDelegate()
	{
		FightModule.Instance().PayTollBySaleTile(curSelectedTileIndexSet);
        HandleDone();
	}

    /// <summary>
    /// Clears the per-message debt and selection so the next toll choice starts fresh, and ungrays
    /// the room info panel.
    /// </summary>
    public override void HandleDone()
    {
        base.HandleDone();
        debt = 0;
        curSelectedTileIndexSet.Clear();
        UIFightSceneBeh.Instance().roomInfoPanel.SetGray(false);
    }
}
