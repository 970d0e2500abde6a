/*
 * Describes a card with an id and six more string fields and serialises it over a Thrift protocol
 * under field ids 1 to 7. Every property setter raises its own flag in __isset. Read dispatches on
 * the incoming field id, assigns through the setter when the type is String, and skips anything
 * else. Write walks the fields in id order and writes each one that is both flagged and non-null.
 * A card built by setting only some properties therefore writes only those, and a reader sees the
 * rest as absent.
 */
namespace config
{

  [System.Serializable]
  public class FightingCardConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _cardname;
    private string _cardpic;
    private string _iconcardpic;
    private string _cardFrame;
    private string _eventpic;
    private string _gfx;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Like every setter here, this raises the flag even for null. A property set to null is
        // therefore flagged but still omitted by Write.
        __isset.id = true;
        this._id = value;
      }
    }

    public string Cardname
    {
      get
      {
        return _cardname;
      }
      set
      {
        __isset.cardname = true;
        this._cardname = value;
      }
    }

    public string Cardpic
    {
      get
      {
        return _cardpic;
      }
      set
      {
        __isset.cardpic = true;
        this._cardpic = value;
      }
    }

    public string Iconcardpic
    {
      get
      {
        return _iconcardpic;
      }
      set
      {
        __isset.iconcardpic = true;
        this._iconcardpic = value;
      }
    }

    public string CardFrame
    {
      get
      {
        return _cardFrame;
      }
      set
      {
        __isset.cardFrame = true;
        this._cardFrame = value;
      }
    }

    public string Eventpic
    {
      get
      {
        return _eventpic;
      }
      set
      {
        __isset.eventpic = true;
        this._eventpic = value;
      }
    }

    public string Gfx
    {
      get
      {
        return _gfx;
      }
      set
      {
        __isset.gfx = true;
        this._gfx = value;
      }
    }


    /// <summary>
    /// The seven flags line up one-to-one with the seven properties. A new field needs a property,
    /// a flag, a Read case and a Write block, all using the same id.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool cardname;
      public bool cardpic;
      public bool iconcardpic;
      public bool cardFrame;
      public bool eventpic;
      public bool gfx;
    }

    public FightingCardConfig() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Read does not reset anything first. Properties absent from the input keep their previous
      // values and flags.
      iprot.ReadStructBegin();
      // Loops until the Stop marker. Fields can arrive in any order, and each one is handled
      // independently by its id.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Ids 1 to 7 map, in order, to Id, Cardname, Cardpic, Iconcardpic, CardFrame, Eventpic and
        // Gfx. Renumbering them would read earlier data into the wrong properties.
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
              Cardname = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Cardpic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Iconcardpic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              CardFrame = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Eventpic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Gfx = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any id outside 1 to 7, such as 8, lands here and is skipped by its declared type, so
          // the reader moves past the whole value, nested or not.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Must be paired with every ReadFieldBegin, including after a skip, to keep the protocol
        // aligned on the next field header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightingCardConfig");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Each block below sets its name, type and id before
      // writing, and none of these three assignments may be dropped, or the header would repeat
      // the previous field's values.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Cardname != null && __isset.cardname) {
        field.Name = "cardname";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Cardname);
        oprot.WriteFieldEnd();
      }
      if (Cardpic != null && __isset.cardpic) {
        field.Name = "cardpic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Cardpic);
        oprot.WriteFieldEnd();
      }
      if (Iconcardpic != null && __isset.iconcardpic) {
        field.Name = "iconcardpic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Iconcardpic);
        oprot.WriteFieldEnd();
      }
      if (CardFrame != null && __isset.cardFrame) {
        field.Name = "cardFrame";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardFrame);
        oprot.WriteFieldEnd();
      }
      // As with the other strings, an empty but non-null Eventpic is still written. Only null or
      // an unset flag leaves it out.
      if (Eventpic != null && __isset.eventpic) {
        field.Name = "eventpic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Eventpic);
        oprot.WriteFieldEnd();
      }
      if (Gfx != null && __isset.gfx) {
        field.Name = "gfx";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gfx);
        oprot.WriteFieldEnd();
      }
      // Marks the end of the fields so that Read's loop stops here. Without it, a reader would
      // carry on into whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightingCardConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Cardname: ");
      __sb.Append(Cardname);
      __sb.Append(",Cardpic: ");
      __sb.Append(Cardpic);
      __sb.Append(",Iconcardpic: ");
      __sb.Append(Iconcardpic);
      __sb.Append(",CardFrame: ");
      __sb.Append(CardFrame);
      __sb.Append(",Eventpic: ");
      __sb.Append(Eventpic);
      __sb.Append(",Gfx: ");
      // Unset or null strings append nothing, so a card with only Id set prints as
      // "FightingCardConfig(Id: x,Cardname: ,Cardpic: ,Iconcardpic: ,CardFrame: ,Eventpic: ,Gfx:
      // )".
      __sb.Append(Gfx);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
