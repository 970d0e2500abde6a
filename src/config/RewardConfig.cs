/*
 * Describes one reward record as an Id string plus a list of RewardContentSubConfig items. It
 * serializes both through Thrift, as field 1 (String) and field 2 (List of Struct). Read appends
 * each list element after that element's own Read has consumed its bytes. Write emits the list
 * header with the element count before writing each item in list order, so order is preserved
 * across a round trip. The setters flip __isset flags that Write checks.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class RewardConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private List<RewardContentSubConfig> _fixedRewardList;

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

    public List<RewardContentSubConfig> FixedRewardList
    {
      get
      {
        return _fixedRewardList;
      }
      set
      {
        __isset.fixedRewardList = true;
        this._fixedRewardList = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool fixedRewardList;
    }

    public RewardConfig() {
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
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Creates a fresh list for each occurrence of field 2, and elements are appended
                // in stream order. An empty list (count 0) still leaves a non-null, empty
                // FixedRewardList with its flag set.
                FixedRewardList = new List<RewardContentSubConfig>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  RewardContentSubConfig _elem3;
                  _elem3 = new RewardContentSubConfig();
                  _elem3.Read(iprot);
                  FixedRewardList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RewardConfig");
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
      // An empty list is still written with count 0, while a null list is omitted entirely.
      // Readers tell these apart as an empty list versus an unset field.
      if (FixedRewardList != null && __isset.fixedRewardList) {
        field.Name = "fixedRewardList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Every element must be non-null, since Write is invoked on each one.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, FixedRewardList.Count));
          foreach (RewardContentSubConfig _iter4 in FixedRewardList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RewardConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",FixedRewardList: ");
      // Elements print through their own ToString inside braces, for example
      // {RewardContentSubConfig(Type: 1,Code: x,Amount: 5)}.
      __sb.Append(FixedRewardList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(FixedRewardList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
