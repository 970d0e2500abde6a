/*
 * Holds seven 32-bit values, a ResponseCode (Result), a TicketType and five counts (BuleTicketNum,
 * RedTicketNum, CreateRoomTicketNum, CurGold, CurDiamond), and converts them to and from a Thrift
 * protocol stream under field IDs 1 to 7. Each property setter records presence in the shared
 * __isset struct. Write reads those flags to decide which fields to emit. Read assigns through the
 * same setters, so a freshly decoded instance flags exactly the fields that arrived with the
 * expected wire type. ToString gives a text dump of every value.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CBuyTicket : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields are private, so every change goes through a setter and keeps each value
    /// in step with its __isset flag; on a new instance all of them hold 0.
    /// </summary>
    private ResponseCode _result;
    private TicketType _ticketType;
    private int _buleTicketNum;
    private int _redTicketNum;
    private int _createRoomTicketNum;
    private int _curGold;
    private int _curDiamond;

    public ResponseCode Result
    {
      get
      {
        return _result;
      }
      set
      {
        // Any assignment raises the flag, including 0, so Result = 0 still makes Write emit field
        // 1. No setter path clears a flag.
        __isset.result = true;
        this._result = value;
      }
    }

    public TicketType TicketType
    {
      get
      {
        return _ticketType;
      }
      set
      {
        __isset.ticketType = true;
        this._ticketType = value;
      }
    }

    public int BuleTicketNum
    {
      get
      {
        return _buleTicketNum;
      }
      set
      {
        __isset.buleTicketNum = true;
        this._buleTicketNum = value;
      }
    }

    public int RedTicketNum
    {
      get
      {
        return _redTicketNum;
      }
      set
      {
        __isset.redTicketNum = true;
        this._redTicketNum = value;
      }
    }

    public int CreateRoomTicketNum
    {
      get
      {
        return _createRoomTicketNum;
      }
      set
      {
        __isset.createRoomTicketNum = true;
        this._createRoomTicketNum = value;
      }
    }

    public int CurGold
    {
      get
      {
        return _curGold;
      }
      set
      {
        __isset.curGold = true;
        this._curGold = value;
      }
    }

    public int CurDiamond
    {
      get
      {
        return _curDiamond;
      }
      set
      {
        __isset.curDiamond = true;
        this._curDiamond = value;
      }
    }


    /// <summary>
    /// Presence flags are all false on a new instance. The field is public, so clearing a flag by
    /// hand makes Write omit that field while the getter still returns the stored value. Isset is a
    /// struct, so copying __isset copies the flags rather than sharing them.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool result;
      public bool ticketType;
      public bool buleTicketNum;
      public bool redTicketNum;
      public bool createRoomTicketNum;
      public bool curGold;
      public bool curDiamond;
    }

    public S2CBuyTicket() {
    }

    /// <summary>
    /// Reads field headers until a Stop header and dispatches on field ID. Nothing is reset first,
    /// so on a reused instance, fields absent from the new stream keep their old values and flags.
    /// If an ID appears twice, each copy is read in turn and the last one wins.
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
            // The wire type must match as well as the ID. A field 1 arriving as a string is
            // skipped whole, leaving Result and its flag untouched, and the stream stays
            // positioned at the next header.
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast does not check the int, so a number with no matching ResponseCode member
              // is stored as it is.
              Result = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TicketType = (TicketType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              BuleTicketNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RedTicketNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CreateRoomTicketNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurDiamond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 to 7 are skipped, so a sender with extra fields can still be read by
          // this class.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every header is closed here before the next one is read, whether its value was read or
        // skipped.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CBuyTicket");
      oprot.WriteStructBegin(struc);
      // One TField is reused, so each block overwrites Name, Type and ID before WriteFieldBegin
      // and must set all three.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Only flagged fields are written, in ID order. For example, after setting only Result and
      // CurGold, the output holds field 1, field 6 and the stop marker, and a reader sees the
      // other five as unset.
      if (__isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Result);
        oprot.WriteFieldEnd();
      }
      if (__isset.ticketType) {
        field.Name = "ticketType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)TicketType);
        oprot.WriteFieldEnd();
      }
      if (__isset.buleTicketNum) {
        field.Name = "buleTicketNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BuleTicketNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.redTicketNum) {
        field.Name = "redTicketNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RedTicketNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.createRoomTicketNum) {
        field.Name = "createRoomTicketNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CreateRoomTicketNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.curGold) {
        field.Name = "curGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.curDiamond) {
        field.Name = "curDiamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurDiamond);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the receiver's Read loop; field headers follow until it
      // appears.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Ignores the __isset flags, so an unset field prints its default and looks the same as a
    /// value that was actually sent.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CBuyTicket(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",TicketType: ");
      __sb.Append(TicketType);
      __sb.Append(",BuleTicketNum: ");
      __sb.Append(BuleTicketNum);
      __sb.Append(",RedTicketNum: ");
      __sb.Append(RedTicketNum);
      __sb.Append(",CreateRoomTicketNum: ");
      __sb.Append(CreateRoomTicketNum);
      __sb.Append(",CurGold: ");
      __sb.Append(CurGold);
      __sb.Append(",CurDiamond: ");
      __sb.Append(CurDiamond);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static, so it can be called without an instance; each message class in this document returns
    /// a different number.
    /// </summary>
    public static int GetProtocolType() {
      return 100010;
    }

  }

}
