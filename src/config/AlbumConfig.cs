/*
 * Describes an album entry and serializes it as a Thrift struct with field IDs 1 to 5. The entry
 * holds two string ids, an integer quality, a list of strings and a nested EquipRewardConfig.
 * Property setters raise the matching __isset flags; Read assigns through those setters as each
 * field arrives, and Write consults the flags to decide which fields to emit. The nested reward is
 * read and written by calling EquipRewardConfig's own Read and Write, so its encoding sits inline
 * inside this struct's.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class AlbumConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _heroId;
    private int _quality;
    private List<string> _taskList;
    private EquipRewardConfig _equipReward;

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

    public string HeroId
    {
      get
      {
        return _heroId;
      }
      set
      {
        __isset.heroId = true;
        this._heroId = value;
      }
    }

    /// <summary>
    /// An int cannot be null, so Quality's only presence marker is __isset.quality; 0 is both the
    /// default and a valid value.
    /// </summary>
    public int Quality
    {
      get
      {
        return _quality;
      }
      set
      {
        __isset.quality = true;
        this._quality = value;
      }
    }

    public List<string> TaskList
    {
      get
      {
        return _taskList;
      }
      set
      {
        __isset.taskList = true;
        this._taskList = value;
      }
    }

    public EquipRewardConfig EquipReward
    {
      get
      {
        return _equipReward;
      }
      set
      {
        __isset.equipReward = true;
        this._equipReward = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool heroId;
      public bool quality;
      public bool taskList;
      public bool equipReward;
    }

    public AlbumConfig() {
    }

    /// <summary>
    /// Fields may arrive in any order; each one is matched by ID, and a type check guards every
    /// case.
    /// </summary>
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
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              HeroId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Quality = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is created before its header is read, so an encoded count of 0 leaves
                // an empty, flagged TaskList rather than null.
                TaskList = new List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  // Elements are appended in stream order, so TaskList keeps the order the writer
                  // used.
                  TaskList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh EquipRewardConfig is created for each occurrence of field 5, and its Read
              // consumes the nested struct from the stream.
              EquipReward = new EquipRewardConfig();
              EquipReward.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AlbumConfig");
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
      if (HeroId != null && __isset.heroId) {
        field.Name = "heroId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HeroId);
        oprot.WriteFieldEnd();
      }
      // Unlike the reference fields, Quality is written whenever its flag is set. Quality = 0
      // assigned explicitly is sent as I32 0. An object that never set Quality sends no field 3,
      // and a reader gets 0 with the flag false.
      if (__isset.quality) {
        field.Name = "quality";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Quality);
        oprot.WriteFieldEnd();
      }
      if (TaskList != null && __isset.taskList) {
        field.Name = "taskList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header carries the element type and TaskList.Count, which the reader uses as its
          // loop bound.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, TaskList.Count));
          foreach (string _iter4 in TaskList)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (EquipReward != null && __isset.equipReward) {
        field.Name = "equipReward";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        // The nested struct writes itself between this field's begin and end markers.
        EquipReward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AlbumConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",HeroId: ");
      __sb.Append(HeroId);
      __sb.Append(",Quality: ");
      __sb.Append(Quality);
      __sb.Append(",TaskList: ");
      // TaskList prints as {a, b} and a null list prints <null>, while a null Id or HeroId prints
      // as nothing.
      __sb.Append(TaskList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(TaskList, __x => __x.ToString())) + "}");
      __sb.Append(",EquipReward: ");
      __sb.Append(EquipReward== null ? "<null>" : EquipReward.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
