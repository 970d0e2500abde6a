/// <summary>
/// Reacts to any message, whatever its content, by closing net loading and showing disconnection.
/// </summary>
public class NetConnectExceptionHandler : IMessageHandler
{
	public NetConnectExceptionHandler()
	{}
	
	public void HandleMessage(AbsMessage message)
	{
		CommonNotificationBeh.Instance().ForceCloseNetLoading();
		CommonNotificationBeh.Instance().ShowNetDisconnection();
	}
}
