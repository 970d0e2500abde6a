/*
 * An empty Thrift message with no properties: Write sends just the struct frame and a stop marker,
 * and Read skips every field it meets until the stop.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SGetRankReward : TAbstractBase, TBase
	{
		public C2SGetRankReward()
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
			TStruct struc = new TStruct("C2SGetRankReward");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGetRankReward(");
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Static, so the value can be read without constructing a message.
		/// </summary>
		public static int GetProtocolType()
		{
			return 609;
		}
	}
}
