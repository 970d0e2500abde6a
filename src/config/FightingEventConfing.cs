/*
 * Carries one event entry of the fighting configuration and converts it to and from a Thrift
 * struct whose fields are numbered 1 to 14: a string id, an EventTypeEnum value, two integers and
 * ten more strings. Each property setter records presence in the matching Isset flag. Read assigns
 * through those setters, and Write checks the flags to decide which fields go out. Read skips
 * unknown IDs and mismatched types, so a reader and a writer with different field sets can still
 * exchange data. ToString prints every property whatever its flag says.
 */
namespace config
{

  /// <summary>
  /// Marked Serializable so .NET runtime serialization can copy instances, including the public
  /// Isset flags alongside the private values.
  /// </summary>
  [System.Serializable]
  public class FightingEventConfing : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// These backing fields keep their language defaults until a setter or Read assigns them: null
    /// strings, zero integers and the enum's zero value.
    /// </summary>
    private string _id;
    private EventTypeEnum _eventEnumtype;
    private int _available;
    private int _content;
    private string _chanceName;
    private string _chanceDescription;
    private string _chanceBg;
    private string _eventpic;
    private string _buffIcon;
    private string _gfx;
    private string _eventSound;
    private string _chanceSecondPanelTitle;
    private string _chanceSecondPanelDescription;
    private string _chanceSecondPanelContent;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Setting Id, even to null, turns its flag on. Write checks both the flag and the value,
        // so a null Id is still left out.
        __isset.id = true;
        this._id = value;
      }
    }

    public EventTypeEnum EventEnumtype
    {
      get
      {
        return _eventEnumtype;
      }
      set
      {
        // An enum has no null state, so this flag is the only gate in Write. A zero that was set
        // on purpose is written, while an untouched zero is not.
        __isset.eventEnumtype = true;
        this._eventEnumtype = value;
      }
    }

    public int Available
    {
      get
      {
        return _available;
      }
      set
      {
        // Like every setter here, this one does no range check, so any int, negative values
        // included, is stored and later written as given.
        __isset.available = true;
        this._available = value;
      }
    }

    public int Content
    {
      get
      {
        return _content;
      }
      set
      {
        __isset.content = true;
        this._content = value;
      }
    }

    public string ChanceName
    {
      get
      {
        return _chanceName;
      }
      set
      {
        __isset.chanceName = true;
        this._chanceName = value;
      }
    }

    public string ChanceDescription
    {
      get
      {
        return _chanceDescription;
      }
      set
      {
        __isset.chanceDescription = true;
        this._chanceDescription = value;
      }
    }

    public string ChanceBg
    {
      get
      {
        return _chanceBg;
      }
      set
      {
        __isset.chanceBg = true;
        this._chanceBg = value;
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

    public string BuffIcon
    {
      get
      {
        return _buffIcon;
      }
      set
      {
        __isset.buffIcon = true;
        this._buffIcon = value;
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

    public string EventSound
    {
      get
      {
        return _eventSound;
      }
      set
      {
        __isset.eventSound = true;
        this._eventSound = value;
      }
    }

    public string ChanceSecondPanelTitle
    {
      get
      {
        return _chanceSecondPanelTitle;
      }
      set
      {
        __isset.chanceSecondPanelTitle = true;
        this._chanceSecondPanelTitle = value;
      }
    }

    public string ChanceSecondPanelDescription
    {
      get
      {
        return _chanceSecondPanelDescription;
      }
      set
      {
        __isset.chanceSecondPanelDescription = true;
        this._chanceSecondPanelDescription = value;
      }
    }

    public string ChanceSecondPanelContent
    {
      get
      {
        return _chanceSecondPanelContent;
      }
      set
      {
        __isset.chanceSecondPanelContent = true;
        this._chanceSecondPanelContent = value;
      }
    }


    /// <summary>
    /// This is a public field rather than a property, so a caller can clear one flag in place
    /// without touching the value. For example, __isset.gfx = false keeps Gfx out of the next
    /// Write.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool eventEnumtype;
      public bool available;
      public bool content;
      public bool chanceName;
      public bool chanceDescription;
      public bool chanceBg;
      public bool eventpic;
      public bool buffIcon;
      public bool gfx;
      public bool eventSound;
      public bool chanceSecondPanelTitle;
      public bool chanceSecondPanelDescription;
      public bool chanceSecondPanelContent;
    }

    /// <summary>
    /// Nothing is initialised, so every flag starts false. An instance written straight away
    /// produces an empty struct holding only the Stop marker.
    /// </summary>
    public FightingEventConfing() {
    }

    /// <summary>
    /// Reads fields in any order until the Stop marker. Fields absent from the stream are left
    /// untouched, so calling Read on an instance that is already filled keeps the old values and
    /// flags for those fields instead of clearing them.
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
        // Dispatch uses the numeric field ID, not the name. The IDs here and in Write must stay in
        // step with whatever produced the data, because a renumbered field lands in the default
        // branch and is skipped.
        switch (field.ID)
        {
          case 1:
            // Each case also checks the wire type. For example, a field 1 sent as I32 is skipped,
            // and Id keeps its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The integer is cast without a range check, so a number with no named EventTypeEnum
              // member is kept as it is and written back unchanged by Write.
              EventEnumtype = (EventTypeEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Available and Content are read as plain 32-bit integers. Any value, including zero
              // or a negative number, sets the flag, so the field is written again by Write.
              Available = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Content = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              ChanceName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              ChanceDescription = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              ChanceBg = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Eventpic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              BuffIcon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              Gfx = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              EventSound = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.String) {
              ChanceSecondPanelTitle = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.String) {
              ChanceSecondPanelDescription = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.String) {
              ChanceSecondPanelContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole, nested content included. This keeps the stream
            // aligned for the next ReadFieldBegin.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field, skipped ones included, to balance ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ID order from 1 to 14. Each field goes out only when its flag is set and,
    /// for strings, only when the value is also non-null.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightingEventConfing");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused. Every block overwrites Name, Type and ID before
      // WriteFieldBegin, so no block depends on what an earlier block left in it.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.eventEnumtype) {
        field.Name = "eventEnumtype";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // Written as a plain 32-bit integer, the same form Read casts back from, so undefined enum
        // numbers survive a round trip.
        oprot.WriteI32((int)EventEnumtype);
        oprot.WriteFieldEnd();
      }
      if (__isset.available) {
        field.Name = "available";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Available);
        oprot.WriteFieldEnd();
      }
      if (__isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Content);
        oprot.WriteFieldEnd();
      }
      // From here on, each string block follows the same pattern as field 1. A Write after Read
      // reproduces exactly the string fields that were present and non-null in the input.
      if (ChanceName != null && __isset.chanceName) {
        field.Name = "chanceName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceName);
        oprot.WriteFieldEnd();
      }
      if (ChanceDescription != null && __isset.chanceDescription) {
        field.Name = "chanceDescription";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceDescription);
        oprot.WriteFieldEnd();
      }
      if (ChanceBg != null && __isset.chanceBg) {
        field.Name = "chanceBg";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceBg);
        oprot.WriteFieldEnd();
      }
      if (Eventpic != null && __isset.eventpic) {
        field.Name = "eventpic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Eventpic);
        oprot.WriteFieldEnd();
      }
      if (BuffIcon != null && __isset.buffIcon) {
        field.Name = "buffIcon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BuffIcon);
        oprot.WriteFieldEnd();
      }
      if (Gfx != null && __isset.gfx) {
        field.Name = "gfx";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gfx);
        oprot.WriteFieldEnd();
      }
      if (EventSound != null && __isset.eventSound) {
        field.Name = "eventSound";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EventSound);
        oprot.WriteFieldEnd();
      }
      if (ChanceSecondPanelTitle != null && __isset.chanceSecondPanelTitle) {
        field.Name = "chanceSecondPanelTitle";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceSecondPanelTitle);
        oprot.WriteFieldEnd();
      }
      if (ChanceSecondPanelDescription != null && __isset.chanceSecondPanelDescription) {
        field.Name = "chanceSecondPanelDescription";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceSecondPanelDescription);
        oprot.WriteFieldEnd();
      }
      if (ChanceSecondPanelContent != null && __isset.chanceSecondPanelContent) {
        field.Name = "chanceSecondPanelContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceSecondPanelContent);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the loop in Read. Without it, the reader would treat the
      // following bytes as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightingEventConfing(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",EventEnumtype: ");
      // Appending an enum goes through its ToString. That gives the member name, or the bare
      // number for a value with no named member.
      __sb.Append(EventEnumtype);
      __sb.Append(",Available: ");
      __sb.Append(Available);
      __sb.Append(",Content: ");
      __sb.Append(Content);
      __sb.Append(",ChanceName: ");
      __sb.Append(ChanceName);
      __sb.Append(",ChanceDescription: ");
      __sb.Append(ChanceDescription);
      __sb.Append(",ChanceBg: ");
      __sb.Append(ChanceBg);
      __sb.Append(",Eventpic: ");
      __sb.Append(Eventpic);
      __sb.Append(",BuffIcon: ");
      __sb.Append(BuffIcon);
      __sb.Append(",Gfx: ");
      __sb.Append(Gfx);
      __sb.Append(",EventSound: ");
      __sb.Append(EventSound);
      __sb.Append(",ChanceSecondPanelTitle: ");
      __sb.Append(ChanceSecondPanelTitle);
      __sb.Append(",ChanceSecondPanelDescription: ");
      __sb.Append(ChanceSecondPanelDescription);
      __sb.Append(",ChanceSecondPanelContent: ");
      __sb.Append(ChanceSecondPanelContent);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
