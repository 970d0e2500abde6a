/*
 * Carries a report that pairs per-thread message queue counts with one memory-usage record,
 * serialized with Thrift. Read rebuilds both fields from a protocol stream, skipping unknown or
 * mistyped fields, and throws if either field is absent. Write emits field 1 as a map from thread
 * info struct to i32, then field 2 as a struct, then a stop marker. Read and Write mirror each
 * other, so a field ID or wire type changed in one must be changed in the other.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  [Serializable]
  public class ReportGameMessageQueueCountAndMemeory : TAbstractBase, TBase {

    public ReportGameMessageQueueCountAndMemeory() {
    }

    public ReportGameMessageQueueCountAndMemeory(Dictionary<ThreadBasicInfoDTO, int> messageQueueCount, MemoryUsedInfoDTO memoryInfo) : this() {
      this.MessageQueueCount = messageQueueCount;
      this.MemoryInfo = memoryInfo;
    }

    /// <summary>
    /// Returns a fixed number for this class; it is static, so no instance is needed, and neither
    /// Read nor Write uses it.
    /// </summary>
    public static int GetProtocolType() {
      return 60374;
    }

    public Dictionary<ThreadBasicInfoDTO, int> MessageQueueCount { get; set; }

    public MemoryUsedInfoDTO MemoryInfo { get; set; }

    public void Read (TProtocol iprot)
    {
      // These local flags record which required fields arrived. They are checked only after the
      // stop marker, so the fields may come in any order.
      bool isset_messageQueueCount = false;
      bool isset_memoryInfo = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Map) {
              {
                // A fresh dictionary replaces any earlier one, so a repeated field 1 keeps only
                // the last map. If two keys compare equal, the later count overwrites the earlier
                // one and the dictionary ends with fewer entries than the header's Count.
                MessageQueueCount = new Dictionary<ThreadBasicInfoDTO, int>();
                TMap _map90 = iprot.ReadMapBegin();
                for( int _i91 = 0; _i91 < _map90.Count; ++_i91)
                {
                  ThreadBasicInfoDTO _key92;
                  int _val93;
                  _key92 = new ThreadBasicInfoDTO();
                  _key92.Read(iprot);
                  _val93 = iprot.ReadI32();
                  MessageQueueCount[_key92] = _val93;
                }
                iprot.ReadMapEnd();
              }
              isset_messageQueueCount = true;
            } else { 
              // A field 1 with the wrong wire type is skipped and its flag stays false, which
              // leads to the INVALID_DATA throw after the loop.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              MemoryInfo = new MemoryUsedInfoDTO();
              MemoryInfo.Read(iprot);
              isset_memoryInfo = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_messageQueueCount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_memoryInfo)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ReportGameMessageQueueCountAndMemeory");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "messageQueueCount";
      field.Type = TType.Map;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares key type Struct, value type I32 and the entry count, which must
        // equal the number of pairs the loop writes. MessageQueueCount and MemoryInfo must both be
        // non-null here because their members are used without a check.
        oprot.WriteMapBegin(new TMap(TType.Struct, TType.I32, MessageQueueCount.Count));
        foreach (ThreadBasicInfoDTO _iter94 in MessageQueueCount.Keys)
        {
          _iter94.Write(oprot);
          oprot.WriteI32(MessageQueueCount[_iter94]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "memoryInfo";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      MemoryInfo.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ReportGameMessageQueueCountAndMemeory(");
      __sb.Append("MessageQueueCount: ");
      // This appends the dictionary's own ToString, which gives its type name rather than its
      // entries.
      __sb.Append(MessageQueueCount);
      __sb.Append(",MemoryInfo: ");
      __sb.Append(MemoryInfo== null ? "<null>" : MemoryInfo.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
