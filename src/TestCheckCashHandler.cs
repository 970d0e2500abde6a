/*
 * Compares the server's reported cash for a player with the client hero's cash. It passes the
 * result to LogModule.LogAssert with a message giving both values, then finishes.
 */
using config;

public class TestCheckCashHandler : AbsFightMessageHandler
{
    public TestCheckCashHandler()
    {
    }

    override public void HandleFightMessage(ReceiverMessage revMessage)
    {
        protocol.S2CCurCash resp = (protocol.S2CCurCash)revMessage.Base;

        HeroBeh hero = FightModule.Instance().GetHeroBeh(resp.PlayerIndex);

        LogModule.LogAssert(resp.CurCash == hero.Cash, "Server Cash: " + resp.CurCash + ", Client Cash: " + hero.Cash);
        HandleDone();
    }
}
