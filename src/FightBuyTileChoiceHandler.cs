/*
 * Asks the player whose hero landed on a tile whether to buy it; other clients only show the
 * hero's operate state and finish, while the local player sees the purchase panel and answers
 * through OnBuyTileChoiceDelegate.
 */
using UnityEngine;
using protocol;
using config;
using Thrift.Collections;

public class FightBuyTileChoiceHandler : AbsFightMessageHandler {


    public FightBuyTileChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CBuyTileChoice s2CBuyTileChoice = (S2CBuyTileChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CBuyTileChoice.PlayerIndex);

        heroBeh.Operate(new HeroOperateData(Config.GetTranslateDescription("TSG10001"), 15f));

        // not is current player not show
        if (s2CBuyTileChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            HandleDone();

            return;
        }

        this.curOperatePanelBeh = GetUIFightSceneBeh().buyTileChoicePanelBeh;

        // The panel gets the price after discount and Cash plus CostCash; with CostCash 500 and
        // DiscountCash 100 it shows 400 and the hero's cash raised by 500.
        int totalCash = FightModule.Instance().GetHeroBeh(s2CBuyTileChoice.PlayerIndex).Cash + s2CBuyTileChoice.CostCash;
        ((FightBuyTileChoicePanelBeh)this.curOperatePanelBeh).Show(s2CBuyTileChoice.CostCash - s2CBuyTileChoice.DiscountCash, s2CBuyTileChoice.DiscountCash, totalCash, s2CBuyTileChoice.TileIndex, OnBuyTileChoiceDelegate);
    }



    void OnBuyTileChoiceDelegate(bool buy = false) {
        FightModule.Instance().BuyTile(buy);
        HandleDone();
    }
}
