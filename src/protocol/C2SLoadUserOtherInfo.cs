/*
 * Holds no data: Write sends a bare Thrift struct ended by a stop marker, and Read reads past any
 * fields to the stop, discarding each one.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[System.Serializable]
	public class C2SLoadUserOtherInfo : TAbstractBase, TBase
	{
		public C2SLoadUserOtherInfo()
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
				TProtocolUtil.Skip(iprot, tfield.Type);
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SLoadUserOtherInfo");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			// Prints the class name with empty parentheses, since there are no fields to list.
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SLoadUserOtherInfo(");
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 29803;
		}
	}
}
