/*
 * Wraps one required 64-bit value, Md5, for Thrift transfer; it is also the element type of
 * FileStruct's list. Read fails unless field 1 arrives as I64, and Write always emits it.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class FileChecker : TAbstractBase, TBase
	{
		public FileChecker()
		{
		}

		public FileChecker(long md5) : this()
		{
			this.Md5 = md5;
		}

		public long Md5
		{
			get;
			set;
		}

		public void Read(TProtocol iprot)
		{
			bool flag = false;
			iprot.ReadStructBegin();
			while (true)
			{
				TField tField = iprot.ReadFieldBegin();
				if (tField.Type == TType.Stop)
				{
					break;
				}
				// Only ID 1 is known. Any other ID is skipped, and so is ID 1 with a type other
				// than I64, which leaves flag false so Read throws.
				short id = tField.ID;
				if (id != 1)
				{
					TProtocolUtil.Skip(iprot, tField.Type);
				}
				else
				{
					if (tField.Type == TType.I64)
					{
						this.Md5 = iprot.ReadI64();
						flag = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			if (!flag)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("FileChecker");
			oprot.WriteStructBegin(struc);
			TField field = default(TField);
			field.Name = "md5";
			field.Type = TType.I64;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI64(this.Md5);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder("FileChecker(");
			stringBuilder.Append("Md5: ");
			stringBuilder.Append(this.Md5);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns a fixed constant that differs across the classes shown here; nothing in this
		/// class reads it.
		/// </summary>
		public static int GetProtocolType()
		{
			return 73243;
		}
	}
}
