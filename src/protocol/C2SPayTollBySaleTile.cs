/*
 * Describes an optional set of 32-bit integer tile indexes as Thrift field 1. The property setter
 * records each assignment in the public __isset flags, and Read assigns through that property.
 * Write emits field 1 only when the flag is set and the value is non-null, so an untouched
 * instance serializes to an empty struct. Nothing is required on read, so a missing field leaves
 * the property null.
 */
namespace protocol {
    [System.Serializable]
    public class C2SPayTollBySaleTile : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SPayTollBySaleTile() {
        }

        private Thrift.Collections.THashSet<int> _soldTileIndexSet;
        /// <summary>
        /// This tracks whether SoldTileIndexSet has been assigned. Assigning null still sets the
        /// flag, but Write also checks for null and then omits the field.
        /// </summary>
        public Isset __isset;
        [System.Serializable]
        public struct Isset {
            public bool soldTileIndexSet;
        }

        public Thrift.Collections.THashSet<int> SoldTileIndexSet {
            get {
                return _soldTileIndexSet;
            }
            set {
                __isset.soldTileIndexSet = true;
                this._soldTileIndexSet = value;
            }
        }
        public void Read(Thrift.Protocol.TProtocol iprot) {
            iprot.ReadStructBegin();
            while (true) {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) {
                    break;
                }
                switch (field.ID) {
                    case 1:
                        // A field 1 of the wrong type is skipped, and the property keeps whatever
                        // value it had before.
                        if (field.Type == Thrift.Protocol.TType.Set) {
                            {
                                // Assigning through the property marks the field as set, so a
                                // message that was read will write the set back out. Repeated
                                // indexes collapse: a header count of 3 with values 4, 4, 7 yields
                                // {4, 7}.
                                SoldTileIndexSet = new Thrift.Collections.THashSet<int>();
                                Thrift.Protocol.TSet _set26 = iprot.ReadSetBegin();
                                for (int _i27 = 0; _i27 < _set26.Count; ++_i27) {
                                    int _elem28 = 0;
                                    _elem28 = iprot.ReadI32();
                                    SoldTileIndexSet.Add(_elem28);
                                }
                                iprot.ReadSetEnd();
                            }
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
        }
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SPayTollBySaleTile");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            // Both checks are needed. The flag alone would let an assigned null reach Count, and
            // the null test alone would send a set that was never assigned.
            if (SoldTileIndexSet != null && __isset.soldTileIndexSet) {
                field.Name = "soldTileIndexSet";
                field.Type = Thrift.Protocol.TType.Set;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                {
                    // The header gives the I32 element type and the count. For example, {3, 5}
                    // produces a count of 2 followed by both values, in the set's enumeration
                    // order.
                    oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, SoldTileIndexSet.Count));
                    foreach (int _iter29 in SoldTileIndexSet) {
                        oprot.WriteI32(_iter29);
                    }
                    oprot.WriteSetEnd();
                }
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SPayTollBySaleTile(");
            __sb.Append("SoldTileIndexSet: ");
            __sb.Append(SoldTileIndexSet);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            return 0xf845;
        }

    }

}
