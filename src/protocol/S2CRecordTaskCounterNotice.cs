/*
 * Carries an optional integer task type and an optional map from string keys to integer counters
 * over a Thrift protocol stream. Property setters raise the matching __isset flags, and Read goes
 * through them, so anything decoded is flagged. Write sends field 1 and then field 2 only when
 * they are flagged, and the map only when it is also non-null. Each time field 2 appears, the map
 * is read into a brand-new dictionary.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CRecordTaskCounterNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _taskType;
    private Dictionary<string, int> _taskCounter;

    public int TaskType
    {
      get
      {
        return _taskType;
      }
      set
      {
        __isset.taskType = true;
        this._taskType = value;
      }
    }

    public Dictionary<string, int> TaskCounter
    {
      get
      {
        return _taskCounter;
      }
      set
      {
        __isset.taskCounter = true;
        this._taskCounter = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool taskType;
      public bool taskCounter;
    }

    public S2CRecordTaskCounterNotice() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TaskType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Replacing the dictionary through the setter discards any counters from an
                // earlier assignment rather than merging with them. A key repeated in the stream
                // keeps its last value: entries a→1 then a→3 leave the single entry a→3.
                TaskCounter = new Dictionary<string, int>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  string _key3;
                  int _val4;
                  // Each entry is a string followed by its I32, matching the String/I32 header
                  // that Write emits.
                  _key3 = iprot.ReadString();
                  _val4 = iprot.ReadI32();
                  TaskCounter[_key3] = _val4;
                }
                iprot.ReadMapEnd();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CRecordTaskCounterNotice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.taskType) {
        field.Name = "taskType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TaskType);
        oprot.WriteFieldEnd();
      }
      // A null map is omitted even when flagged, so Write never dereferences it.
      if (TaskCounter != null && __isset.taskCounter) {
        field.Name = "taskCounter";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.I32, TaskCounter.Count));
          // Keys are enumerated and each value is looked up by key. The dictionary must not change
          // during this loop, or enumeration throws.
          foreach (string _iter5 in TaskCounter.Keys)
          {
            oprot.WriteString(_iter5);
            oprot.WriteI32(TaskCounter[_iter5]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CRecordTaskCounterNotice(");
      __sb.Append("TaskType: ");
      __sb.Append(TaskType);
      __sb.Append(",TaskCounter: ");
      // Each entry is rendered by KeyValuePair's ToString, so a map with one entry a→3 prints as
      // {[a, 3]}. A null map prints <null>.
      __sb.Append(TaskCounter == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(TaskCounter, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100338;
    }

  }

}
