/*
 * Carries nine optional string fields under IDs 1 through 9, in the order ClientVersion, Email,
 * Mac, Source, System, SystemVersion, Telephone, Device and DeviceResolution, to and from a Thrift
 * protocol. Each setter raises its own flag in __isset, and Read assigns through those setters, so
 * only fields actually present on the wire get flagged. Write emits, in ID order, exactly the
 * fields whose flag is raised and whose value is non-null, so a field that was never set or was
 * set to null is absent from the output rather than written empty.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SSystemInfo : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing stores, one per wire field; all start null, so a freshly built instance writes no
    /// fields at all.
    /// </summary>
    private string _clientVersion;
    private string _email;
    private string _mac;
    private string _source;
    private string _system;
    private string _systemVersion;
    private string _telephone;
    private string _device;
    private string _deviceResolution;

    public string ClientVersion
    {
      get
      {
        return _clientVersion;
      }
      set
      {
        // Every setter in this class follows the same pattern, flag first and then value, and no
        // member here lowers a flag afterwards.
        __isset.clientVersion = true;
        this._clientVersion = value;
      }
    }

    public string Email
    {
      get
      {
        return _email;
      }
      set
      {
        __isset.email = true;
        this._email = value;
      }
    }

    public string Mac
    {
      get
      {
        return _mac;
      }
      set
      {
        __isset.mac = true;
        this._mac = value;
      }
    }

    public string Source
    {
      get
      {
        return _source;
      }
      set
      {
        __isset.source = true;
        this._source = value;
      }
    }

    public string System
    {
      get
      {
        return _system;
      }
      set
      {
        __isset.system = true;
        this._system = value;
      }
    }

    public string SystemVersion
    {
      get
      {
        return _systemVersion;
      }
      set
      {
        __isset.systemVersion = true;
        // Assigning null here, as in any setter of this class, still raises the flag; only Write's
        // null test keeps the field out.
        this._systemVersion = value;
      }
    }

    public string Telephone
    {
      get
      {
        return _telephone;
      }
      set
      {
        __isset.telephone = true;
        this._telephone = value;
      }
    }

    public string Device
    {
      get
      {
        return _device;
      }
      set
      {
        __isset.device = true;
        this._device = value;
      }
    }

    public string DeviceResolution
    {
      get
      {
        return _deviceResolution;
      }
      set
      {
        __isset.deviceResolution = true;
        this._deviceResolution = value;
      }
    }


    /// <summary>
    /// Nine flags, one per field; as a public struct field, single flags can be lowered directly to
    /// drop a value from the next Write without clearing it.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool clientVersion;
      public bool email;
      public bool mac;
      public bool source;
      public bool system;
      public bool systemVersion;
      public bool telephone;
      public bool device;
      public bool deviceResolution;
    }

    public C2SSystemInfo() {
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
        // All nine IDs expect a String; a field with a known ID but another wire type is skipped,
        // and that property keeps its earlier value and flag.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              ClientVersion = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Email = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Mac = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Source = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              System = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              SystemVersion = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Telephone = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Device = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              DeviceResolution = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 9 are skipped by wire type, so a sender that includes more fields
          // still decodes cleanly.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SSystemInfo");
      oprot.WriteStructBegin(struc);
      // One descriptor is reused for every field; each block sets its name, type and ID before
      // WriteFieldBegin, so the blocks can run in any combination.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with only ClientVersion and Device set, the output holds field 1, then field 8,
      // then the Stop marker, and the seven other blocks write nothing.
      if (ClientVersion != null && __isset.clientVersion) {
        field.Name = "clientVersion";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ClientVersion);
        oprot.WriteFieldEnd();
      }
      if (Email != null && __isset.email) {
        field.Name = "email";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Email);
        oprot.WriteFieldEnd();
      }
      if (Mac != null && __isset.mac) {
        field.Name = "mac";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mac);
        oprot.WriteFieldEnd();
      }
      if (Source != null && __isset.source) {
        field.Name = "source";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Source);
        oprot.WriteFieldEnd();
      }
      // Field 5 follows the same pattern; its value comes from the System property of this class.
      if (System != null && __isset.system) {
        field.Name = "system";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(System);
        oprot.WriteFieldEnd();
      }
      if (SystemVersion != null && __isset.systemVersion) {
        field.Name = "systemVersion";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SystemVersion);
        oprot.WriteFieldEnd();
      }
      if (Telephone != null && __isset.telephone) {
        field.Name = "telephone";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Telephone);
        oprot.WriteFieldEnd();
      }
      if (Device != null && __isset.device) {
        field.Name = "device";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Device);
        oprot.WriteFieldEnd();
      }
      if (DeviceResolution != null && __isset.deviceResolution) {
        field.Name = "deviceResolution";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeviceResolution);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is written even when no field was emitted, giving Read its end of loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SSystemInfo(");
      __sb.Append("ClientVersion: ");
      // All nine values print regardless of their flags, and StringBuilder appends nothing for a
      // null string, so an empty instance shows each label followed by nothing.
      __sb.Append(ClientVersion);
      __sb.Append(",Email: ");
      __sb.Append(Email);
      __sb.Append(",Mac: ");
      __sb.Append(Mac);
      __sb.Append(",Source: ");
      __sb.Append(Source);
      __sb.Append(",System: ");
      __sb.Append(System);
      __sb.Append(",SystemVersion: ");
      __sb.Append(SystemVersion);
      __sb.Append(",Telephone: ");
      __sb.Append(Telephone);
      __sb.Append(",Device: ");
      __sb.Append(Device);
      __sb.Append(",DeviceResolution: ");
      __sb.Append(DeviceResolution);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and never written into the encoded struct.
    /// </summary>
    public static int GetProtocolType() {
      return 100052;
    }

  }

}
