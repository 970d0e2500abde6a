/// <summary>
/// Shows a recommended-tile tip for a player, first asserting that the tile index lies between 0
/// and 31.
/// </summary>
public class FightRecommendTileHandler : IMessageHandler
{

	public FightRecommendTileHandler()
	{

	}

	public void HandleMessage(AbsMessage message)
	{
		var revMessage = (ReceiverMessage)message;
		var msg = (protocol.S2CRecommendTile)revMessage.Base;
        LogModule.LogAssert(msg.TileIndex >= 0 && msg.TileIndex < 32,
            "Error Recommend Tile Index: " + msg.TileIndex);
        TileLayerBeh.Instance().ShowRecommendTip(msg.PlayerIndex, msg.TileIndex);
    }
}
