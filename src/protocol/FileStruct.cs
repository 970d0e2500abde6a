/*
 * Carries a list of FileChecker entries through Thrift. Read requires field 1 as a list and builds
 * each entry with FileChecker.Read in turn, so a missing field, or an entry without its Md5,
 * throws. Write needs Files to be non-null and writes a Struct-typed list header with the count
 * before the entries.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class FileStruct : TAbstractBase, TBase
	{
		public FileStruct()
		{
		}

		public FileStruct(global::System.Collections.Generic.List<FileChecker> files) : this()
		{
			this.Files = files;
		}

		public global::System.Collections.Generic.List<FileChecker> Files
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
						// Replaces any earlier list, so only the last field 1 in the stream is
						// kept; an empty list on the wire still sets flag and passes.
						this.Files = new global::System.Collections.Generic.List<FileChecker>();
						TList tList = iprot.ReadListBegin();
						for (int i = 0; i < tList.Count; i++)
						{
							FileChecker item = new FileChecker();
							item = new FileChecker();
							item.Read(iprot);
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
			TStruct struc = new TStruct("FileStruct");
			oprot.WriteStructBegin(struc);
			TField field = default(TField);
			field.Name = "files";
			field.Type = TType.List;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			// The header count must equal the number of entries written, because Read loops
			// exactly that many times.
			oprot.WriteListBegin(new TList(TType.Struct, this.Files.Count));
			foreach (FileChecker current in this.Files)
			{
				current.Write(oprot);
			}
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder("FileStruct(");
			stringBuilder.Append("Files: ");
			stringBuilder.Append(this.Files);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Fixed constant, as in the sibling classes; this class does not use it.
		/// </summary>
		public static int GetProtocolType()
		{
			return 35457;
		}
	}
}
