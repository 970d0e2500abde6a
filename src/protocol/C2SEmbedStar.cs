/*
 * Carries an album config ID string (field 1) and a set of task config ID strings (field 2), and
 * converts them to and from a Thrift protocol stream. Setters mark presence in __isset. Read
 * builds a fresh THashSet element by element from the wire set. Write sends each field only when
 * it is marked and non-null, writing the set's element type and count before its elements.
 * ToString lists the set's contents, or shows a null set as <null>.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class C2SEmbedStar : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _albumConfigId;
    private THashSet<string> _taskConfigIds;

    public string AlbumConfigId
    {
      get
      {
        return _albumConfigId;
      }
      set
      {
        __isset.albumConfigId = true;
        this._albumConfigId = value;
      }
    }

    public THashSet<string> TaskConfigIds
    {
      get
      {
        return _taskConfigIds;
      }
      set
      {
        __isset.taskConfigIds = true;
        this._taskConfigIds = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool albumConfigId;
      public bool taskConfigIds;
    }

    public C2SEmbedStar() {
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
            if (field.Type == Thrift.Protocol.TType.String) {
              AlbumConfigId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A new set replaces any previous one on each read, so elements from an earlier
                // read are not merged in.
                TaskConfigIds = new THashSet<string>();
                Thrift.Protocol.TSet _set1 = iprot.ReadSetBegin();
                // The loop runs exactly the count given in the set header. With a count of 0 it
                // adds nothing, and TaskConfigIds ends as an empty set, not null.
                for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  // A repeated string in the input adds nothing new, so the set can end up holding
                  // fewer entries than the header count.
                  TaskConfigIds.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SEmbedStar");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AlbumConfigId != null && __isset.albumConfigId) {
        field.Name = "albumConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AlbumConfigId);
        oprot.WriteFieldEnd();
      }
      if (TaskConfigIds != null && __isset.taskConfigIds) {
        field.Name = "taskConfigIds";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from TaskConfigIds.Count. The set must not change between
          // here and the loop below, or the count and the elements written would disagree.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.String, TaskConfigIds.Count));
          foreach (string _iter4 in TaskConfigIds)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SEmbedStar(");
      __sb.Append("AlbumConfigId: ");
      __sb.Append(AlbumConfigId);
      __sb.Append(",TaskConfigIds: ");
      __sb.Append(TaskConfigIds == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(TaskConfigIds, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100036;
    }

  }

}
