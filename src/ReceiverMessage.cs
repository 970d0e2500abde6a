/*
 * Wraps an incoming Thrift object; its runtime class serves as the message type.
 */
using Thrift.Protocol;

public class ReceiverMessage : AbsMessage
{
	private TBase tBase;
	
	public ReceiverMessage(TBase tBase) : base()
	{
		this.tBase = tBase;
	}
	
	public TBase Base
	{
		set{tBase = value;}
		get{return tBase;}
	}
	
	public override System.Type GetMessageType(){return tBase.GetType();}
}
