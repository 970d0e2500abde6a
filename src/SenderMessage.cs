/*
 * Wraps an outgoing Thrift object, which Base can replace after construction.
 */
using Thrift.Protocol;

public class SenderMessage : AbsMessage {
	
	private TBase tBase;
	
	public SenderMessage(TBase tBase) : base()
	{
		this.tBase = tBase;
	}
	
	public TBase Base
	{
		set{tBase = value;}
		get{return tBase;}
	}
}
