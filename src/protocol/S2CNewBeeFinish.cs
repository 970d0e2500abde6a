/*
 * Holds two required integers, Curdiamond and CurGold, as Thrift I32 fields 1 and 2. Read fills
 * them in any order and skips unknown ids or mistyped fields. After the struct end it throws
 * TProtocolException with INVALID_DATA if either field is missing. Write always sends both, in id
 * order.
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
	public class S2CNewBeeFinish : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
		public S2CNewBeeFinish() {
		}
	
		public S2CNewBeeFinish(int curdiamond, int curGold) : this() {
			this.Curdiamond = curdiamond;
			this.CurGold = curGold;
		}
	
		public static int GetProtocolType() {
			return 85501;
		}
	
		public int Curdiamond { get; set; }
	
		public int CurGold { get; set; }
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_curdiamond = false;
			bool isset_curGold = false;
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
						if (field.Type == Thrift.Protocol.TType.I32) {
							// Values are taken as raw signed 32-bit ints with no range check, so
							// negative amounts pass through unchanged.
							Curdiamond = iprot.ReadI32();
							isset_curdiamond = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CurGold = iprot.ReadI32();
							isset_curGold = true;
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
			// Checked in field order. With only field 2 present, CurGold is already assigned when
			// the missing Curdiamond raises the exception.
			if (!isset_curdiamond)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_curGold)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CNewBeeFinish");
			oprot.WriteStructBegin(struc);
			// One TField is reused for both headers; its name, type and id are overwritten before
			// each WriteFieldBegin.
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "curdiamond";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Curdiamond);
			oprot.WriteFieldEnd();
			field.Name = "curGold";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(CurGold);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("S2CNewBeeFinish(");
			__sb.Append("Curdiamond: ");
			__sb.Append(this.Curdiamond);
			__sb.Append(",CurGold: ");
			__sb.Append(this.CurGold);
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
