/*
 * A message with no fields: Write outputs an empty Thrift struct, and Read skips whatever fields
 * arrive, one at a time by wire type, until the stop marker, storing nothing.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SItemDataModify : TAbstractBase, TBase
	{
		public C2SItemDataModify()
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

		/// <summary>
		/// Only the struct frame and the stop marker go out, since there are no properties to
		/// write.
		/// </summary>
		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SItemDataModify");
			oprot.WriteStructBegin(struc);
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SItemDataModify(");
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 1045;
		}
	}
}
