/// <summary>
/// Closes both black-hole portals, then flies the player's selected hero to the exit tile.
/// HandleDone is passed as the flight's callback, so the message ends only when the flight does.
/// </summary>
public class FightEnterBlackHoleHandler : AbsFightMessageHandler
{
    public FightEnterBlackHoleHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CEnterBlackHole)revMessage.Base;

        BlackHoleBeh blackHoleBeh = StarMapBeh.Instance().blackHole;
        blackHoleBeh.blackHoleEntrance.Close();
        blackHoleBeh.blackHoleExport.Close();

        HeroBeh heroBeh = FightModule.Instance()
            .GetCurSelectedHeroBeh(msg.PlayerIndex);
        heroBeh.Airborne(msg.ExitTileIndex, HandleDone);
    }
}
