/*
 * Plays out a tile takeover: a monopoly check if the buyer did not hold the tile, the takeover
 * panel, cash scrolls and flying cash between buyer and former owner, the takeover sound, and
 * finally the hero's BuyTile update. HandleDone is not called here but handed to the takeover
 * panel as its callback.
 */
using UnityEngine;
using Thrift.Collections;
using protocol;
using config;

/// <summary>
/// fight buy tile handler.
/// </summary>
public class FightBuyTileHandler : AbsFightMessageHandler {


    public FightBuyTileHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {
        S2CBuyTile s2CBuyTile = (S2CBuyTile)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CBuyTile.PlayerIndex);

        if (!heroBeh.HoldTile(s2CBuyTile.TileIndex)) {
            FightModule.Instance().CheckMonopoly(heroBeh.TeamIndex, s2CBuyTile.TileIndex);
        }

        // show take over panel

        FightTakeOverPanelBeh takeOverPanelBeh = GetUIFightSceneBeh().takeOverTilePanelBeh;
        takeOverPanelBeh.Show(s2CBuyTile.PlayerIndex, s2CBuyTile.TargetIndex, s2CBuyTile.TileIndex, HandleDone);

        HeroBeh targetHeroBeh = FightModule.Instance().GetHeroBeh(s2CBuyTile.TargetIndex);

        // show scroll
        heroBeh.playerInfoPanelBeh.ShowPayCashSroll(heroBeh.Cash, heroBeh.Cash + s2CBuyTile.CostCash);
        targetHeroBeh.playerInfoPanelBeh.ShowGainCashScroll(targetHeroBeh.Cash, targetHeroBeh.Cash - s2CBuyTile.CostCash);



        FlyCashPoolBeh.Instance().Fly(new FlyCashData(s2CBuyTile.CostCash, heroBeh.playerUIPos, FightModule.Instance().GetHeroBeh(s2CBuyTile.TargetIndex).playerUIPos));
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.TakeOver);

        heroBeh.BuyTile(s2CBuyTile.CostCash, s2CBuyTile.PlayerCurAsset, s2CBuyTile.TileIndex, s2CBuyTile.TargetIndex, s2CBuyTile.TargetCurAsset);

    }




}
