/*
 * An empty message: the class has no properties, Write emits just a struct with a stop marker, and
 * Read consumes and drops any fields before the stop.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SLoadRequiringFriend : TAbstractBase, TBase
	{
		public C2SLoadRequiringFriend()
		{
		}

		public void Read(TProtocol iprot)
		{
			TField tfield;
			iprot.ReadStructBegin();
			for (;;)
			{
				tfield = iprot.ReadFieldBegin();
				bool flag = tfield.Type == TType.Stop;
				if (flag)
				{
					break;
				}
				short id = tfield.ID;
				// Skipping by the field's declared type consumes its whole payload, including
				// nested structs or lists, so the next header lines up.
				TProtocolUtil.Skip(iprot, tfield.Type);
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SLoadRequiringFriend");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SLoadRequiringFriend(");
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 786;
		}
	}
}
