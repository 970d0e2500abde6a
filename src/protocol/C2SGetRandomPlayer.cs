/*
 * A Thrift message with no fields. Write emits only the struct delimiters and a stop marker. Read
 * accepts any incoming fields but discards them, so an instance carries no data.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[System.Serializable]
	public class C2SGetRandomPlayer : TAbstractBase, TBase
	{
		public C2SGetRandomPlayer()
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
				// Each field is skipped according to its wire type, which leaves the reader at the
				// next field header.
				TProtocolUtil.Skip(iprot, tfield.Type);
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SGetRandomPlayer");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGetRandomPlayer(");
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 7872;
		}
	}
}
