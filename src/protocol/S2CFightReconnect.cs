/*
 * Carries five optional fields with IDs 1 to 5: a nested FightSnapshootDTO struct, a host
 * PlayerEnum, a bool and two 32-bit integers. Property setters flag each field in __isset. Write
 * emits flagged fields in ID order and also drops a null snapshot. Read assigns through the
 * properties, so received fields are flagged again. FightSnapshootDTO reads and writes its own
 * contents between this class's field markers, so both sides must agree on its layout to keep the
 * outer stream aligned.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CFightReconnect : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private FightSnapshootDTO _snapshootDTO;
    private PlayerEnum _hostPlayerIndex;
    private bool _isManualCreate;
    private int _blackHoleEnter;
    private int _blackHoleExit;

    public FightSnapshootDTO SnapshootDTO
    {
      get
      {
        return _snapshootDTO;
      }
      set
      {
        __isset.snapshootDTO = true;
        this._snapshootDTO = value;
      }
    }

    public PlayerEnum HostPlayerIndex
    {
      get
      {
        return _hostPlayerIndex;
      }
      set
      {
        __isset.hostPlayerIndex = true;
        this._hostPlayerIndex = value;
      }
    }

    public bool IsManualCreate
    {
      get
      {
        return _isManualCreate;
      }
      set
      {
        __isset.isManualCreate = true;
        this._isManualCreate = value;
      }
    }

    public int BlackHoleEnter
    {
      get
      {
        return _blackHoleEnter;
      }
      set
      {
        __isset.blackHoleEnter = true;
        this._blackHoleEnter = value;
      }
    }

    public int BlackHoleExit
    {
      get
      {
        return _blackHoleExit;
      }
      set
      {
        __isset.blackHoleExit = true;
        this._blackHoleExit = value;
      }
    }


    /// <summary>
    /// These flags are the only record of which value fields were sent, because false and 0 are
    /// also the defaults of IsManualCreate, BlackHoleEnter and BlackHoleExit.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool snapshootDTO;
      public bool hostPlayerIndex;
      public bool isManualCreate;
      public bool blackHoleEnter;
      public bool blackHoleExit;
    }

    public S2CFightReconnect() {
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh snapshot is created before reading, so a repeated field 1 replaces the
              // earlier snapshot instead of merging into it. The assignment comes first, so the
              // flag is already set if the nested Read throws.
              SnapshootDTO = new FightSnapshootDTO();
              SnapshootDTO.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast keeps any integer, whether PlayerEnum defines it or not.
              HostPlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Read through the setter, so an explicit false on the wire still sets the flag.
              IsManualCreate = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              BlackHoleEnter = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              BlackHoleExit = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CFightReconnect");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null snapshot is omitted even when flagged, and the receiver leaves its own SnapshootDTO
      // unset.
      if (SnapshootDTO != null && __isset.snapshootDTO) {
        field.Name = "snapshootDTO";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        SnapshootDTO.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.hostPlayerIndex) {
        field.Name = "hostPlayerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)HostPlayerIndex);
        oprot.WriteFieldEnd();
      }
      // The flag, not the value, decides: IsManualCreate = false is written as false, while never
      // assigning it omits field 3.
      if (__isset.isManualCreate) {
        field.Name = "isManualCreate";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsManualCreate);
        oprot.WriteFieldEnd();
      }
      // The same rule holds for both integers: 0 is sent when assigned, and nothing is sent when
      // not.
      if (__isset.blackHoleEnter) {
        field.Name = "blackHoleEnter";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BlackHoleEnter);
        oprot.WriteFieldEnd();
      }
      if (__isset.blackHoleExit) {
        field.Name = "blackHoleExit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BlackHoleExit);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CFightReconnect(");
      __sb.Append("SnapshootDTO: ");
      // Only the snapshot needs a null check; the other four fields are value types and always
      // print, defaults included.
      __sb.Append(SnapshootDTO== null ? "<null>" : SnapshootDTO.ToString());
      __sb.Append(",HostPlayerIndex: ");
      __sb.Append(HostPlayerIndex);
      __sb.Append(",IsManualCreate: ");
      __sb.Append(IsManualCreate);
      __sb.Append(",BlackHoleEnter: ");
      __sb.Append(BlackHoleEnter);
      __sb.Append(",BlackHoleExit: ");
      __sb.Append(BlackHoleExit);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A constant distinct from the other classes shown.
    /// </summary>
    public static int GetProtocolType() {
      return 100331;
    }

  }

}
