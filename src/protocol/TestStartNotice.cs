/*
 * Tells test clients how to start: how many clients each thread runs, a list of link addresses, a
 * port range, and an optional started flag. Fields 1, 3, 4 and 5 are required and checked by
 * locals in Read. Field 6, HasStart, is optional and tracked by the public __isset struct that its
 * setter marks. No field 2 is defined, so an incoming field 2 is skipped like any unknown field,
 * and Write sends HasStart only when it was assigned.
 */
namespace protocol
{
    // struct
    [System.SerializableAttribute()]
    public partial class TestStartNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public TestStartNotice()
        {
        }

        /// <summary>
        /// Sets the four required fields only. HasStart is left unassigned, so Write omits field 6
        /// until it is set.
        /// </summary>
        public TestStartNotice(int olClientNumPerThread, System.Collections.Generic.List<string> linkIps, int minPort, int maxPort) : this()
        {
            this.OlClientNumPerThread = olClientNumPerThread;
            this.LinkIps = linkIps;
            this.MinPort = minPort;
            this.MaxPort = maxPort;
        }

        /// <summary>
        /// Hides the base member with new. Because it is static, the identifier is returned only
        /// when called on this class.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 2524;
        }

        /// <summary>
        /// Stored as sent with no check, so zero or negative counts pass Read and Write unchanged.
        /// </summary>
        private int _olClientNumPerThread;

        /// <summary>
        /// 单线程客户端数量
        /// </summary>
        /// <value>
        /// 单个线程启动的TestClient数量
        /// </value>
        public int OlClientNumPerThread
        {
            get
            {
                return _olClientNumPerThread;
            }
            set
            {
                _olClientNumPerThread = value;
            }
        }

        /// <summary>
        /// The setter stores the given reference itself, so the list is shared with whoever
        /// assigned it. Write enumerates it, so it must not change while a message is being
        /// written.
        /// </summary>
        private System.Collections.Generic.List<string> _linkIps;

        /// <summary>
        /// 链接地址列表
        /// </summary>
        /// <value>
        /// 链接地址列表
        /// </value>
        public System.Collections.Generic.List<string> LinkIps
        {
            get
            {
                return _linkIps;
            }
            set
            {
                _linkIps = value;
            }
        }

        /// <summary>
        /// MinPort and MaxPort are independent integers; nothing here requires MinPort to be at
        /// most MaxPort.
        /// </summary>
        private int _minPort;

        /// <summary>
        /// 最小端口号
        /// </summary>
        /// <value>
        /// 最小端口号
        /// </value>
        public int MinPort
        {
            get
            {
                return _minPort;
            }
            set
            {
                _minPort = value;
            }
        }

        private int _maxPort;

        /// <summary>
        /// 最大端口号
        /// </summary>
        /// <value>
        /// 最大端口号
        /// </value>
        public int MaxPort
        {
            get
            {
                return _maxPort;
            }
            set
            {
                _maxPort = value;
            }
        }

        /// <summary>
        /// Tracks only the optional HasStart field. Its flag tells a false that was sent apart from
        /// a field that was never set, which the bool alone cannot.
        /// </summary>
        public Isset __isset;
        [System.SerializableAttribute()]
        public struct Isset
        {
            public bool hasStart;
        }

        private bool _hasStart;

        /// <summary>
        /// 是否已经登录过
        /// </summary>
        /// <value>
        /// 是否已经登录过
        /// </value>
        public bool HasStart
        {
            get
            {
                return _hasStart;
            }
            set
            {
                // The flag is set along with the value, and nothing in this class clears it. Once
                // assigned, HasStart is written on every later Write.
                __isset.hasStart = true;
                _hasStart = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            bool isset_olClientNumPerThread = false;
            // Required fields get local flags, but HasStart has none, so a message without field 6
            // is still accepted.
            bool isset_linkIps = false;
            bool isset_minPort = false;
            bool isset_maxPort = false;
            Thrift.Protocol.TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop)
                {
                    break;
                }

                switch (field.ID)
                {
                    case 1:
                        if (field.Type == Thrift.Protocol.TType.I32)
                        {
                            this.OlClientNumPerThread = iprot.ReadI32();
                            isset_olClientNumPerThread = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 3:
                        if (field.Type == Thrift.Protocol.TType.List)
                        {
                            // A new list is built on each read, replacing any earlier one. A count
                            // of zero yields an empty list, which still satisfies the presence
                            // check.
                            this.LinkIps = new System.Collections.Generic.List<string>();
                            Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                            for (int _i4 = 0; _i4 < _list3.Count; ++_i4)
                            {
                                string _elem5;
                                // Elements come from ReadString in wire order, and duplicates are
                                // kept because a List does not remove them.
                                _elem5 = null;
                                _elem5 = iprot.ReadString();
                                this.LinkIps.Add(_elem5);
                            }

                            iprot.ReadListEnd();
                            isset_linkIps = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 4:
                        if (field.Type == Thrift.Protocol.TType.I32)
                        {
                            this.MinPort = iprot.ReadI32();
                            isset_minPort = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 5:
                        if (field.Type == Thrift.Protocol.TType.I32)
                        {
                            this.MaxPort = iprot.ReadI32();
                            isset_maxPort = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 6:
                        if (field.Type == Thrift.Protocol.TType.Bool)
                        {
                            // Reading field 6 goes through the setter, so a decoded HasStart marks
                            // __isset and is re-sent if this object is written again.
                            this.HasStart = iprot.ReadBool();
                        }
                        else
                        {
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
            // Checks run in ID order after the struct end. A message with fields 1 and 3 but no
            // ports throws at the minPort check.
            if (!isset_olClientNumPerThread)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }

            if (!isset_linkIps)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }

            if (!isset_minPort)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }

            if (!isset_maxPort)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TestStartNotice");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "olClientNumPerThread";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.OlClientNumPerThread);
            oprot.WriteFieldEnd();
            field.Name = "linkIps";
            field.Type = Thrift.Protocol.TType.List;
            // The ID jumps from 1 to 3, matching Read's cases. Keeping these numbers stable
            // matters more than their order in the class.
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            {
                // The list header carries the element type and the current count. LinkIps must
                // therefore be non-null and unchanged for the duration of the loop.
                oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, this.LinkIps.Count));
                foreach (string _iter6 in this.LinkIps)
                {
                    oprot.WriteString(_iter6);
                }

                oprot.WriteListEnd();
            }

            oprot.WriteFieldEnd();
            field.Name = "minPort";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MinPort);
            oprot.WriteFieldEnd();
            field.Name = "maxPort";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MaxPort);
            oprot.WriteFieldEnd();
            // Only the __isset flag is tested. A HasStart explicitly set to false is still sent,
            // while one never assigned is left out.
            if (__isset.hasStart)
            {
                field.Name = "hasStart";
                field.Type = Thrift.Protocol.TType.Bool;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(this.HasStart);
                oprot.WriteFieldEnd();
            }

            // The stop marker ends the field list so the reader's loop can finish; it must come
            // after the last optional field.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("TestStartNotice(");
            __sb.Append("OlClientNumPerThread: ");
            __sb.Append(this.OlClientNumPerThread);
            __sb.Append(",LinkIps: ");
            __sb.Append(this.LinkIps);
            __sb.Append(",MinPort: ");
            __sb.Append(this.MinPort);
            __sb.Append(",MaxPort: ");
            __sb.Append(this.MaxPort);
            __sb.Append(",HasStart: ");
            // Prints HasStart's bool value even when it was never set, so the text does not show
            // whether field 6 would be written.
            __sb.Append(this.HasStart);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
