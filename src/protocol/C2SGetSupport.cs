/*
 * Wraps one string, SuppportUserId, as Thrift field 1. Write always emits it. Read fills it only
 * from a String-typed field 1, skips every other field, and throws after the struct closes if no
 * such field was seen.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SGetSupport : TAbstractBase, TBase
	{
		public C2SGetSupport()
		{
		}

		public C2SGetSupport(string suppportUserId) : this()
		{
			this.SuppportUserId = suppportUserId;
		}

		public string SuppportUserId { get; set; }

		public void Read(TProtocol iprot)
		{
			// Set only when field 1 arrives with the String type; a repeated field 1 overwrites
			// the earlier value and keeps this true.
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
				switch (tfield.ID)
				{
					case 1:
						if (tfield.Type == TType.String)
						{
							this.SuppportUserId = iprot.ReadString();
							flag = true;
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
			// The check runs after ReadStructEnd, so when the missing-field exception is raised
			// the whole struct has already been consumed from the stream.
			bool flag3 = !flag;
			if (flag3)
			{
				throw new TProtocolException(1);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SGetSupport");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "suppportUserId";
			tfield.Type = TType.String;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteString(this.SuppportUserId);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGetSupport(");
			stringBuilder.Append("SuppportUserId: ");
			stringBuilder.Append(this.SuppportUserId);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 84411;
		}
	}
}
