/*
 * Carries a list of string item IDs as Thrift field 1, encoded as a list of strings. The ItemIds
 * setter raises __isset.itemIds, Read builds a fresh list sized by the list header's count, and
 * Write emits a String list header carrying ItemIds.Count followed by each element in list order.
 * The using directives bring in List<T> and the Thrift collection types the class builds on.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class C2SSellItem : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private List<string> _itemIds;

    public List<string> ItemIds
    {
      get
      {
        return _itemIds;
      }
      set
      {
        __isset.itemIds = true;
        // Stores the caller's list reference itself, so changes made to that list afterwards show
        // up in the next Write.
        this._itemIds = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool itemIds;
    }

    public C2SSellItem() {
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so reading into the same object twice does
                // not pile up old entries; going through the setter also raises the flag even when
                // the list arrives empty.
                ItemIds = new List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Reads exactly as many strings as the header announces, e.g. a header count of 3
                // gives three ReadString calls, added in wire order.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  ItemIds.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SSellItem");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A non-null empty list is still written, as a list header with count 0, and Read turns that
      // back into an empty, flagged list.
      if (ItemIds != null && __isset.itemIds) {
        field.Name = "itemIds";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares String elements and the element count before any element is
          // written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, ItemIds.Count));
          foreach (string _iter4 in ItemIds)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SSellItem(");
      __sb.Append("ItemIds: ");
      // A null list prints as <null>; otherwise the elements are joined with commas in braces,
      // e.g. a list of a and b prints {a, b}, and an empty list prints {}.
      __sb.Append(ItemIds == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(ItemIds, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and never written into the encoded struct.
    /// </summary>
    public static int GetProtocolType() {
      return 100050;
    }

  }

}
