/*
 * Reports the outcome of an item draw as a five-field Thrift struct: a response code, an optional
 * nested ItemDTO, two integer amounts and a 64-bit seconds value. Each setter raises its flag in
 * __isset, and Read assigns through the setters, building a new ItemDTO and letting it read its
 * own fields. Write walks IDs 1 to 5 and emits a field only when flagged, and for Item only when
 * it is also non-null. ToString prints every value, shows "<null>" for a missing Item, and
 * GetProtocolType returns a fixed number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CDrawItem : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _result;
    /// <summary>
    /// This is the only reference-type field here and the only one that Write and ToString test for
    /// null.
    /// </summary>
    private ItemDTO _item;
    private int _diamond;
    private int _cheapDrawMoney;
    private long _leftSeconds;

    public ResponseCode Result
    {
      get
      {
        return _result;
      }
      set
      {
        // Assigning any ResponseCode, even the zero value, flags field 1 so it is sent.
        __isset.result = true;
        this._result = value;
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
        // Assigning null still raises the flag, but Write then skips field 2 because of its null
        // check.
        __isset.item = true;
        this._item = value;
      }
    }

    public int Diamond
    {
      get
      {
        return _diamond;
      }
      set
      {
        __isset.diamond = true;
        this._diamond = value;
      }
    }

    public int CheapDrawMoney
    {
      get
      {
        return _cheapDrawMoney;
      }
      set
      {
        __isset.cheapDrawMoney = true;
        this._cheapDrawMoney = value;
      }
    }

    public long LeftSeconds
    {
      get
      {
        return _leftSeconds;
      }
      set
      {
        __isset.leftSeconds = true;
        this._leftSeconds = value;
      }
    }


    /// <summary>
    /// There is one flag per field. Read raises a flag only for a field that arrived with the
    /// expected type, so an unflagged field after Read was missing or mistyped in the input.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool result;
      public bool item;
      public bool diamond;
      public bool cheapDrawMoney;
      public bool leftSeconds;
    }

    public S2CDrawItem() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The integer is cast to ResponseCode without checking that it names a defined
              // member.
              Result = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh ItemDTO replaces any earlier Item before decoding, so a repeated field 2
              // keeps only the last one. The nested Read consumes the whole inner struct up to its
              // own stop marker.
              Item = new ItemDTO();
              Item.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Diamond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CheapDrawMoney = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // LeftSeconds must arrive as I64. An I32 field 5 is skipped, and the previous value
            // stays.
            if (field.Type == Thrift.Protocol.TType.I64) {
              LeftSeconds = iprot.ReadI64();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CDrawItem");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // For example, a reply with only Result set writes field 1 followed by the stop marker. A
      // reader then sees Item as null and the three numbers unflagged at 0.
      if (__isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Result);
        oprot.WriteFieldEnd();
      }
      // The flag and a non-null Item are both required. The nested struct is written between the
      // field header and the field end, mirroring how Read expects it.
      if (Item != null && __isset.item) {
        field.Name = "item";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Item.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.diamond) {
        field.Name = "diamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Diamond);
        oprot.WriteFieldEnd();
      }
      if (__isset.cheapDrawMoney) {
        field.Name = "cheapDrawMoney";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CheapDrawMoney);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftSeconds) {
        field.Name = "leftSeconds";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LeftSeconds);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CDrawItem(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",Item: ");
      // Item is the one member tested for null here. A missing Item prints as "<null>" instead of
      // calling ToString on it.
      __sb.Append(Item== null ? "<null>" : Item.ToString());
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",CheapDrawMoney: ");
      __sb.Append(CheapDrawMoney);
      __sb.Append(",LeftSeconds: ");
      __sb.Append(LeftSeconds);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100327;
    }

  }

}
