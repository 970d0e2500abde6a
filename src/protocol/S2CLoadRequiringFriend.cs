/*
 * Sends a required set of strings as Thrift field 1. Read rebuilds RequiringFriends by reading as
 * many strings as the set header's element count gives. Write emits a String-typed set header
 * carrying the current Count, then each element, so the header and the body must agree.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
	[System.Serializable]
	public class S2CLoadRequiringFriend : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
	
		public S2CLoadRequiringFriend() {
		}
	
		public S2CLoadRequiringFriend(Thrift.Collections.THashSet<string> requiringFriends) : this() {
			this.RequiringFriends = requiringFriends;
		}
	
		public static int GetProtocolType() {
			return 85650;
		}
	
		public Thrift.Collections.THashSet<string> RequiringFriends { get; set; }
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_requiringFriends = false;
			iprot.ReadStructBegin();
			for (;;)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.Set) {
							{
								// A new set replaces any previous one, so a second Read does not
								// merge with old contents. Because the collection is a set, a
								// string repeated on the wire is kept once.
								RequiringFriends = new Thrift.Collections.THashSet<string>();
								Thrift.Protocol.TSet _set6854 = iprot.ReadSetBegin();
								// The loop trusts the header count. A count of 0 yields an empty
								// set that still passes the required check.
								for( int _i6855 = 0; _i6855 < _set6854.Count; ++_i6855)
								{
									string _elem6856;
									_elem6856 = null;
									_elem6856 = iprot.ReadString();
									RequiringFriends.Add(_elem6856);
								}
								iprot.ReadSetEnd();
							}
							// Set only when the field had Set type. A list or any other type is
							// skipped, and the read then fails with INVALID_DATA.
							isset_requiringFriends = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			if (!isset_requiringFriends)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CLoadRequiringFriend");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "requiringFriends";
			field.Type = Thrift.Protocol.TType.Set;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			{
				// RequiringFriends must be non-null here. Its Count is taken for the header before
				// iteration, so it must equal the number of strings written after it.
				oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.String, RequiringFriends.Count));
				foreach (string _iter6857 in RequiringFriends)
				{
					oprot.WriteString(_iter6857);
				}
				oprot.WriteSetEnd();
			}
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("S2CLoadRequiringFriend(");
			__sb.Append("RequiringFriends: ");
			__sb.Append(this.RequiringFriends);
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
