/*
 * Wraps one required string, ExceptionNotice, as Thrift field 1 so a notice text can travel over a
 * TProtocol stream. Read accepts fields in any order and skips unknown ids. It throws
 * TProtocolException with INVALID_DATA if field 1 never arrives as a string. Write always emits
 * field 1.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
	[System.Serializable]
	public class ReportRoomException : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
	
		public ReportRoomException() {
		}
	
		public ReportRoomException(string exceptionNotice) : this() {
			this.ExceptionNotice = exceptionNotice;
		}
	
		public static int GetProtocolType() {
			return 17790;
		}
	
		public string ExceptionNotice { get; set; }
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_exceptionNotice = false;
			iprot.ReadStructBegin();
			for (;;)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				
				switch (field.ID)
				{
					case 1:
						// A field 1 with a non-string type is skipped, which leaves the flag false
						// and makes the check after the loop throw.
						if (field.Type == Thrift.Protocol.TType.String) {
							ExceptionNotice = iprot.ReadString();
							isset_exceptionNotice = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			if (!isset_exceptionNotice)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReportRoomException");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "exceptionNotice";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(ExceptionNotice);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("ReportRoomException(");
			__sb.Append("ExceptionNotice: ");
			// StringBuilder.Append adds nothing for a null string, so an unset notice prints as
			// "ReportRoomException(ExceptionNotice: )".
			__sb.Append(this.ExceptionNotice);
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
