/*
 * Reports per-thread queue backlog counts together with a memory usage record, as a Thrift struct
 * with two required fields. Field 1 is a map from ThreadBasicInfoDTO keys to 32-bit counts, and
 * field 2 is a nested MemoryUsedInfoDTO struct. Read builds a fresh dictionary and a fresh memory
 * object, delegating each key and the memory record to those types' own Read. Write mirrors this
 * by delegating to their Write, so the nested types' encoding must match the peer's as well.
 */
namespace protocol
{
    // struct 上报队列积压信息和内存使用情况信息
    [System.SerializableAttribute()]
    public partial class ReportStatisticMessageQueueCountAndMemeory : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public ReportStatisticMessageQueueCountAndMemeory()
        {
        }

        public ReportStatisticMessageQueueCountAndMemeory(System.Collections.Generic.Dictionary<ThreadBasicInfoDTO, int> messageQueueCount, MemoryUsedInfoDTO memoryInfo) : this()
        {
            this.MessageQueueCount = messageQueueCount;
            this.MemoryInfo = memoryInfo;
        }

        public static new int GetProtocolType()
        {
            return 19434;
        }

        /// <summary>
        /// Keys are ThreadBasicInfoDTO objects, so lookups and duplicate detection depend on how
        /// that type compares for equality.
        /// </summary>
        private System.Collections.Generic.Dictionary<ThreadBasicInfoDTO, int> _messageQueueCount;

        /// <summary>
        /// 队列积压情况
        /// </summary>
        /// <value>
        /// 队列积压情况
        /// key表示线程的信息,
        /// value表示这个线程对应的队列的积压数量
        /// </value>
        public System.Collections.Generic.Dictionary<ThreadBasicInfoDTO, int> MessageQueueCount
        {
            get
            {
                return _messageQueueCount;
            }
            set
            {
                _messageQueueCount = value;
            }
        }

        private MemoryUsedInfoDTO _memoryInfo;

        /// <summary>
        /// 服务器的内存使用情况
        /// </summary>
        /// <value>
        /// 服务器的内存使用量
        /// </value>
        public MemoryUsedInfoDTO MemoryInfo
        {
            get
            {
                return _memoryInfo;
            }
            set
            {
                _memoryInfo = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            bool isset_messageQueueCount = false;
            bool isset_memoryInfo = false;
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
                        if (field.Type == Thrift.Protocol.TType.Map)
                        {
                            // A new dictionary replaces any previous one, so reading into a reused
                            // object never merges old entries with new ones.
                            this.MessageQueueCount = new System.Collections.Generic.Dictionary<ThreadBasicInfoDTO, int>();
                            Thrift.Protocol.TMap _map9 = iprot.ReadMapBegin();
                            // The loop count comes from the map header. A count of zero yields an
                            // empty dictionary, which still counts as present.
                            for (int _i10 = 0; _i10 < _map9.Count; ++_i10)
                            {
                                ThreadBasicInfoDTO _key11;
                                // Each key is a nested struct read in place from the same protocol
                                // and directly followed by its I32 value, matching the pair order
                                // Write produces.
                                _key11 = new ThreadBasicInfoDTO();
                                _key11.Read(iprot);
                                int _val12;
                                _val12 = iprot.ReadI32();
                                // Because this is an indexer assignment, a key equal to an earlier
                                // one overwrites that count instead of throwing. The dictionary
                                // can therefore end up with fewer entries than the header
                                // announced.
                                this.MessageQueueCount[_key11] = _val12;
                            }

                            iprot.ReadMapEnd();
                            isset_messageQueueCount = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 2:
                        if (field.Type == Thrift.Protocol.TType.Struct)
                        {
                            // Any exception from the nested Read propagates out of this method,
                            // leaving this object partly filled.
                            this.MemoryInfo = new MemoryUsedInfoDTO();
                            this.MemoryInfo.Read(iprot);
                            isset_memoryInfo = true;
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
            // Both fields are required. If either is missing or arrived with the wrong wire type,
            // INVALID_DATA is thrown after the struct has been fully consumed.
            if (!isset_messageQueueCount)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }

            if (!isset_memoryInfo)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReportStatisticMessageQueueCountAndMemeory");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "messageQueueCount";
            field.Type = Thrift.Protocol.TType.Map;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                // The map header announces struct keys, I32 values and the current count, and the
                // loop must write exactly that many pairs. The dictionary must therefore not
                // change during Write.
                oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Struct, Thrift.Protocol.TType.I32, this.MessageQueueCount.Count));
                foreach (ThreadBasicInfoDTO _iter13 in this.MessageQueueCount.Keys)
                {
                    _iter13.Write(oprot);
                    // Each value is fetched with the key currently being enumerated, so every
                    // lookup hits an existing entry.
                    oprot.WriteI32(this.MessageQueueCount[_iter13]);
                }

                oprot.WriteMapEnd();
            }

            oprot.WriteFieldEnd();
            field.Name = "memoryInfo";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // MemoryInfo is written with no null test, so Write expects both properties to have
            // been set.
            this.MemoryInfo.Write(oprot);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReportStatisticMessageQueueCountAndMemeory(");
            __sb.Append("MessageQueueCount: ");
            __sb.Append(this.MessageQueueCount);
            __sb.Append(",MemoryInfo: ");
            // Prints <null> for an unset MemoryInfo; otherwise its own ToString supplies the text.
            __sb.Append(this.MemoryInfo == null ? "<null>" : this.MemoryInfo.ToString());
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
