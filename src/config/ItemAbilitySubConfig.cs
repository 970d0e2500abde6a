/*
 * Couples a string type with a list of integer lists under fields 1 and 2, where each inner list
 * is read and written as its own Thrift list. Read and Write are symmetric: the outer header gives
 * the number of inner lists, and each inner list then carries its own I32 header and values. Read
 * skips unknown or mistyped fields. Write leaves out any field that was never assigned or is still
 * null.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class ItemAbilitySubConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _type;
    private List<List<int>> _number;

    public string Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public List<List<int>> Number
    {
      get
      {
        return _number;
      }
      set
      {
        __isset.number = true;
        this._number = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool number;
    }

    public ItemAbilitySubConfig() {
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
              Type = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each Read starts a new outer list, so data from a previous Read is dropped
                // rather than merged.
                Number = new List<List<int>>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  List<int> _elem3;
                  {
                    // Every inner list is allocated fresh, so an inner count of 0 yields an empty
                    // list, never a null one.
                    _elem3 = new List<int>();
                    Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                    for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                    {
                      int _elem6;
                      _elem6 = iprot.ReadI32();
                      _elem3.Add(_elem6);
                    }
                    // Each inner ReadListBegin is paired with this ReadListEnd before the next
                    // inner list starts, which matches the writer's nesting.
                    iprot.ReadListEnd();
                  }
                  Number.Add(_elem3);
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
        // ReadFieldEnd follows every field, including skipped ones, before the next field header
        // is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ItemAbilitySubConfig");
      oprot.WriteStructBegin(struc);
      // The same TField is reused for both fields, with its name, type and ID reset before each
      // write.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Type != null && __isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type);
        oprot.WriteFieldEnd();
      }
      if (Number != null && __isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The outer header declares List elements. For example, [[1, 2], [3]] writes a count of
          // 2, then an I32 header of count 2 with 1 and 2, then an I32 header of count 1 with 3.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.List, Number.Count));
          foreach (List<int> _iter7 in Number)
          {
            {
              // Every inner list must be non-null, since its Count is read for this header.
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, _iter7.Count));
              foreach (int _iter8 in _iter7)
              {
                oprot.WriteI32(_iter8);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ItemAbilitySubConfig(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Number: ");
      __sb.Append(Number == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Number, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
