/*
 * Pairs an integer type tag with a byte payload in a two-field Thrift struct: field 1 is an i32
 * and field 2 is binary. Read requires both and otherwise throws TProtocolException(INVALID_DATA).
 * Write sends both unconditionally, and the payload is never inspected here.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using protocol;

namespace protocol
{
	[Serializable]
	public class BroadcastChannel : TAbstractBase, TBase
	{
		public BroadcastChannel()
		{
		}
		
		/// <summary>
		/// The array is stored by reference, so changing its bytes after construction changes what
		/// Write sends.
		/// </summary>
		public BroadcastChannel(int internalProtocolType, byte[] content) : this()
		{
			this.InternalProtocolType = internalProtocolType;
			this.Content = content;
		}

		public int InternalProtocolType { get; set; }

		public byte[] Content { get; set; }

		public void Read (TProtocol iprot)
		{
			bool isset_internalProtocolType = false;
			bool isset_content = false;

			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							this.InternalProtocolType = iprot.ReadI32();
							isset_internalProtocolType = true;
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
					break;
					case 2:
					// Thrift encodes binary on the wire under the String type, so TType.String is
					// the expected type here, and ReadBinary returns the raw bytes.
					if (field.Type == TType.String) {
						this.Content = iprot.ReadBinary();
						isset_content = true;
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Both checks run after the stop marker. A payload of zero bytes still counts as
			// present.
			if (!isset_internalProtocolType)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_content)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("BroadcastChannel");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			field.Name = "internalProtocolType";
			field.Type = TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(InternalProtocolType);
			oprot.WriteFieldEnd();
			field.Name = "content";
			field.Type = TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteBinary(Content);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("BroadcastChannel(");
			__sb.Append("InternalProtocolType: ");
			__sb.Append(InternalProtocolType);
			__sb.Append(",Content: ");
			// A byte array appends as its type name through Append(object), not as its bytes.
			__sb.Append(Content);
			__sb.Append(")");
			return __sb.ToString();
		}

		/// <summary>
		/// Static, so the fixed value 97786 is available without an instance.
		/// </summary>
		public static int GetProtocolType()
		{
			return 97786;
		}
	}
}
