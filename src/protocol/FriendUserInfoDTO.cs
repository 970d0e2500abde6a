/*
 * Describes a friend entry for Thrift transfer: nickname, user id, cup count, hero config string,
 * support count, an optional Received flag and a VIP flag. Field IDs run from 2 to 8; field 1 has
 * no case, so one that arrives is skipped like any unknown ID. Received is the only optional
 * field: its setter marks __isset.received, and Write emits field 7 only when that mark is set.
 * Every other field is required, and Read throws if one is missing.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class FriendUserInfoDTO : TAbstractBase, TBase
	{
		/// <summary>
		/// One presence flag per optional field; here only Received has one.
		/// </summary>
		[Serializable]
		public struct Isset
		{
			public bool received;
		}

		/// <summary>
		/// Backing value for Received. It defaults to false and is returned even when never set, so
		/// use __isset.received to tell false from absent.
		/// </summary>
		private bool _received;

		public FriendUserInfoDTO.Isset __isset;

		public FriendUserInfoDTO()
		{
		}

		/// <summary>
		/// Sets every required field but not Received, so Write omits field 7 for an object built
		/// this way.
		/// </summary>
		public FriendUserInfoDTO(string nickName, string userId, int cup, string userHeroConfig, int yestdaySupport, bool isVip) : this()
		{
			this.NickName = nickName;
			this.UserId = userId;
			this.Cup = cup;
			this.UserHeroConfig = userHeroConfig;
			this.YestdaySupport = yestdaySupport;
			this.IsVip = isVip;
		}

		public string NickName
		{
			get;
			set;
		}

		public string UserId
		{
			get;
			set;
		}

		public int Cup
		{
			get;
			set;
		}

		public string UserHeroConfig
		{
			get;
			set;
		}

		public int YestdaySupport
		{
			get;
			set;
		}

		/// <summary>
		/// Field 7. Setting it, even to false, marks it present, so the value is then written as an
		/// explicit field.
		/// </summary>
		public bool Received
		{
			get
			{
				return this._received;
			}
			set
			{
				this.__isset.received = true;
				this._received = value;
			}
		}

		public bool IsVip
		{
			get;
			set;
		}

		/// <summary>
		/// flag through flag6 track required IDs 2, 3, 4, 5, 6 and 8 in that order; field 7 has no
		/// flag because it may be absent.
		/// </summary>
		public void Read(TProtocol iprot)
		{
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = false;
			bool flag5 = false;
			bool flag6 = false;
			iprot.ReadStructBegin();
			while (true)
			{
				TField tField = iprot.ReadFieldBegin();
				if (tField.Type == TType.Stop)
				{
					break;
				}
				switch (tField.ID)
				{
				case 2:
					if (tField.Type == TType.String)
					{
						this.NickName = iprot.ReadString();
						flag = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 3:
					if (tField.Type == TType.String)
					{
						this.UserId = iprot.ReadString();
						flag2 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 4:
					if (tField.Type == TType.I32)
					{
						this.Cup = iprot.ReadI32();
						flag3 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 5:
					if (tField.Type == TType.String)
					{
						this.UserHeroConfig = iprot.ReadString();
						flag4 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 6:
					if (tField.Type == TType.I32)
					{
						this.YestdaySupport = iprot.ReadI32();
						flag5 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 7:
					if (tField.Type == TType.Bool)
					{
						// Assigned through the property, so a received field 7 sets
						// __isset.received and is kept on a later Write.
						this.Received = iprot.ReadBool();
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 8:
					if (tField.Type == TType.Bool)
					{
						this.IsVip = iprot.ReadBool();
						flag6 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				// Unknown IDs, including 1, are skipped whole by their wire type, keeping the
				// stream aligned for the next field.
				default:
					TProtocolUtil.Skip(iprot, tField.Type);
					break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Runs only once the struct is fully consumed. Every missing required field raises the
			// same INVALID_DATA, and the first missing one in ID order is the one that throws.
			if (!flag)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag2)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag3)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag4)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag5)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag6)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("FriendUserInfoDTO");
			oprot.WriteStructBegin(struc);
			TField field = default(TField);
			field.Name = "nickName";
			field.Type = TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.NickName);
			oprot.WriteFieldEnd();
			field.Name = "userId";
			field.Type = TType.String;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.UserId);
			oprot.WriteFieldEnd();
			field.Name = "cup";
			field.Type = TType.I32;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(this.Cup);
			oprot.WriteFieldEnd();
			field.Name = "userHeroConfig";
			field.Type = TType.String;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.UserHeroConfig);
			oprot.WriteFieldEnd();
			field.Name = "yestdaySupport";
			field.Type = TType.I32;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(this.YestdaySupport);
			oprot.WriteFieldEnd();
			// Tests only the presence mark, not the value, so a Received set to false still goes
			// out.
			if (this.__isset.received)
			{
				field.Name = "received";
				field.Type = TType.Bool;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(this.Received);
				oprot.WriteFieldEnd();
			}
			field.Name = "isVip";
			field.Type = TType.Bool;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteBool(this.IsVip);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Received is appended even when absent, in which case it shows as False.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder("FriendUserInfoDTO(");
			stringBuilder.Append("NickName: ");
			stringBuilder.Append(this.NickName);
			stringBuilder.Append(",UserId: ");
			stringBuilder.Append(this.UserId);
			stringBuilder.Append(",Cup: ");
			stringBuilder.Append(this.Cup);
			stringBuilder.Append(",UserHeroConfig: ");
			stringBuilder.Append(this.UserHeroConfig);
			stringBuilder.Append(",YestdaySupport: ");
			stringBuilder.Append(this.YestdaySupport);
			stringBuilder.Append(",Received: ");
			stringBuilder.Append(this.Received);
			stringBuilder.Append(",IsVip: ");
			stringBuilder.Append(this.IsVip);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}
	}
}
