/*
 * Settles a charity share: each listed player pays CashDec toward the target player, with a cash
 * scroll, flying cash and a Charity call per payer, and the target then receives the negated
 * total.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceCharityShareHandler : AbsFightMessageHandler {


    public FightChanceCharityShareHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceCharityShare s2CChanceCharityShare = (S2CChanceCharityShare)revMessage.Base;

        int gainCash = 0;
        HeroBeh targetHeroBeh = FightModule.Instance().GetHeroBeh(s2CChanceCharityShare.TargetPlayerIndex);

        for (int i = 0; i < s2CChanceCharityShare.SharePlayerList.Count; i++) {
            CharitySharePlayerDTO sharePlayer = s2CChanceCharityShare.SharePlayerList[i];

            HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(sharePlayer.PlayerIndex);

            heroBeh.playerInfoPanelBeh.ShowPayCashSroll(heroBeh.Cash, heroBeh.Cash + sharePlayer.CashDec);

            gainCash += sharePlayer.CashDec;

            FlyCashPoolBeh.Instance().Fly(new FlyCashData(sharePlayer.CashDec, heroBeh.playerUIPos, targetHeroBeh.playerUIPos));

            heroBeh.Charity(sharePlayer.CashDec);

        }

        targetHeroBeh.playerInfoPanelBeh.ShowGainCashScroll(targetHeroBeh.Cash, targetHeroBeh.Cash - gainCash);
        // If two payers have CashDec -100 and -50, gainCash is -150, the target scrolls from Cash
        // to Cash+150 and gets GainCash(150); an empty list gives 0.
        targetHeroBeh.GainCash(-gainCash);

        HandleDone();
    }
}
