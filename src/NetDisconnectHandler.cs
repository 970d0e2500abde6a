/// <summary>
/// Same response as NetConnectExceptionHandler: ignores the message, closes net loading, shows
/// disconnection.
/// </summary>
public class NetDisconnectHandler : IMessageHandler
{
	public NetDisconnectHandler()
	{}
	
	public void HandleMessage(AbsMessage message)
	{
		CommonNotificationBeh.Instance().ForceCloseNetLoading();
		CommonNotificationBeh.Instance().ShowNetDisconnection();
	}
}
