/*
 * Transfers one ChoiceInPrison enum value as Thrift field 1, encoded as an I32. Write always emits
 * it. Read takes it only from an I32-typed field 1, skips all other fields, and throws after the
 * struct closes if it never saw one.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SInPrisonChoice : TAbstractBase, TBase
	{
		public C2SInPrisonChoice()
		{
		}

		public C2SInPrisonChoice(ChoiceInPrison choice) : this()
		{
			this.Choice = choice;
		}

		public ChoiceInPrison Choice { get; set; }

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
					if (tfield.Type == TType.I32)
					{
						// Any int is cast through, including values with no named ChoiceInPrison
						// member; no range check happens here.
						this.Choice = (ChoiceInPrison)iprot.ReadI32();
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
			bool flag3 = !flag;
			if (flag3)
			{
				throw new TProtocolException(1);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SInPrisonChoice");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "choice";
			tfield.Type = TType.I32;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			// Sent as the underlying int, matching the I32 type that Read requires for field 1.
			oprot.WriteI32((int)this.Choice);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SInPrisonChoice(");
			stringBuilder.Append("Choice: ");
			stringBuilder.Append(this.Choice);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 37811;
		}
	}
}
