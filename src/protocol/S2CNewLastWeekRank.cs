/*
 * Holds a reply with a result code, a remaining-time value, an index flag, last week's rank and a
 * population count, mapped to Thrift fields 1 to 5. Each setter marks its field in __isset. Read
 * fills fields through those setters when both ID and wire type match, and Write emits only the
 * marked fields in ID order, ending with the stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CNewLastWeekRank : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _resultCode;
    /// <summary>
    /// A 64-bit field. Read accepts it only with I64 type, so an I32 sent for it is skipped, not
    /// widened.
    /// </summary>
    private long _leftTime;
    private bool _isIndex;
    private int _lastWeekRank;
    private int _population;

    public ResponseCode ResultCode
    {
      get
      {
        return _resultCode;
      }
      set
      {
        __isset.resultCode = true;
        this._resultCode = value;
      }
    }

    public long LeftTime
    {
      get
      {
        return _leftTime;
      }
      set
      {
        __isset.leftTime = true;
        this._leftTime = value;
      }
    }

    public bool IsIndex
    {
      get
      {
        return _isIndex;
      }
      set
      {
        __isset.isIndex = true;
        this._isIndex = value;
      }
    }

    public int LastWeekRank
    {
      get
      {
        return _lastWeekRank;
      }
      set
      {
        __isset.lastWeekRank = true;
        this._lastWeekRank = value;
      }
    }

    public int Population
    {
      get
      {
        return _population;
      }
      set
      {
        __isset.population = true;
        this._population = value;
      }
    }


    /// <summary>
    /// Presence flags, all false after construction. LastWeekRank and Population read 0 and IsIndex
    /// reads false when unset, so these flags are what distinguish an unset field from a sent zero
    /// or false.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool resultCode;
      public bool leftTime;
      public bool isIndex;
      public bool lastWeekRank;
      public bool population;
    }

    public S2CNewLastWeekRank() {
    }

    /// <summary>
    /// Loops over headers until Stop. A known ID arriving with an unexpected type, or any unknown
    /// ID, is skipped whole, and properties never seen keep their previous values and flags.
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
              ResultCode = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I64) {
              LeftTime = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Read only when the header's type is Bool. Any other type for ID 3 is skipped.
              IsIndex = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LastWeekRank = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Population = iprot.ReadI32();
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
    /// Example: with ResultCode, LeftTime and Population assigned, the output holds fields 1, 2 and
    /// 5 followed by the stop marker. IsIndex and LastWeekRank are absent rather than false and 0.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CNewLastWeekRank");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.resultCode) {
        field.Name = "resultCode";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ResultCode);
        oprot.WriteFieldEnd();
      }
      // LeftTime is written with WriteI64, matching the I64 type in its header, which is the only
      // type Read accepts for field 2.
      if (__isset.leftTime) {
        field.Name = "leftTime";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LeftTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.isIndex) {
        field.Name = "isIndex";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastWeekRank) {
        field.Name = "lastWeekRank";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LastWeekRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.population) {
        field.Name = "population";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Population);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five values regardless of their flags, so unset fields appear as 0 or False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CNewLastWeekRank(");
      __sb.Append("ResultCode: ");
      __sb.Append(ResultCode);
      __sb.Append(",LeftTime: ");
      __sb.Append(LeftTime);
      __sb.Append(",IsIndex: ");
      __sb.Append(IsIndex);
      __sb.Append(",LastWeekRank: ");
      __sb.Append(LastWeekRank);
      __sb.Append(",Population: ");
      __sb.Append(Population);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed identifier for this message type, distinct from the other classes here.
    /// </summary>
    public static int GetProtocolType() {
      return 100023;
    }

  }

}
