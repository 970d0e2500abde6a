/*
 * Carries an item ID string (field 1) and an integer Position (i32 field 2), and converts them to
 * and from a Thrift protocol stream. Setters mark each field in __isset, and Read assigns through
 * them when the ID and wire type match. Write sends the string only when it is flagged and
 * non-null, and sends the integer whenever it is flagged.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SEquipItem : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _itemId;
    private int _position;

    public string ItemId
    {
      get
      {
        return _itemId;
      }
      set
      {
        __isset.itemId = true;
        this._itemId = value;
      }
    }

    public int Position
    {
      get
      {
        return _position;
      }
      set
      {
        __isset.position = true;
        this._position = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool itemId;
      public bool position;
    }

    public C2SEquipItem() {
    }

    /// <summary>
    /// Reading into a reused instance leaves fields missing from the stream at their old values and
    /// flags.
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
              ItemId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Position is taken as read with no range check, so negative values are stored too.
              Position = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SEquipItem");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ItemId != null && __isset.itemId) {
        field.Name = "itemId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemId);
        oprot.WriteFieldEnd();
      }
      // Zero cannot stand for absent here. Position = 0 sets the flag and is written as field 2
      // with 0, while an untouched Position of 0 is left out.
      if (__isset.position) {
        field.Name = "position";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Position);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SEquipItem(");
      __sb.Append("ItemId: ");
      __sb.Append(ItemId);
      __sb.Append(",Position: ");
      // Position is printed even when unset, showing its default 0, so ToString does not reveal
      // whether it is present.
      __sb.Append(Position);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100039;
    }

  }

}
