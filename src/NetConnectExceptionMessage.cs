/// <summary>
/// Message carrying a connection exception's text, set once by the constructor and read-only
/// afterwards.
/// </summary>
public class NetConnectExceptionMessage : AbsMessage
{
	private string exceptionInfo;
	
	public NetConnectExceptionMessage(string exceptionInfo)
	{
		this.exceptionInfo = exceptionInfo;
	}
	
	public string ExceptionInfo
	{
		get {
			return exceptionInfo;
		}	
	}
}
