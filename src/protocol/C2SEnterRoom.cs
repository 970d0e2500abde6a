/*
 * Carries a room entry request of three fields: two string config IDs (fields 1 and 2) and a
 * RoomType enum sent as i32 (field 3). It serializes them on a Thrift protocol. Each setter
 * records presence in __isset, and Read assigns through the setters in whatever order fields
 * arrive. Write emits fields in ID order and then a stop marker. Strings need a set flag and a
 * non-null value to be written, while the enum needs only its flag.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SEnterRoom : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _battleConfigId;
    private string _mapConfigId;
    private RoomType _roomType;

    public string BattleConfigId
    {
      get
      {
        return _battleConfigId;
      }
      set
      {
        __isset.battleConfigId = true;
        this._battleConfigId = value;
      }
    }

    public string MapConfigId
    {
      get
      {
        return _mapConfigId;
      }
      set
      {
        __isset.mapConfigId = true;
        this._mapConfigId = value;
      }
    }

    public RoomType RoomType
    {
      get
      {
        return _roomType;
      }
      set
      {
        __isset.roomType = true;
        this._roomType = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool battleConfigId;
      public bool mapConfigId;
      public bool roomType;
    }

    public C2SEnterRoom() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. Its ID picks the branch, and its wire type must also
        // match, or the value is skipped.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              BattleConfigId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              MapConfigId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The integer is cast to RoomType without checking that it names a member.
              RoomType = (RoomType)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SEnterRoom");
      oprot.WriteStructBegin(struc);
      // The single TField is overwritten for each field written, so every branch sets Name, Type
      // and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (BattleConfigId != null && __isset.battleConfigId) {
        field.Name = "battleConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BattleConfigId);
        oprot.WriteFieldEnd();
      }
      if (MapConfigId != null && __isset.mapConfigId) {
        field.Name = "mapConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MapConfigId);
        oprot.WriteFieldEnd();
      }
      // A RoomType that was never assigned is not sent, even though the property reads as the
      // enum's zero value. Assigning that same value explicitly makes Write send field 3 with 0.
      if (__isset.roomType) {
        field.Name = "roomType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RoomType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SEnterRoom(");
      __sb.Append("BattleConfigId: ");
      __sb.Append(BattleConfigId);
      __sb.Append(",MapConfigId: ");
      __sb.Append(MapConfigId);
      __sb.Append(",RoomType: ");
      // A RoomType value that matches no member prints as its number.
      __sb.Append(RoomType);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100364;
    }

  }

}
