/*
 * Pairs a PlayerEnum with an ability config id string as Thrift fields 1 and 2, both required.
 * Read walks the fields until Stop and matches each one by id and wire type. It validates only
 * after ReadStructEnd, so a partly filled object can be left behind when it throws. Write emits
 * field 1 as I32 and then field 2 as a string, reusing one TField for both headers.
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
	public class S2CAttrBuff : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
	
		public S2CAttrBuff() {
		}
	
		public S2CAttrBuff(PlayerEnum playerIndex, string abilityConfigId) : this() {
			this.PlayerIndex = playerIndex;
			this.AbilityConfigId = abilityConfigId;
		}
	
		public static int GetProtocolType() {
			return 54208;
		}
	
		public PlayerEnum PlayerIndex { get; set; }
	
		public string AbilityConfigId { get; set; }
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_playerIndex = false;
			bool isset_abilityConfigId = false;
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
							// The I32 is cast with no range check, so a value with no PlayerEnum
							// member is stored as is; for example, 99 becomes (PlayerEnum)99.
							PlayerIndex = (PlayerEnum)iprot.ReadI32();
							isset_playerIndex = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							AbilityConfigId = iprot.ReadString();
							isset_abilityConfigId = true;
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
			// Both flags must be true. A stream holding only field 2 fills AbilityConfigId and
			// then throws here with INVALID_DATA.
			if (!isset_playerIndex)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_abilityConfigId)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CAttrBuff");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "playerIndex";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			// The enum goes on the wire as its underlying int, mirroring the cast in Read.
			oprot.WriteI32((int)PlayerIndex);
			oprot.WriteFieldEnd();
			field.Name = "abilityConfigId";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(AbilityConfigId);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("S2CAttrBuff(");
			__sb.Append("PlayerIndex: ");
			__sb.Append(this.PlayerIndex);
			__sb.Append(",AbilityConfigId: ");
			__sb.Append(this.AbilityConfigId);
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
