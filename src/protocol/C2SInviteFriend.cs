/*
 * Serializes a single string, UserId, as Thrift field 1. Write always emits the field. Read keeps
 * the last String-typed field 1 it finds, discards every other field by type, and throws after the
 * struct ends if none arrived.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SInviteFriend : TAbstractBase, TBase
	{
		public C2SInviteFriend()
		{
		}

		public C2SInviteFriend(string userId) : this()
		{
			this.UserId = userId;
		}

		public string UserId { get; set; }

		public void Read(TProtocol iprot)
		{
			bool flag = false;
			iprot.ReadStructBegin();
			for (;;)
			{
				TField tfield = iprot.ReadFieldBegin();
				bool flag2 = tfield.Type == TType.Stop;
				if (flag2)
				{
					break;
				}
				short id = tfield.ID;
				if (id != 1)
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				else
				{
					// A field 1 of another type is skipped, so UserId stays unset and the presence
					// check below fails.
					if (tfield.Type == TType.String)
					{
						this.UserId = iprot.ReadString();
						flag = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tfield.Type);
					}
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// The check follows ReadStructEnd, so a struct missing UserId is still fully consumed
			// before the exception.
			bool flag3 = !flag;
			if (flag3)
			{
				throw new TProtocolException(1);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SInviteFriend");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "userId";
			tfield.Type = TType.String;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteString(this.UserId);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SInviteFriend(");
			stringBuilder.Append("UserId: ");
			stringBuilder.Append(this.UserId);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 84433;
		}
	}
}
