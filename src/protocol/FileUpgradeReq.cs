/*
 * Carries a required list of strings, Files, through Thrift. Read expects field 1 as a list and
 * reads exactly the announced number of strings. Write needs Files to be non-null and writes a
 * String-typed list header, then each string.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class FileUpgradeReq : TAbstractBase, TBase
	{
		public FileUpgradeReq()
		{
		}

		public FileUpgradeReq(global::System.Collections.Generic.List<string> files) : this()
		{
			this.Files = files;
		}

		public global::System.Collections.Generic.List<string> Files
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
					if (tField.Type == TType.List)
					{
						// A fresh list replaces any earlier one, so a repeated field 1 keeps only
						// its last occurrence; an empty list still sets flag.
						this.Files = new global::System.Collections.Generic.List<string>();
						TList tList = iprot.ReadListBegin();
						for (int i = 0; i < tList.Count; i++)
						{
							// The element type in the list header is not checked; every element is
							// read with ReadString.
							string item = null;
							item = iprot.ReadString();
							this.Files.Add(item);
						}
						iprot.ReadListEnd();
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
			TStruct struc = new TStruct("FileUpgradeReq");
			oprot.WriteStructBegin(struc);
			TField field = default(TField);
			field.Name = "files";
			field.Type = TType.List;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			// Element type String in the header lets a reader, TProtocolUtil.Skip included, walk
			// the list without knowing this class.
			oprot.WriteListBegin(new TList(TType.String, this.Files.Count));
			foreach (string data in this.Files)
			{
				oprot.WriteString(data);
			}
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder("FileUpgradeReq(");
			stringBuilder.Append("Files: ");
			stringBuilder.Append(this.Files);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			// Fixed constant; nothing in this class reads it.
			return 57966;
		}
	}
}
