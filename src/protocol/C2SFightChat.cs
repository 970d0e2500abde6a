/*
 * Carries one optional string, ConfigId, as Thrift field 1 and converts it to and from a Thrift
 * protocol stream. The property setter marks the field present in __isset. Read fills it through
 * that setter, and Write emits it only when it is both present and non-null, so an absent value is
 * never sent.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SFightChat : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing value for ConfigId; it stays null until it is set or read.
    /// </summary>
    private string _configId;

    public string ConfigId
    {
      get
      {
        return _configId;
      }
      set
      {
        // The flag is raised for any assignment, null included, but Write still leaves a null
        // value out.
        __isset.configId = true;
        this._configId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool configId;
    }

    public C2SFightChat() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop field marks the end of the struct; without this check the loop would never end.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field with ID 1 but a different wire type is skipped rather than misread.
            if (field.Type == Thrift.Protocol.TType.String) {
              ConfigId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SFightChat");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both tests are needed: a never-set field is omitted, and a field set to null is omitted
      // too.
      if (ConfigId != null && __isset.configId) {
        field.Name = "configId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ConfigId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SFightChat(");
      __sb.Append("ConfigId: ");
      __sb.Append(ConfigId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Fixed number returned for this message class; it is static, so it can be read without an
      // instance.
      return 100004;
    }

  }

}
