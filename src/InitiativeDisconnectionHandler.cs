/*
 * Handles a voluntary disconnection by clearing the current window, making login the default
 * window, and reloading the main loading scene.
 */
using UnityEngine;

public class InitiativeDisconnectionHandler : IMessageHandler {
    public void HandleMessage(AbsMessage message) {
        WindowManagerBeh.curWindow = Window.NULL;
        WindowManagerBeh.defaultWindow = Window.LOGIN;
		GameBeh.Instance().LoadLevel(GameBeh.MainLoadingScene);
    }
}
