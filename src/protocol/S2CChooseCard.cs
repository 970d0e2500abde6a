/*
 * Carries a required PlayerEnum as field 1 and an optional card index as field 2 over a Thrift
 * TProtocol. The optional value is tracked by the public __isset.cardIndex flag, which the
 * CardIndex setter turns on. Read assigns through that setter, so a received field 2 is sent again
 * by a later Write, while an absent one stays unwritten.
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
	public class S2CChooseCard : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
		/// <summary>
		/// Backing store for CardIndex. It is meaningful only when __isset.cardIndex is true;
		/// otherwise it holds the int default 0.
		/// </summary>
		private int _cardIndex;
	
		[System.Serializable]
		public struct Isset {
			public bool cardIndex;
		}
	
		public Isset __isset;
	
		public S2CChooseCard() {
		}
	
		public S2CChooseCard(PlayerEnum playerIndex) : this() {
			this.PlayerIndex = playerIndex;
		}
	
		public static int GetProtocolType() {
			return 80587;
		}
	
		public PlayerEnum PlayerIndex { get; set; }
	
		public int CardIndex {
			get {
				return _cardIndex;
			}
			// Any assignment marks the value as present, including 0, and nothing in this class
			// clears the flag.
			set {
				__isset.cardIndex = true;
				this._cardIndex = value;
			}
		}
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_playerIndex = false;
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
							// Field 2 is optional, so no local flag is kept and its absence never
							// makes Read throw.
							CardIndex = iprot.ReadI32();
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
			if (!isset_playerIndex)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChooseCard");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "playerIndex";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)PlayerIndex);
			oprot.WriteFieldEnd();
			// Field 2 is left out entirely when the flag is false. A reader then keeps CardIndex
			// at 0 with its own flag off.
			if (__isset.cardIndex) {
				field.Name = "cardIndex";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CardIndex);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("S2CChooseCard(");
			__sb.Append("PlayerIndex: ");
			__sb.Append(this.PlayerIndex);
			__sb.Append(",CardIndex: ");
			// Printed even when unset, so "CardIndex: 0" cannot tell an absent index from a real
			// 0.
			__sb.Append(this.CardIndex);
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
