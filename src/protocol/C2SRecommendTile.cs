/*
 * Wraps one required 32-bit tile index as Thrift field 1. Read fails if the field never arrives,
 * and Write always emits it, so an instance built with the parameterless constructor sends 0.
 */
namespace protocol {
    [System.Serializable]
    public class C2SRecommendTile : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SRecommendTile() {
        }
        public C2SRecommendTile(int tileIndex) : this() {
            TileIndex = tileIndex;
        }
        public int TileIndex {
            get;
            set;
        }
        public void Read(Thrift.Protocol.TProtocol iprot) {
            // This flag is set only when field 1 arrives as I32. Otherwise the value is skipped
            // and the check after the loop throws.
            bool isset_TileIndex = false;
            iprot.ReadStructBegin();
            while (true) {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) {
                    break;
                }
                switch (field.ID) {
                    case 1:
                        if (field.Type == Thrift.Protocol.TType.I32) {
                            TileIndex = iprot.ReadI32();
                            isset_TileIndex = true;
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
            // The exception comes after ReadStructEnd, so the struct has been fully consumed when
            // the message is rejected, and TileIndex keeps its previous value.
            if (!isset_TileIndex)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SRecommendTile");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "tileIndex";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // No range check is made on either side, so any int, including a negative one, is sent
            // as it is.
            oprot.WriteI32(TileIndex);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SRecommendTile(");
            __sb.Append("TileIndex: ");
            // This produces text such as C2SRecommendTile(TileIndex: 7).
            __sb.Append(TileIndex);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            return 0x284c;
        }

    }

}
