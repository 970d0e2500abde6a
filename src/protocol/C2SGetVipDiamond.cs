/*
 * A message with no fields: Write produces an empty Thrift struct (frame plus stop marker), and
 * Read walks any incoming fields, skipping each by type, until it reaches the stop.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SGetVipDiamond : TAbstractBase, TBase
	{
		public C2SGetVipDiamond()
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
				// Nothing is stored, so every field, whatever its ID, is discarded here.
				TProtocolUtil.Skip(iprot, tfield.Type);
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SGetVipDiamond");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGetVipDiamond(");
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 52089;
		}
	}
}
