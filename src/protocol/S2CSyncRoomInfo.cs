/*
 * Carries three 32-bit integers under field IDs 1 to 3 and reads or writes them as one Thrift
 * struct. Setters mark __isset flags, and Write sends only marked fields in ID order, ending with
 * a Stop marker. Read loops over fields until that marker, assigning known IDs through the setters
 * and skipping the rest.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CSyncRoomInfo : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _leftSecond;
    private int _leftRound;
    private int _roomAsset;

    public int LeftSecond
    {
      get
      {
        return _leftSecond;
      }
      set
      {
        // Marks the field even for 0 or negative values; only the flag decides whether Write sends
        // it.
        __isset.leftSecond = true;
        this._leftSecond = value;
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

    public int RoomAsset
    {
      get
      {
        return _roomAsset;
      }
      set
      {
        __isset.roomAsset = true;
        this._roomAsset = value;
      }
    }


    /// <summary>
    /// A fresh instance has all three flags false, so writing it yields just an empty struct with a
    /// Stop marker.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool leftSecond;
      public bool leftRound;
      public bool roomAsset;
    }

    public S2CSyncRoomInfo() {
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
        // Dispatch is by ID, not by name or position, so fields may arrive in any order; a
        // repeated ID simply overwrites the earlier value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LeftSecond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LeftRound = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RoomAsset = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skip consumes the whole unknown value, keeping the stream aligned for the next field
          // header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CSyncRoomInfo");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: after assigning only LeftRound = 2, only field 2 is written, and a reader gets
      // LeftSecond and RoomAsset as unflagged zeros.
      if (__isset.leftSecond) {
        field.Name = "leftSecond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftSecond);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftRound) {
        field.Name = "leftRound";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftRound);
        oprot.WriteFieldEnd();
      }
      if (__isset.roomAsset) {
        field.Name = "roomAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RoomAsset);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints values regardless of flags, so an unset field and a field set to 0 look the same
    /// here.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CSyncRoomInfo(");
      __sb.Append("LeftSecond: ");
      __sb.Append(LeftSecond);
      __sb.Append(",LeftRound: ");
      __sb.Append(LeftRound);
      __sb.Append(",RoomAsset: ");
      __sb.Append(RoomAsset);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed per class and different from the numbers of the other classes shown.
    /// </summary>
    public static int GetProtocolType() {
      return 100008;
    }

  }

}
