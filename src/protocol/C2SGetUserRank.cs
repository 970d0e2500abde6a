/*
 * Holds a string FromUserId (field 1) and a RankType Type (field 2), the enum sent on the wire as
 * an I32. Write emits both in ID order. Read accepts them in any order, skips mismatched or
 * unknown fields, and throws after the struct ends unless both were read.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SGetUserRank : TAbstractBase, TBase
	{
		public C2SGetUserRank()
		{
		}

		public C2SGetUserRank(string fromUserId, RankType type) : this()
		{
			this.FromUserId = fromUserId;
			this.Type = type;
		}

		public string FromUserId { get; set; }

		public RankType Type { get; set; }

		public void Read(TProtocol iprot)
		{
			bool flag = false;
			bool flag2 = false;
			iprot.ReadStructBegin();
			for (;;)
			{
				TField tfield = iprot.ReadFieldBegin();
				bool flag3 = tfield.Type == TType.Stop;
				if (flag3)
				{
					break;
				}
				switch (tfield.ID)
				{
					case 1:
						if (tfield.Type == TType.String)
						{
							this.FromUserId = iprot.ReadString();
							flag = true;
						}
						else
						{
							TProtocolUtil.Skip(iprot, tfield.Type);
						}
						break;
					case 2:
						if (tfield.Type == TType.I32)
						{
							// The cast accepts any int, so a value with no named RankType member
							// still decodes without error.
							this.Type = (RankType)iprot.ReadI32();
							flag2 = true;
						}
						else
						{
							TProtocolUtil.Skip(iprot, tfield.Type);
						}
						break;
					default:
						TProtocolUtil.Skip(iprot, tfield.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Both presence checks follow ReadStructEnd, so a struct lacking either field raises
			// the exception only after it has been fully consumed.
			bool flag4 = !flag;
			if (flag4)
			{
				throw new TProtocolException(1);
			}
			bool flag5 = !flag2;
			if (flag5)
			{
				throw new TProtocolException(1);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SGetUserRank");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "fromUserId";
			tfield.Type = TType.String;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteString(this.FromUserId);
			oprot.WriteFieldEnd();
			tfield.Name = "type";
			tfield.Type = TType.I32;
			tfield.ID = 2;
			oprot.WriteFieldBegin(tfield);
			// Written as its underlying int to match the I32 type check in Read; changing either
			// side alone makes Read skip the field and then throw.
			oprot.WriteI32((int)this.Type);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGetUserRank(");
			stringBuilder.Append("FromUserId: ");
			stringBuilder.Append(this.FromUserId);
			stringBuilder.Append(",Type: ");
			stringBuilder.Append(this.Type);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 44033;
		}
	}
}
