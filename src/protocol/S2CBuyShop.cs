/*
 * Carries a ResponseCode plus three integer amounts as Thrift fields 1 to 4, all encoded as I32.
 * Each setter flags its field in __isset, Read fills fields through the setters, and Write emits
 * only the flagged ones, so an amount of 0 is sent only if it was assigned.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CBuyShop : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// All four backing values are value types, so none can be null and Write needs only the flags.
    /// </summary>
    private ResponseCode _result;
    private int _gold;
    private int _diamond;
    private int _clover;

    public ResponseCode Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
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

    public int Clover
    {
      get
      {
        return _clover;
      }
      set
      {
        __isset.clover = true;
        this._clover = value;
      }
    }


    /// <summary>
    /// Flags start false on construction; Read sets a flag only for a field it actually decoded.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool result;
      public bool gold;
      public bool diamond;
      public bool clover;
    }

    public S2CBuyShop() {
    }

    /// <summary>
    /// Every field here expects I32. A field with another type or an unknown ID is skipped, and if
    /// an ID appears twice the later value overwrites the earlier one.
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
              // The cast does no validation, so an unlisted code still lands in Result as a
              // numeric enum value.
              Result = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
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
              Clover = iprot.ReadI32();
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

    /// <summary>
    /// Example: with Result and Clover assigned, the output is field 1, field 4 and the stop
    /// marker; Read on that data leaves the gold and diamond flags false.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CBuyShop");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, with its name, type and ID reset before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Result);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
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
      if (__isset.clover) {
        field.Name = "clover";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clover);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values regardless of flags, so unset amounts appear as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CBuyShop(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",Clover: ");
      __sb.Append(Clover);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed constant returned by this class.
    /// </summary>
    public static int GetProtocolType() {
      return 100901;
    }

  }

}
