/*
 * Holds one optional string, ItemId, and moves it to and from a Thrift protocol as field ID 1. The
 * setter raises __isset.itemId and Read assigns through it, so any value read from the wire is
 * flagged. Write emits the field only when the flag is raised and the value is non-null, and
 * always closes the struct with a Stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class C2STakeOffItem : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _itemId;

    public string ItemId
    {
      get
      {
        return _itemId;
      }
      set
      {
        // Assigning null still raises the flag; Write's null test keeps that null out of the
        // output.
        __isset.itemId = true;
        this._itemId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool itemId;
    }

    public C2STakeOffItem() {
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
        // A String under ID 1 fills ItemId; any other ID, or ID 1 with another wire type, is
        // skipped without changing ItemId or its flag.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2STakeOffItem");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // With no ItemId or a null one, the output is only the struct header and the Stop marker.
      if (ItemId != null && __isset.itemId) {
        field.Name = "itemId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2STakeOffItem(");
      __sb.Append("ItemId: ");
      // A null ItemId appends nothing, so an empty instance prints as C2STakeOffItem(ItemId: ).
      __sb.Append(ItemId);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and not part of the bytes Write produces.
    /// </summary>
    public static int GetProtocolType() {
      return 100053;
    }

  }

}
