/// <summary>
/// Carries a disconnect error string, fixed once the message is constructed.
/// </summary>
public class NetDisconnectMessage : AbsMessage
{
	private string errorInfo;
	
	public NetDisconnectMessage(string errorInfo)
	{
		this.errorInfo = errorInfo;
	}
	
	public string ErrorInfo
	{
		get {
			return errorInfo;
		}	
	}
}
