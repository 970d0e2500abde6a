/*
 * Describes one task record with an id, a name, an integer type, an integer limit, a string limit
 * and a nested EquipRewardConfig reward, and converts it to and from a Thrift protocol as fields 1
 * to 6. Every setter turns on a flag in __isset. Read assigns through those setters and reads the
 * reward with the reward's own Read, while Write emits each field only when its flag is set. The
 * integer fields cannot be null, so for them the flag alone decides whether they are written.
 */
namespace config
{

  [System.Serializable]
  public class TaskConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _taskName;
    /// <summary>
    /// Value-type fields default to 0, so __isset is the only way to tell an explicit 0 from a
    /// field that was never assigned.
    /// </summary>
    private int _taskType;
    private int _taskLimit01;
    private string _taskLimit02;
    private EquipRewardConfig _taskReward;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string TaskName
    {
      get
      {
        return _taskName;
      }
      set
      {
        __isset.taskName = true;
        this._taskName = value;
      }
    }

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

    public int TaskLimit01
    {
      get
      {
        return _taskLimit01;
      }
      set
      {
        __isset.taskLimit01 = true;
        this._taskLimit01 = value;
      }
    }

    public string TaskLimit02
    {
      get
      {
        return _taskLimit02;
      }
      set
      {
        __isset.taskLimit02 = true;
        this._taskLimit02 = value;
      }
    }

    public EquipRewardConfig TaskReward
    {
      get
      {
        return _taskReward;
      }
      set
      {
        __isset.taskReward = true;
        this._taskReward = value;
      }
    }


    /// <summary>
    /// There are six flags, one per field. They start false and are set by the property setters,
    /// including the ones Read calls.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool taskName;
      public bool taskType;
      public bool taskLimit01;
      public bool taskLimit02;
      public bool taskReward;
    }

    public TaskConfig() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may arrive in any order. Fields absent from the stream leave their current values
        // and flags untouched.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              TaskName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Both the ID and the wire type must match. An I32 field sent with another type is
            // skipped, and TaskType keeps its old value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              TaskType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TaskLimit01 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              TaskLimit02 = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new reward object is created before reading, so the nested struct never merges
              // into a previous one.
              TaskReward = new EquipRewardConfig();
              TaskReward.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // IDs other than 1 to 6 are skipped, so data with extra fields still reads.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TaskConfig");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (TaskName != null && __isset.taskName) {
        field.Name = "taskName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TaskName);
        oprot.WriteFieldEnd();
      }
      // Only the flag is checked here. After TaskType = 0 the field is written with value 0, but
      // on a new instance it is left out.
      if (__isset.taskType) {
        field.Name = "taskType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TaskType);
        oprot.WriteFieldEnd();
      }
      if (__isset.taskLimit01) {
        field.Name = "taskLimit01";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TaskLimit01);
        oprot.WriteFieldEnd();
      }
      if (TaskLimit02 != null && __isset.taskLimit02) {
        field.Name = "taskLimit02";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TaskLimit02);
        oprot.WriteFieldEnd();
      }
      if (TaskReward != null && __isset.taskReward) {
        field.Name = "taskReward";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        // The reward writes its own nested struct between this field's begin and end markers.
        TaskReward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TaskConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",TaskName: ");
      __sb.Append(TaskName);
      __sb.Append(",TaskType: ");
      // Integers print as numbers even when unset, so an unset TaskType shows as 0. A null
      // TaskReward shows as <null>, and null strings show as nothing.
      __sb.Append(TaskType);
      __sb.Append(",TaskLimit01: ");
      __sb.Append(TaskLimit01);
      __sb.Append(",TaskLimit02: ");
      __sb.Append(TaskLimit02);
      __sb.Append(",TaskReward: ");
      __sb.Append(TaskReward== null ? "<null>" : TaskReward.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
