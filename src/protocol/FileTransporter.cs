/*
 * Carries one required byte array, Content, through Thrift. Binary data travels under wire type
 * String, so Read accepts field 1 only with that type and reads it with ReadBinary. Any other
 * shape leaves flag false and Read throws.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class FileTransporter : TAbstractBase, TBase
	{
		public FileTransporter()
		{
		}

		public FileTransporter(byte[] content) : this()
		{
			this.Content = content;
		}

		public byte[] Content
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
				short id = tField.ID;
				if (id != 1)
				{
					TProtocolUtil.Skip(iprot, tField.Type);
				}
				else
				{
					// Thrift binary uses the String type code, and Write sets TType.String to
					// match; a field with any other type is skipped.
					if (tField.Type == TType.String)
					{
						this.Content = iprot.ReadBinary();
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
			TStruct struc = new TStruct("FileTransporter");
			oprot.WriteStructBegin(struc);
			TField field = default(TField);
			field.Name = "content";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteBinary(this.Content);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder("FileTransporter(");
			stringBuilder.Append("Content: ");
			stringBuilder.Append(this.Content);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Fixed constant returned to callers; nothing in this class reads it.
		/// </summary>
		public static int GetProtocolType()
		{
			return 77556;
		}
	}
}
