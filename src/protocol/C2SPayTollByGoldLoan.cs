/*
 * Represents a Thrift struct with nothing in it. Read discards all incoming fields, Write writes
 * an empty struct, and GetProtocolType returns a fixed integer.
 */
namespace protocol {
    [System.Serializable]
    public class C2SPayTollByGoldLoan : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SPayTollByGoldLoan() {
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
                        // Any field that shows up is skipped using its declared type, so
                        // unexpected content never raises an error here.
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SPayTollByGoldLoan");
            oprot.WriteStructBegin(struc);
            // Only Stop is written, marking the end of an empty field list.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SPayTollByGoldLoan(");
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            // The method is static and always returns this same value.
            return 0x17354;
        }

    }

}
