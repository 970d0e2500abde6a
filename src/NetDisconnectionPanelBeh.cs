/*
 * On a screen click, makes login the default window with no current window, then hides this panel
 * and turns off the common notification camera.
 */
using UnityEngine;

public class NetDisconnectionPanelBeh : MonoBehaviour {

	public UILabel messageLabel;

	void Awake() {

	}

	public void OnScreenClick() {

		if(UIFightSceneBeh.Instance() != null || UIRookieFightSceneBeh.Instance() != null) {
			WindowManagerBeh.defaultWindow = Window.LOGIN;
			WindowManagerBeh.curWindow = Window.NULL;
		} else {
			WindowManagerBeh.defaultWindow = Window.LOGIN;
			WindowManagerBeh.curWindow = Window.NULL;
		}
		
		this.gameObject.SetActive(false);
		CommonNotificationBeh.Instance().cam.enabled = false;
	}
}
