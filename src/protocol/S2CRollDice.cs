/*
 * Carries five optional values over a Thrift protocol stream at field ids 1 to 5: a player enum,
 * two integer points, an integer distance and a boolean flag. Every property setter records
 * presence in __isset, and Read decodes through those setters. Write emits only flagged fields, in
 * id order, before the stop marker. No relation among the values is computed or enforced here, so
 * Distance is stored as received and not derived from Point1 and Point2.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CRollDice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private int _point1;
    private int _point2;
    private int _distance;
    private bool _useOddEven;

    public PlayerEnum PlayerIndex
    {
      get
      {
        return _playerIndex;
      }
      set
      {
        __isset.playerIndex = true;
        this._playerIndex = value;
      }
    }

    public int Point1
    {
      get
      {
        return _point1;
      }
      set
      {
        __isset.point1 = true;
        this._point1 = value;
      }
    }

    public int Point2
    {
      get
      {
        return _point2;
      }
      set
      {
        __isset.point2 = true;
        this._point2 = value;
      }
    }

    public int Distance
    {
      get
      {
        return _distance;
      }
      set
      {
        __isset.distance = true;
        this._distance = value;
      }
    }

    public bool UseOddEven
    {
      get
      {
        return _useOddEven;
      }
      set
      {
        __isset.useOddEven = true;
        this._useOddEven = value;
      }
    }


    /// <summary>
    /// There is one flag per property. They start false and are raised only by setters, so a field
    /// explicitly set to 0 or false can still be told apart from one that was never set.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool point1;
      public bool point2;
      public bool distance;
      public bool useOddEven;
    }

    public S2CRollDice() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The loop ends only at the Stop field. Fields may come in any order, since each one is
        // dispatched by id.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Point1 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Point2 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Distance = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Field 5 alone is read as Bool. If a sender encodes it as an integer, it is skipped,
            // and UseOddEven stays false unless it was set earlier.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              UseOddEven = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids, such as 6, are consumed by Skip so that the following fields still
          // decode.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CRollDice");
      oprot.WriteStructBegin(struc);
      // The same TField instance is reused for each field, with its name, type and id overwritten
      // before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.point1) {
        field.Name = "point1";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Point1);
        oprot.WriteFieldEnd();
      }
      if (__isset.point2) {
        field.Name = "point2";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Point2);
        oprot.WriteFieldEnd();
      }
      if (__isset.distance) {
        field.Name = "distance";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Distance);
        oprot.WriteFieldEnd();
      }
      // A UseOddEven set to false is still written, because only the flag is checked. For example,
      // setting only Point1 = 3 and UseOddEven = false writes fields 2 and 5 and nothing else.
      if (__isset.useOddEven) {
        field.Name = "useOddEven";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(UseOddEven);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All five values are printed regardless of flags, so an unset Point2 shows 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CRollDice(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",Point1: ");
      __sb.Append(Point1);
      __sb.Append(",Point2: ");
      __sb.Append(Point2);
      __sb.Append(",Distance: ");
      __sb.Append(Distance);
      __sb.Append(",UseOddEven: ");
      __sb.Append(UseOddEven);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100339;
    }

  }

}
