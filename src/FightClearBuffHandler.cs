/// <summary>
/// Removes the message's buff type from its tile, which the cast requires to be a build tile, then
/// finishes at once.
/// </summary>
public class FightClearBuffHandler : AbsFightMessageHandler
{
    public FightClearBuffHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CClearBuff)revMessage.Base;

        var tileBeh = (AbsBuildTileBeh)GetTileLayerBeh()
            .GetTileBeh(msg.TileIndex);

        tileBeh.RemoveBuff(msg.BuffType);

        HandleDone();
    }
}
