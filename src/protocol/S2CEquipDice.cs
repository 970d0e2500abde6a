/*
 * Empty Thrift struct that carries no data. Read consumes and discards every field up to the Stop
 * marker, and Write sends just the struct frame followed by a Stop.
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
	public class S2CEquipDice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
	
		public S2CEquipDice() {
		}
	
		public static int GetProtocolType() {
			return 20363;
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
					// Skipping by wire type keeps the stream aligned even when a peer sends fields
					// this class does not define.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CEquipDice");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("S2CEquipDice(");
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
