/*
 * Carries four required values, a ResponseCode status plus the integers Level, Gold and Diamond,
 * as Thrift I32 fields 1 to 4. Read matches each field by id and wire type and skips anything
 * else. After ReadStructEnd it throws TProtocolException with INVALID_DATA for the first missing
 * field in id order. Write always sends all four in id order. There are no presence flags, so a
 * default-constructed instance writes 0 for every field.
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
	public class S2CUpgradeLevel : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
	
		public S2CUpgradeLevel() {
		}
	
		/// <summary>
		/// Fills all four fields, so the written struct carries every id that Read requires on the
		/// other side.
		/// </summary>
		public S2CUpgradeLevel(ResponseCode status, int level, int gold, int diamond) : this() {
			this.Status = status;
			this.Level = level;
			this.Gold = gold;
			this.Diamond = diamond;
		}
	
		public static int GetProtocolType() {
			return 27068;
		}
	
		public ResponseCode Status { get; set; }
	
		public int Level { get; set; }
	
		public int Gold { get; set; }
	
		public int Diamond { get; set; }
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_status = false;
			bool isset_level = false;
			bool isset_gold = false;
			bool isset_diamond = false;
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
							// Any I32 is cast to ResponseCode, including values that have no named
							// member.
							Status = (ResponseCode)iprot.ReadI32();
							isset_status = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Level = iprot.ReadI32();
							isset_level = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Gold = iprot.ReadI32();
							isset_gold = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Diamond = iprot.ReadI32();
							isset_diamond = true;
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
			// The order of these checks decides which missing field is reported. Every check
			// throws the same INVALID_DATA code, so the exception does not name the field, and the
			// values read before the failure stay assigned.
			if (!isset_status)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_level)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_gold)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_diamond)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CUpgradeLevel");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "status";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			// The status enum is written as its underlying int, the inverse of the cast in Read.
			oprot.WriteI32((int)Status);
			oprot.WriteFieldEnd();
			field.Name = "level";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Level);
			oprot.WriteFieldEnd();
			field.Name = "gold";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Gold);
			oprot.WriteFieldEnd();
			field.Name = "diamond";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Diamond);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("S2CUpgradeLevel(");
			__sb.Append("Status: ");
			// Appending an enum prints its member name, or the bare number when the value has no
			// named member.
			__sb.Append(this.Status);
			__sb.Append(",Level: ");
			__sb.Append(this.Level);
			__sb.Append(",Gold: ");
			__sb.Append(this.Gold);
			__sb.Append(",Diamond: ");
			__sb.Append(this.Diamond);
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
