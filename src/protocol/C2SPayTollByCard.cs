/*
 * Models a fieldless Thrift message: reading drains and discards any fields, writing produces just
 * the struct frame, and a static method returns its integer tag.
 */
namespace protocol {
    [System.Serializable]
    public class C2SPayTollByCard : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SPayTollByCard() {
        }
        public void Read(Thrift.Protocol.TProtocol iprot) {
            iprot.ReadStructBegin();
            while (true) {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) {
                    break;
                }
                switch (field.ID) {
                    // With no known IDs, every incoming field lands here and is skipped according
                    // to its wire type, so nothing is stored.
                    default:
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SPayTollByCard");
            oprot.WriteStructBegin(struc);
            // The Stop marker alone tells the reader that the struct has no fields.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SPayTollByCard(");
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            // This fixed value is returned without touching instance state.
            return 0xb862;
        }

    }

}
