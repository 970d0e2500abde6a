/*
 * Passes the server's scenic level status to the tile layer to upgrade the scenic tiles, then
 * finishes at once.
 */
using config;
using sound;

public class FightUpgradeScenicHandler : AbsFightMessageHandler
{
    public FightUpgradeScenicHandler()
    {
    }

    override public void HandleFightMessage(ReceiverMessage revMessage)
    {
        protocol.S2CViewLevelStatus resp = (protocol.S2CViewLevelStatus)revMessage.Base;
        TileLayerBeh tile = GetUIFightSceneBeh().tileLayerBeh;
        tile.UpgradeScenic(resp.ViewsLevel);  
        HandleDone();
    }
}
