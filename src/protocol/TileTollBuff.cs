/*
 * Holds a tile toll buff (a TileTollBuffType, a double named Times, a round count and an event id)
 * and moves it through a Thrift protocol. Each setter raises the matching __isset flag, and Write
 * emits only flagged fields. Read walks field headers until Stop, fills properties by field ID,
 * and skips any ID or wire type it does not expect.
 */
namespace protocol
{

  [System.Serializable]
  public class TileTollBuff : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private TileTollBuffType _buffType;
    private double _times;
    private int _leftRound;
    private string _eventId;

    public TileTollBuffType BuffType
    {
      get
      {
        return _buffType;
      }
      set
      {
        // Any assignment marks the field for Write, even the enum's zero value; only clearing
        // __isset.buffType by hand unsets it.
        __isset.buffType = true;
        this._buffType = value;
      }
    }

    public double Times
    {
      get
      {
        return _times;
      }
      set
      {
        __isset.times = true;
        this._times = value;
      }
    }

    public int LeftRound
    {
      get
      {
        return _leftRound;
      }
      set
      {
        __isset.leftRound = true;
        this._leftRound = value;
      }
    }

    public string EventId
    {
      get
      {
        return _eventId;
      }
      set
      {
        __isset.eventId = true;
        this._eventId = value;
      }
    }


    /// <summary>
    /// A new instance has all four flags false, so its Write emits only the Stop marker.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool buffType;
      public bool times;
      public bool leftRound;
      public bool eventId;
    }

    public TileTollBuff() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the struct. Fields absent from the input keep whatever value and flag the
        // instance already had.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The int is cast straight to the enum, so a number with no named TileTollBuffType
              // member is kept as-is.
              BuffType = (TileTollBuffType)iprot.ReadI32();
            } else { 
              // A known ID with the wrong wire type is consumed and dropped, so the stream stays
              // aligned for the next ReadFieldBegin.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Double) {
              Times = iprot.ReadDouble();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LeftRound = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              EventId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TileTollBuff");
      oprot.WriteStructBegin(struc);
      // One TField is reused; each branch overwrites its Name, Type and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.buffType) {
        field.Name = "buffType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)BuffType);
        oprot.WriteFieldEnd();
      }
      if (__isset.times) {
        field.Name = "times";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Times);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftRound) {
        field.Name = "leftRound";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftRound);
        oprot.WriteFieldEnd();
      }
      // The string needs both a raised flag and a non-null value, so EventId = null leaves field 4
      // out.
      if (EventId != null && __isset.eventId) {
        field.Name = "eventId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EventId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values whether or not their flags are set; Times uses current-culture number
    /// formatting.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TileTollBuff(");
      __sb.Append("BuffType: ");
      __sb.Append(BuffType);
      __sb.Append(",Times: ");
      __sb.Append(Times);
      __sb.Append(",LeftRound: ");
      __sb.Append(LeftRound);
      __sb.Append(",EventId: ");
      __sb.Append(EventId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
