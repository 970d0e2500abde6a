/*
 * Encodes a Thrift struct that has no fields. Read skips everything until Stop, Write outputs only
 * the struct frame, and GetProtocolType returns a constant.
 */
namespace protocol {
    [System.Serializable]
    public class C2SQiutFightAIRoom : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SQiutFightAIRoom() {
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
                        // Because no case matches, every field is passed to Skip with its wire
                        // type, so the input is consumed but not kept.
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SQiutFightAIRoom");
            oprot.WriteStructBegin(struc);
            // The empty field list is closed with a single Stop marker.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SQiutFightAIRoom(");
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            // This value is static and fixed for the class.
            return 0xb21c;
        }

    }

}
