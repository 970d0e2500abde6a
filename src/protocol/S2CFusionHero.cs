/*
 * Holds three 32-bit integers and an ItemDTO, and converts them to and from a Thrift stream as
 * fields 1 to 4. Setters raise __isset flags. Write sends each integer when it is flagged, and
 * sends the item only when it is flagged and non-null. Read decodes through the setters and hands
 * field 4 to ItemDTO's own Read. ToString prints every value, showing <null> for a missing item,
 * and GetProtocolType returns a fixed number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CFusionHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// The integers default to 0; only the flags tell a zero that was sent from one that was never
    /// set.
    /// </summary>
    private int _exp;
    private int _level;
    private int _gold;
    /// <summary>
    /// Stays null until it is assigned or until Read meets field 4 as a struct.
    /// </summary>
    private ItemDTO _item;

    public int Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public int Gold
    {
      get
      {
        return _gold;
      }
      set
      {
        __isset.gold = true;
        this._gold = value;
      }
    }

    public ItemDTO Item
    {
      get
      {
        return _item;
      }
      set
      {
        __isset.item = true;
        this._item = value;
      }
    }


    /// <summary>
    /// Flags start false, and only the setters raise them. Write tests them, so clearing one by
    /// hand omits that field.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool exp;
      public bool level;
      public bool gold;
      public bool item;
    }

    public S2CFusionHero() {
    }

    /// <summary>
    /// Loops over fields until the stop marker, decoding IDs 1 to 4 when their wire type matches
    /// and skipping everything else. Fields the stream omits keep their earlier values.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new ItemDTO is stored before its fields are read, replacing any earlier item.
              // If ItemDTO.Read fails, Item holds a partly filled object.
              Item = new ItemDTO();
              Item.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CFusionHero");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      // Setting Item = null raises the flag but fails the null check, so the field is omitted. A
      // non-null item writes its own nested struct between the field begin and end markers.
      if (Item != null && __isset.item) {
        field.Name = "item";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Item.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CFusionHero(");
      __sb.Append("Exp: ");
      __sb.Append(Exp);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Item: ");
      // A missing item prints as <null>; otherwise the item's own ToString is inlined.
      __sb.Append(Item== null ? "<null>" : Item.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100335;
    }

  }

}
