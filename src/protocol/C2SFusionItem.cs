/*
 * Serializes a request with a string, MainItem (field 1), and a list of strings, AdditionalItems
 * (field 2), to and from Thrift. Setters raise the __isset flags, Read assigns through them as
 * fields arrive, and Write emits each field only when it is both flagged and non-null. The list
 * goes over the wire as an element type and a count, followed by the strings in order.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class C2SFusionItem : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _mainItem;
    /// <summary>
    /// A list, so unlike a set it keeps both the order and any repeated entries sent by the other
    /// side.
    /// </summary>
    private List<string> _additionalItems;

    public string MainItem
    {
      get
      {
        return _mainItem;
      }
      set
      {
        __isset.mainItem = true;
        this._mainItem = value;
      }
    }

    public List<string> AdditionalItems
    {
      get
      {
        return _additionalItems;
      }
      set
      {
        __isset.additionalItems = true;
        this._additionalItems = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool mainItem;
      public bool additionalItems;
    }

    public C2SFusionItem() {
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
              MainItem = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier value, so a field read later in the same stream
                // wins over an earlier one.
                AdditionalItems = new List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Reads exactly the header's count; for example, a count of 2 followed by "x", "x"
                // yields a list of two equal strings.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  AdditionalItems.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SFusionItem");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (MainItem != null && __isset.mainItem) {
        field.Name = "mainItem";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MainItem);
        oprot.WriteFieldEnd();
      }
      // An empty list is still written as a header with count 0; only a null list or an unset flag
      // drops the field.
      if (AdditionalItems != null && __isset.additionalItems) {
        field.Name = "additionalItems";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken before the loop, so the list must stay unchanged while it is
          // being written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, AdditionalItems.Count));
          foreach (string _iter4 in AdditionalItems)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SFusionItem(");
      __sb.Append("MainItem: ");
      __sb.Append(MainItem);
      __sb.Append(",AdditionalItems: ");
      // A null list prints as <null>; otherwise the elements are joined with ", " inside braces,
      // e.g. {x, y}.
      __sb.Append(AdditionalItems == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(AdditionalItems, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100041;
    }

  }

}
