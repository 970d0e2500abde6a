/*
 * Carries a list of user ID strings as a one-field Thrift struct, where field 1 is a list of
 * strings. Read rebuilds the list in wire order, keeping duplicates, and throws
 * TProtocolException(INVALID_DATA) if field 1 never arrived with list type. Write sends the list
 * as held.
 */
using System;
using Thrift;
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;
using Thrift.Transport;
using System.Text;
using protocol;

namespace protocol
{
	[Serializable]
	public class BatchDisConnectNotice : TAbstractBase, TBase
	{

		public BatchDisConnectNotice()
		{
		}
		
		public BatchDisConnectNotice(List<string> userIdList) : this()
		{
			this.UserIdList = userIdList;
		}

		public List<string> UserIdList { get; set; }

		public void Read (TProtocol iprot)
		{
			bool isset_userIdList = false;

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
						if (field.Type == TType.List) {
							{
								// A new list is created on each read of field 1, so entries never
								// accumulate across Read calls or repeated fields.
								this.UserIdList = new List<string>();
								TList _list4 = iprot.ReadListBegin();
								for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
								{
									string _elem6;
									_elem6 = null;
									_elem6 = iprot.ReadString();
									this.UserIdList.Add(_elem6);
								}
								iprot.ReadListEnd();
							}
							isset_userIdList = true;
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
			// A list with zero elements still counts as present.
			if (!isset_userIdList)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("BatchDisConnectNotice");
			oprot.WriteStructBegin(struc);
			TField field = new TField();
			field.Name = "userIdList";
			field.Type = TType.List;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			{
				// UserIdList must be non-null, because its Count is read for the list header. A
				// list of three IDs is written as String, 3, then the three strings in order.
				oprot.WriteListBegin(new TList(TType.String, UserIdList.Count));
				foreach (string _iter7 in UserIdList)
				{
					oprot.WriteString(_iter7);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("BatchDisConnectNotice(");
			__sb.Append("UserIdList: ");
			__sb.Append(UserIdList);
			__sb.Append(")");
			return __sb.ToString();
		}

		/// <summary>
		/// Static, so the number 350 is available without an instance.
		/// </summary>
		public static int GetProtocolType()
		{
			return 350;
		}
	}
}
