/*
 * Defines an empty Thrift message: Read drains any incoming fields, Write writes only the struct
 * markers, and GetProtocolType yields a constant tag.
 */
namespace protocol {
    [System.Serializable]
    public class C2SRankDataModify : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SRankDataModify() {
        }
        public void Read(Thrift.Protocol.TProtocol iprot) {
            iprot.ReadStructBegin();
            while (true) {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) {
                    break;
                }
                switch (field.ID) {
                    default:
                        // Each field read here is skipped by its wire type, since the struct
                        // declares none.
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SRankDataModify");
            oprot.WriteStructBegin(struc);
            // A lone Stop marks the end of the empty field list.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SRankDataModify(");
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            // The method is static and returns the same value on every call.
            return 0x167ce;
        }

    }

}
