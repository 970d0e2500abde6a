/// <summary>
/// Applies the prison choice the message reports for a player. Throwing dice just finishes, paying
/// the ransom animates and deducts the cost, and a bail card is used up. An unknown choice is
/// asserted and still finishes.
/// </summary>
public class FightInPrisonHandler : AbsFightMessageHandler
{
    public FightInPrisonHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CInPrison)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance()
            .GetCurSelectedHeroBeh(msg.PlayerIndex);

        switch (msg.Choice) {
            case protocol.ChoiceInPrison.ThrowDice:
                HandleDone();
                break;
            case protocol.ChoiceInPrison.PayRansom:
                // The scroll goes from Cash to Cash + CostCash, and the cash flies from the
                // player's UI to no player before PayCash is called.
                heroBeh.playerInfoPanelBeh.ShowPayCashSroll(heroBeh.Cash, 
                    heroBeh.Cash + msg.CostCash);
                FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.CostCash,
                                               heroBeh.playerUIPos, protocol.PlayerEnum.None));
                heroBeh.PayCash(msg.CostCash);
                HandleDone();
                break;
            case protocol.ChoiceInPrison.BailCard:
                heroBeh.UseCard();
                HandleDone();
                break;
            default:
                LogModule.LogAssert(false, "Error choince in prison: "
                    + msg.Choice);
                HandleDone();
                break;
        }
    }
}
