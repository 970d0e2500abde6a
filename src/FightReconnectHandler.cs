/// <summary>
/// Handles a fight reconnect. It caches the snapshot with the black-hole entry and exit tiles,
/// asserting the exit is set whenever the entry is, or with -1 for both when no entry is set. It
/// then updates the room module from the message and loads the fight loading scene.
/// </summary>
public class FightReconnectHandler : IMessageHandler
{
	public FightReconnectHandler()
	{
	
	}

    public void HandleMessage(AbsMessage message)
    {
        var revMessage = (ReceiverMessage)message;
        var msg = (protocol.S2CFightReconnect)revMessage.Base;

        if (msg.__isset.blackHoleEnter) {
            LogModule.LogAssert(msg.__isset.blackHoleExit, "Error Reconnect Msg: " + msg.ToString());
            FightModule.Instance().CacheFightSnapshootData(msg.SnapshootDTO, msg.BlackHoleEnter, msg.BlackHoleExit);
        } else {
            FightModule.Instance().CacheFightSnapshootData(msg.SnapshootDTO, -1, -1);
        }
        
        // 重新设置RoomModule和大厅界面
        RoomModule.Instance().ReconnectSetRoomModule(msg);
        
        GameBeh.Instance().LoadLevel("FightLoadingScene");
    }
}
