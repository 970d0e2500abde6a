/*
 * Defines a Thrift struct with no fields: Read consumes and discards whatever arrives, Write sends
 * an empty struct, and GetProtocolType supplies a fixed integer tag.
 */
namespace protocol {
    [System.Serializable]
    public class C2SNewLastWeekRank : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SNewLastWeekRank() {
        }
        public void Read(Thrift.Protocol.TProtocol iprot) {
            iprot.ReadStructBegin();
            while (true) {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) {
                    break;
                }
                switch (field.ID) {
                    // Each field is skipped by its declared type, so any payload, including one
                    // with extra fields, is consumed without error.
                    default:
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SNewLastWeekRank");
            oprot.WriteStructBegin(struc);
            // Only the Stop marker is written between the struct begin and end.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SNewLastWeekRank(");
            __sb.Append(")");
            return __sb.ToString();
        }

        /// <summary>
        /// The method is static, so the tag can be read without creating a message.
        /// </summary>
        public static int GetProtocolType() {
            return 0x2d1e;
        }

    }

}
