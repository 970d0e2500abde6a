/*
 * Carries two string IDs, AlbumConfigId (field 1) and HeroId (field 2), and moves them to and from
 * a Thrift protocol stream. Each setter marks its field in __isset. Read fills the properties
 * through the setters as matching string fields arrive, and Write sends a field only when it is
 * marked and non-null. Field IDs, not field order, tie the wire data to properties.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SEmbedHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _albumConfigId;
    private string _heroId;

    public string AlbumConfigId
    {
      get
      {
        return _albumConfigId;
      }
      set
      {
        __isset.albumConfigId = true;
        this._albumConfigId = value;
      }
    }

    public string HeroId
    {
      get
      {
        return _heroId;
      }
      set
      {
        __isset.heroId = true;
        this._heroId = value;
      }
    }


    /// <summary>
    /// This is a public struct field, so flags can be changed in place. For example,
    /// msg.__isset.heroId = false keeps HeroId from being written while its value stays.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool albumConfigId;
      public bool heroId;
    }

    public C2SEmbedHero() {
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
        // Unknown IDs fall to the default branch and are skipped, so a stream with extra fields
        // still parses.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              AlbumConfigId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              HeroId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SEmbedHero");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AlbumConfigId != null && __isset.albumConfigId) {
        field.Name = "albumConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AlbumConfigId);
        oprot.WriteFieldEnd();
      }
      // Setting HeroId = null leaves its flag true, but the null check still omits the field, so
      // the reader sees it as absent.
      if (HeroId != null && __isset.heroId) {
        field.Name = "heroId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HeroId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SEmbedHero(");
      __sb.Append("AlbumConfigId: ");
      // A null ID appends nothing, so it shows as an empty value after its label.
      __sb.Append(AlbumConfigId);
      __sb.Append(",HeroId: ");
      __sb.Append(HeroId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100035;
    }

  }

}
