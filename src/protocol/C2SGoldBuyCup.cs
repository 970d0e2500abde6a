/*
 * Carries no data: Write serializes only a stop marker between the struct begin and end calls, and
 * Read discards every field up to the stop, leaving the instance unchanged.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SGoldBuyCup : TAbstractBase, TBase
	{
		public C2SGoldBuyCup()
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
			TStruct struc = new TStruct("C2SGoldBuyCup");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGoldBuyCup(");
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Static, so the constant can be read without creating an instance.
		/// </summary>
		public static int GetProtocolType()
		{
			return 29420;
		}
	}
}
