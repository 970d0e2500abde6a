/// <summary>
/// Leaves an AI fight room: it marks the AI window as current and loads the exit-fight loading
/// scene.
/// </summary>
public class FightQuitAIRoomHandler : IMessageHandler {

    public FightQuitAIRoomHandler() {

    }

    public void HandleMessage(AbsMessage message) {
        var revMessage = (ReceiverMessage)message;
        var msg = (protocol.S2CQiutFightAIRoom)revMessage.Base;
		WindowManagerBeh.curWindow = Window.AI;
        GameBeh.Instance().LoadLevel("ExitFightLoadingScene");
    }
}
