/*
 * On a repeat-login notice, force-closes the network loading indicator, then shows the
 * disconnection notice.
 */
using UnityEngine;

using protocol;

public class LoginRepeatNoticeHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage Message)
    {
        CommonNotificationBeh.Instance().ForceCloseNetLoading();
        CommonNotificationBeh.Instance().ShowNetDisconnection();
	}
}
