/*
 * Carries a fighter record of three strings and an int Cup across a Thrift protocol. Read accepts
 * the four fields in any order, skips unknown or mistyped ones, and throws if any of them is
 * missing. Write always emits all four in ID order, followed by a Stop marker.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class FighterRecordDTO : TAbstractBase, TBase
	{
		public FighterRecordDTO()
		{
		}

		public FighterRecordDTO(string id, string userId, string nickName, int cup) : this()
		{
			this.Id = id;
			this.UserId = userId;
			this.NickName = nickName;
			this.Cup = cup;
		}

		public string Id
		{
			get;
			set;
		}

		public string UserId
		{
			get;
			set;
		}

		public string NickName
		{
			get;
			set;
		}

		public int Cup
		{
			get;
			set;
		}

		/// <summary>
		/// All four fields are required: flag through flag4 match IDs 1 to 4, and a field sent with
		/// the wrong wire type is skipped and so counts as absent.
		/// </summary>
		public void Read(TProtocol iprot)
		{
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = false;
			iprot.ReadStructBegin();
			while (true)
			{
				TField tField = iprot.ReadFieldBegin();
				if (tField.Type == TType.Stop)
				{
					break;
				}
				// A repeated ID overwrites the earlier value, so the last occurrence of a field
				// wins.
				switch (tField.ID)
				{
				case 1:
					if (tField.Type == TType.String)
					{
						this.Id = iprot.ReadString();
						flag = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 2:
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
				case 3:
					if (tField.Type == TType.String)
					{
						this.NickName = iprot.ReadString();
						flag3 = true;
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
						flag4 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				default:
					TProtocolUtil.Skip(iprot, tField.Type);
					break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Checked only after ReadStructEnd, so the protocol has consumed the whole struct
			// before any exception is raised.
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
		}

		/// <summary>
		/// No field is optional, so each is written unconditionally. The IDs and types here must
		/// match the cases in Read, or the reader skips the value and then rejects the struct.
		/// </summary>
		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("FighterRecordDTO");
			oprot.WriteStructBegin(struc);
			TField field = default(TField);
			field.Name = "id";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.Id);
			oprot.WriteFieldEnd();
			field.Name = "userId";
			field.Type = TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.UserId);
			oprot.WriteFieldEnd();
			field.Name = "nickName";
			field.Type = TType.String;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.NickName);
			oprot.WriteFieldEnd();
			field.Name = "cup";
			field.Type = TType.I32;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(this.Cup);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder("FighterRecordDTO(");
			stringBuilder.Append("Id: ");
			stringBuilder.Append(this.Id);
			stringBuilder.Append(",UserId: ");
			stringBuilder.Append(this.UserId);
			stringBuilder.Append(",NickName: ");
			stringBuilder.Append(this.NickName);
			stringBuilder.Append(",Cup: ");
			stringBuilder.Append(this.Cup);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}
	}
}
