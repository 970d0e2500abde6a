/*
 * Carries two enum fields, Type and Category, each sent as a Thrift i32 with IDs 1 and 2, and
 * serializes them on a Thrift protocol. Setting either property marks it in __isset. Read assigns
 * through the properties, and Write writes only marked fields, closing with a stop marker. A field
 * whose wire type is not i32 is skipped on read, leaving that property and its flag unchanged.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SDrawTreasure : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private DrawTreasureType _type;
    private DrawTreasureCategory _category;

    public DrawTreasureType Type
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

    public DrawTreasureCategory Category
    {
      get
      {
        return _category;
      }
      set
      {
        __isset.category = true;
        this._category = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool category;
    }

    public C2SDrawTreasure() {
    }

    /// <summary>
    /// Read does not reset anything first. Reading into a reused instance keeps earlier values and
    /// flags for fields absent from the stream.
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
              Type = (DrawTreasureType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // As with Type, any i32 is accepted and cast. For example, 7 becomes
              // (DrawTreasureCategory)7 even if no member has that value.
              Category = (DrawTreasureCategory)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SDrawTreasure");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Enums are value types, so presence is decided by the flag alone. A Type that was never
      // assigned is not sent, even though it reads as the enum's zero value.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.category) {
        field.Name = "category";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Category);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SDrawTreasure(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Category: ");
      __sb.Append(Category);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100905;
    }

  }

}
