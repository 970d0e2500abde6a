/// <summary>
/// Leaves a fight by passing the fight-level window to Pop2Stack and loading the exit-fight loading
/// scene, then finishes.
/// </summary>
public class FightQuitHandler : AbsFightMessageHandler
{
    public FightQuitHandler()
    {

    }

    public override void HandleFightMessage (ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CQuitFight)revMessage.Base;
        WindowManagerBeh.Pop2Stack(Window.FightLevel);
        GameBeh.Instance().LoadLevel ("ExitFightLoadingScene");

        HandleDone();
    }
}
