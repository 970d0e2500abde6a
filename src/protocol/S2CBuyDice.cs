/*
 * Carries a ResponseCode, a string DiceId and two integer amounts as Thrift fields 1 to 4. Setters
 * flag each field in __isset. Read decodes through the setters, and Write emits flagged fields in
 * ID order, also skipping DiceId when it is null.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CBuyDice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _status;
    /// <summary>
    /// This is the only reference-typed field here, so it alone is null until assigned and needs
    /// the extra null check in Write.
    /// </summary>
    private string _diceId;
    private int _diamond;
    private int _gold;

    public ResponseCode Status
    {
      get
      {
        return _status;
      }
      set
      {
        __isset.status = true;
        this._status = value;
      }
    }

    public string DiceId
    {
      get
      {
        return _diceId;
      }
      set
      {
        __isset.diceId = true;
        this._diceId = value;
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


    /// <summary>
    /// All four flags start false. Assigning a property sets its flag, even if the new value equals
    /// the current one.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool status;
      public bool diceId;
      public bool diamond;
      public bool gold;
    }

    public S2CBuyDice() {
    }

    /// <summary>
    /// Field 2 must arrive as a String and the others as I32. A type mismatch or an unknown ID is
    /// skipped and leaves the property and its flag unchanged.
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
              // The integer is cast to ResponseCode without checking that it names a defined
              // member.
              Status = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              DiceId = iprot.ReadString();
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
              Gold = iprot.ReadI32();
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
    /// Example: after Status and Gold are assigned, the output holds only fields 1 and 4, then the
    /// stop marker; Diamond is not sent even though it reads as 0.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CBuyDice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.status) {
        field.Name = "status";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Status);
        oprot.WriteFieldEnd();
      }
      // Setting DiceId to null flags it, but this check still leaves it out, so a Read of this
      // output finds DiceId unset.
      if (DiceId != null && __isset.diceId) {
        field.Name = "diceId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DiceId);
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
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null DiceId appends nothing, leaving an empty slot after the label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CBuyDice(");
      __sb.Append("Status: ");
      __sb.Append(Status);
      __sb.Append(",DiceId: ");
      __sb.Append(DiceId);
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed constant, distinct among the classes here.
    /// </summary>
    public static int GetProtocolType() {
      return 100070;
    }

  }

}
