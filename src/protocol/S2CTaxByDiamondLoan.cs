/*
 * Carries five required values and one optional string over Thrift. PlayerIndex (1, sent as I32),
 * Tax (2), CostDiamond (4), PlayerCurCash (5) and CurAsset (6) are mandatory, while CardID (3) is
 * optional and tracked by __isset.cardID. Read dispatches on field id, so wire order does not
 * matter, then checks the five required flags after ReadStructEnd. Write emits ids 1 to 6 in order
 * and includes field 3 only when CardID is both non-null and flagged.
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
	public class S2CTaxByDiamondLoan : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
		/// <summary>
		/// Backing field for CardID. Going through the property keeps the isset flag in step with
		/// the value.
		/// </summary>
		private string _cardID;
	
		[System.Serializable]
		public struct Isset {
			public bool cardID;
		}
	
		/// <summary>
		/// Public presence flags for optional fields; here that is only cardID, which the CardID
		/// setter turns on.
		/// </summary>
		public Isset __isset;
	
		public S2CTaxByDiamondLoan() {
		}
	
		public S2CTaxByDiamondLoan(PlayerEnum playerIndex, int tax, int costDiamond, int playerCurCash, int curAsset) : this() {
			this.PlayerIndex = playerIndex;
			this.Tax = tax;
			this.CostDiamond = costDiamond;
			this.PlayerCurCash = playerCurCash;
			this.CurAsset = curAsset;
		}
	
		public static int GetProtocolType() {
			return 10932;
		}
	
		public PlayerEnum PlayerIndex { get; set; }
	
		public int Tax { get; set; }
	
		public string CardID {
			get {
				return _cardID;
			}
			// Assigning marks the field present even when the value is null. Write still drops a
			// null CardID because it also checks the reference.
			set {
				__isset.cardID = true;
				this._cardID = value;
			}
		}
	
		public int CostDiamond { get; set; }
	
		public int PlayerCurCash { get; set; }
	
		public int CurAsset { get; set; }
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_playerIndex = false;
			bool isset_tax = false;
			bool isset_costDiamond = false;
			bool isset_playerCurCash = false;
			bool isset_curAsset = false;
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
							PlayerIndex = (PlayerEnum)iprot.ReadI32();
							isset_playerIndex = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Tax = iprot.ReadI32();
							isset_tax = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							// No local flag is kept, because field 3 is optional and its absence
							// never fails the read.
							CardID = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CostDiamond = iprot.ReadI32();
							isset_costDiamond = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PlayerCurCash = iprot.ReadI32();
							isset_playerCurCash = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CurAsset = iprot.ReadI32();
							isset_curAsset = true;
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
			// Five checks run in id order, and the first missing field triggers INVALID_DATA. For
			// example, a stream with only fields 1, 2 and 4 fails at the PlayerCurCash check,
			// after PlayerIndex, Tax and CostDiamond were already assigned.
			if (!isset_playerIndex)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_tax)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_costDiamond)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_playerCurCash)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_curAsset)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CTaxByDiamondLoan");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "playerIndex";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)PlayerIndex);
			oprot.WriteFieldEnd();
			field.Name = "tax";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Tax);
			oprot.WriteFieldEnd();
			// Both conditions are needed. A CardID set to null has its flag on, and an untouched
			// CardID is null with its flag off; in either case field 3 is omitted.
			if (CardID != null && __isset.cardID) {
				field.Name = "cardID";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(CardID);
				oprot.WriteFieldEnd();
			}
			field.Name = "costDiamond";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(CostDiamond);
			oprot.WriteFieldEnd();
			field.Name = "playerCurCash";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(PlayerCurCash);
			oprot.WriteFieldEnd();
			field.Name = "curAsset";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(CurAsset);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("S2CTaxByDiamondLoan(");
			__sb.Append("PlayerIndex: ");
			__sb.Append(this.PlayerIndex);
			__sb.Append(",Tax: ");
			__sb.Append(this.Tax);
			__sb.Append(",CardID: ");
			// StringBuilder.Append adds nothing for a null string, so an absent CardID prints as
			// "CardID: " with no value.
			__sb.Append(this.CardID);
			__sb.Append(",CostDiamond: ");
			__sb.Append(this.CostDiamond);
			__sb.Append(",PlayerCurCash: ");
			__sb.Append(this.PlayerCurCash);
			__sb.Append(",CurAsset: ");
			__sb.Append(this.CurAsset);
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
