/*
 * Sends an optional ordered list of 32-bit item indexes as Thrift field 1. Assigning through
 * ItemIndexList sets the __isset flag, and Read assigns through that property. Write writes the
 * field only when the flag is true and the list is non-null; otherwise it writes only the Stop
 * marker. A missing field on read is not an error, and the list simply stays null.
 */
namespace protocol {
    [System.Serializable]
    public class C2SPrepareGame : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
        public C2SPrepareGame() {
        }

        private System.Collections.Generic.List<int> _itemIndexList;
        /// <summary>
        /// This is public, so callers can see or clear whether ItemIndexList was assigned. Clearing
        /// it keeps the list in memory but drops it from Write.
        /// </summary>
        public Isset __isset;
        [System.Serializable]
        public struct Isset {
            public bool itemIndexList;
        }

        public System.Collections.Generic.List<int> ItemIndexList {
            get {
                return _itemIndexList;
            }
            set {
                __isset.itemIndexList = true;
                this._itemIndexList = value;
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
                        // Only a List type is accepted for field 1. Any other type is skipped and
                        // the previous value stays.
                        if (field.Type == Thrift.Protocol.TType.List) {
                            {
                                // Unlike a set, the list keeps both order and duplicates: a header
                                // count of 3 with values 2, 2, 5 gives [2, 2, 5].
                                ItemIndexList = new System.Collections.Generic.List<int>();
                                Thrift.Protocol.TList _list30 = iprot.ReadListBegin();
                                for (int _i31 = 0; _i31 < _list30.Count; ++_i31) {
                                    int _elem32 = 0;
                                    _elem32 = iprot.ReadI32();
                                    ItemIndexList.Add(_elem32);
                                }
                                iprot.ReadListEnd();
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
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SPrepareGame");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            // An assigned empty list still writes field 1 with count 0, which is different from
            // omitting the field.
            if (ItemIndexList != null && __isset.itemIndexList) {
                field.Name = "itemIndexList";
                field.Type = Thrift.Protocol.TType.List;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                {
                    // Elements are written in list order, after a header that gives the I32
                    // element type and the current count.
                    oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, ItemIndexList.Count));
                    foreach (int _iter33 in ItemIndexList) {
                        oprot.WriteI32(_iter33);
                    }
                    oprot.WriteListEnd();
                }
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SPrepareGame(");
            __sb.Append("ItemIndexList: ");
            __sb.Append(ItemIndexList);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType() {
            return 0xe2f5;
        }

    }

}
