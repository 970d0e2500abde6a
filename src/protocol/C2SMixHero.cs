/*
 * Carries a set of hero name strings and a lucky flag as a Thrift struct. Read and Write match
 * each other by field ID: 1 is a string set and 2 is a bool. Read fills the properties from an
 * input protocol and rejects the message if either field is missing. Write always emits both
 * fields, so Heros must be non-null before writing. GetProtocolType gives the class a fixed
 * integer tag without needing an instance.
 */
namespace protocol {
    [System.Serializable]
    public class C2SMixHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SMixHero() {
        }
        public C2SMixHero(Thrift.Collections.THashSet<string> heros, bool isLucky) : this() {
            Heros = heros;
            IsLucky = isLucky;
        }
        public Thrift.Collections.THashSet<string> Heros {
            get;
            set;
        }
        public bool IsLucky {
            get;
            set;
        }
        public void Read(Thrift.Protocol.TProtocol iprot) {
            // These locals record which required fields have arrived. They are checked only after
            // the whole struct is consumed, so the order of fields on the wire does not matter.
            bool isset_Heros = false;
            bool isset_IsLucky = false;
            iprot.ReadStructBegin();
            while (true) {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) {
                    break;
                }
                switch (field.ID) {
                    case 1:
                        // A field 1 of any type other than Set is skipped and leaves isset_Heros
                        // false, so the message then fails as if field 1 were absent.
                        if (field.Type == Thrift.Protocol.TType.Set) {
                            {
                                // A fresh set replaces any earlier one. Because it is a hash set,
                                // a header count of 3 with one repeated name leaves 2 entries.
                                Heros = new Thrift.Collections.THashSet<string>();
                                Thrift.Protocol.TSet _set22 = iprot.ReadSetBegin();
                                for (int _i23 = 0; _i23 < _set22.Count; ++_i23) {
                                    string _elem24 = null;
                                    _elem24 = iprot.ReadString();
                                    Heros.Add(_elem24);
                                }
                                iprot.ReadSetEnd();
                            }
                            isset_Heros = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == Thrift.Protocol.TType.Bool) {
                            // If field 2 appears twice, the later value overwrites the earlier
                            // one.
                            IsLucky = iprot.ReadBool();
                            isset_IsLucky = true;
                        } else {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    default:
                        // Unknown field IDs are skipped by their declared type, so messages that
                        // carry extra fields still parse.
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Both required fields must have been seen. A stream holding only field 2 throws here,
            // after the struct end has already been read.
            if (!isset_Heros)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            if (!isset_IsLucky)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SMixHero");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "heros";
            field.Type = Thrift.Protocol.TType.Set;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                // The set header gives the String element type and the current count, and the
                // names follow. Heros.Count is read unconditionally, so Heros cannot be null here.
                oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.String, Heros.Count));
                foreach (string _iter25 in Heros) {
                    oprot.WriteString(_iter25);
                }
                oprot.WriteSetEnd();
            }
            oprot.WriteFieldEnd();
            // The same TField object is refilled for field 2 once field 1 has ended.
            field.Name = "isLucky";
            field.Type = Thrift.Protocol.TType.Bool;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(IsLucky);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SMixHero(");
            __sb.Append("Heros: ");
            __sb.Append(Heros);
            __sb.Append(",IsLucky: ");
            // A bool appends as True or False, giving text such as C2SMixHero(Heros: ...,IsLucky:
            // True).
            __sb.Append(IsLucky);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            return 0x1094;
        }

    }

}
