/*
 * Carries one required nickname string as Thrift field 1, which is read and written by the same ID
 * and type. Read accepts the message only if a String field 1 was found, and Write emits the field
 * every time.
 */
namespace protocol {
    [System.Serializable]
    public class C2SRename : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SRename() {
        }
        public C2SRename(string nickName) : this() {
            NickName = nickName;
        }
        public string NickName {
            get;
            set;
        }
        public void Read(Thrift.Protocol.TProtocol iprot) {
            // This flag tracks the required field. A field 1 sent with a non-String type is
            // skipped and leaves the flag false, so the message is rejected.
            bool isset_NickName = false;
            iprot.ReadStructBegin();
            while (true) {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) {
                    break;
                }
                switch (field.ID) {
                    case 1:
                        if (field.Type == Thrift.Protocol.TType.String) {
                            // If field 1 appears twice, the later string replaces the earlier one.
                            NickName = iprot.ReadString();
                            isset_NickName = true;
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
            // The exception is raised after the struct end is read, so the whole struct has
            // already been consumed when it is rejected.
            if (!isset_NickName)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SRename");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "nickName";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The string is written as it is, with no length or content check here.
            oprot.WriteString(NickName);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SRename(");
            __sb.Append("NickName: ");
            // A null NickName appends nothing, which gives C2SRename(NickName: ).
            __sb.Append(NickName);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            return 0x16f34;
        }

    }

}
