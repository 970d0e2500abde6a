/*
 * Empty Thrift struct with no fields of its own. Read consumes and discards whatever fields arrive
 * up to Stop, and Write sends only the struct frame and a Stop marker.
 */
namespace protocol
{
	[System.Serializable]
	public class ReportLinkServerBasicInfoRsp : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
		public ReportLinkServerBasicInfoRsp() {
		}
	
		public static int GetProtocolType() {
			return 45506;
		}
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			for (;;)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				
				short fieldID = field.ID;
				switch (fieldID)
				{
					// Every field id lands here, so fields this class does not define are skipped
					// by wire type instead of breaking the read.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct ("ReportLinkServerBasicInfoRsp");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReportLinkServerBasicInfoRsp(");
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
