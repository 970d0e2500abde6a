/*
 * Holds two string fields, an id and a hero id, as Thrift fields 1 and 2, with a presence flag for
 * each. Read fills only the fields it finds in the stream. Write emits, in ID order, only the
 * fields that are both flagged and non-null.
 */
namespace config
{

  [System.Serializable]
  public class InitHeroConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _heroId;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Each setter flips its own flag, so the two fields are tracked separately.
        __isset.id = true;
        this._id = value;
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


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool heroId;
    }

    public InitHeroConfig() {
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
        // Dispatch goes by field ID rather than by position, so a stream carrying field 2 before
        // field 1 still fills both.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              // A wrongly typed field 2 is skipped, which leaves HeroId at its earlier value and
              // its flag unchanged.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InitHeroConfig");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      // If only Id was assigned, the output holds field 1 and then the Stop marker, and a reader
      // leaves HeroId null.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("InitHeroConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",HeroId: ");
      // A null HeroId appends nothing, for example InitHeroConfig(Id: a,HeroId: ).
      __sb.Append(HeroId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
