/*
 * Carries a record of fifteen fields, nine strings and six 32-bit integers, and serializes it with
 * Thrift under fixed field IDs 1 to 15. Every property setter marks a matching flag in __isset,
 * and Write consults those flags to decide which fields go on the wire. A field left untouched
 * after construction is therefore omitted rather than written as null or zero. Read assigns
 * through the same setters, so after a round trip the flags record which fields the sender
 * actually included. ToString prints all fields regardless of the flags.
 */
namespace config
{

  [System.Serializable]
  public class MallConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// These backing fields are written only through the properties in this class, which keeps each
    /// value in step with its __isset flag.
    /// </summary>
    private string _id;
    private string _name;
    private string _type;
    private string _title;
    private string _description;
    private string _dialogDescription;
    /// <summary>
    /// Integer backing fields default to 0, so an absent field and an explicit 0 look the same
    /// unless __isset is checked.
    /// </summary>
    private int _position;
    private string _resourceID;
    private int _count;
    private int _bonus;
    private int _firstBuyBonus;
    private string _firstBuyTranslateId;
    private int _hot;
    private string _consumeType;
    private int _consumeNumber;

    /// <summary>
    /// Read fills this from field 1. Nothing in this class ties Id to the key under which a
    /// MallConfigMap stores the entry.
    /// </summary>
    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // The flag is marked for any assignment, null included; Write still skips a null string
        // even when its flag is on.
        __isset.id = true;
        this._id = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public string Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        __isset.title = true;
        this._title = value;
      }
    }

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        __isset.description = true;
        this._description = value;
      }
    }

    public string DialogDescription
    {
      get
      {
        return _dialogDescription;
      }
      set
      {
        __isset.dialogDescription = true;
        this._dialogDescription = value;
      }
    }

    /// <summary>
    /// Integer properties have no null state, so the flag alone decides whether Write emits them.
    /// Setting Position to 0 still writes a 0.
    /// </summary>
    public int Position
    {
      get
      {
        return _position;
      }
      set
      {
        __isset.position = true;
        this._position = value;
      }
    }

    public string ResourceID
    {
      get
      {
        return _resourceID;
      }
      set
      {
        __isset.resourceID = true;
        this._resourceID = value;
      }
    }

    public int Count
    {
      get
      {
        return _count;
      }
      set
      {
        __isset.count = true;
        this._count = value;
      }
    }

    public int Bonus
    {
      get
      {
        return _bonus;
      }
      set
      {
        __isset.bonus = true;
        this._bonus = value;
      }
    }

    public int FirstBuyBonus
    {
      get
      {
        return _firstBuyBonus;
      }
      set
      {
        __isset.firstBuyBonus = true;
        this._firstBuyBonus = value;
      }
    }

    public string FirstBuyTranslateId
    {
      get
      {
        return _firstBuyTranslateId;
      }
      set
      {
        __isset.firstBuyTranslateId = true;
        this._firstBuyTranslateId = value;
      }
    }

    public int Hot
    {
      get
      {
        return _hot;
      }
      set
      {
        __isset.hot = true;
        this._hot = value;
      }
    }

    public string ConsumeType
    {
      get
      {
        return _consumeType;
      }
      set
      {
        __isset.consumeType = true;
        this._consumeType = value;
      }
    }

    public int ConsumeNumber
    {
      get
      {
        return _consumeNumber;
      }
      set
      {
        __isset.consumeNumber = true;
        this._consumeNumber = value;
      }
    }


    /// <summary>
    /// This is a public mutable struct field, so callers can clear a flag directly (obj.__isset.hot
    /// = false) to drop a field from the next Write without touching its value.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// Marked serializable so the flags travel with the object under .NET serialization together
    /// with the backing fields.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool name;
      public bool type;
      public bool title;
      public bool description;
      public bool dialogDescription;
      public bool position;
      public bool resourceID;
      public bool count;
      public bool bonus;
      public bool firstBuyBonus;
      public bool firstBuyTranslateId;
      public bool hot;
      public bool consumeType;
      public bool consumeNumber;
    }

    /// <summary>
    /// All fields start at their defaults (null strings, zero integers) with every flag false, so
    /// Write on a fresh instance emits only the stop marker.
    /// </summary>
    public MallConfig() {
    }

    /// <summary>
    /// Reads fields until the Stop marker. Each known ID is accepted only with its expected wire
    /// type (String or I32). Anything else, including unknown IDs, is skipped whole so the stream
    /// stays aligned for the next field. Fields absent from the stream keep whatever value and flag
    /// this instance already had.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop carries no ID or payload, so the loop must leave before the switch and before
        // ReadFieldEnd.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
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
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Type = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Title = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              DialogDescription = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // Position is ID 7 and must arrive as I32; a String under this ID is skipped, not
            // converted.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Position = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              ResourceID = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Count = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bonus = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              FirstBuyBonus = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.String) {
              FirstBuyTranslateId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hot = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.String) {
              ConsumeType = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ConsumeNumber = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 16, are skipped, which lets this reader accept streams that carry
          // extra fields.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Pairs with ReadFieldBegin for every non-stop field, including the skipped ones.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending ID order, 1 to 15. String fields need both a non-null value and a
    /// set flag; integer fields need only the flag. Example: after setting only Id = "a" and Count
    /// = 0, the output holds field 1 (String "a") and field 9 (I32 0), then the stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MallConfig");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused. Name, Type and ID are overwritten before each
      // WriteFieldBegin, so each block must set all three.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null Id is skipped even if its flag is on, because assigning null through the setter
      // also sets the flag.
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Type != null && __isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title) {
        field.Name = "title";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (DialogDescription != null && __isset.dialogDescription) {
        field.Name = "dialogDescription";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DialogDescription);
        oprot.WriteFieldEnd();
      }
      // This integer field is gated by the flag alone, so a deliberately set 0 is written while an
      // unset one is omitted.
      if (__isset.position) {
        field.Name = "position";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Position);
        oprot.WriteFieldEnd();
      }
      if (ResourceID != null && __isset.resourceID) {
        field.Name = "resourceID";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ResourceID);
        oprot.WriteFieldEnd();
      }
      if (__isset.count) {
        field.Name = "count";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonus) {
        field.Name = "bonus";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bonus);
        oprot.WriteFieldEnd();
      }
      if (__isset.firstBuyBonus) {
        field.Name = "firstBuyBonus";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FirstBuyBonus);
        oprot.WriteFieldEnd();
      }
      if (FirstBuyTranslateId != null && __isset.firstBuyTranslateId) {
        field.Name = "firstBuyTranslateId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FirstBuyTranslateId);
        oprot.WriteFieldEnd();
      }
      if (__isset.hot) {
        field.Name = "hot";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hot);
        oprot.WriteFieldEnd();
      }
      if (ConsumeType != null && __isset.consumeType) {
        field.Name = "consumeType";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ConsumeType);
        oprot.WriteFieldEnd();
      }
      if (__isset.consumeNumber) {
        field.Name = "consumeNumber";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ConsumeNumber);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct; Read's loop depends on it to terminate.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every field whether or not it is set. Null strings append nothing and unset integers
    /// show 0, so "Hot: 0" cannot tell an unset Hot from a zero one.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MallConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",Title: ");
      __sb.Append(Title);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(",DialogDescription: ");
      __sb.Append(DialogDescription);
      __sb.Append(",Position: ");
      __sb.Append(Position);
      __sb.Append(",ResourceID: ");
      __sb.Append(ResourceID);
      __sb.Append(",Count: ");
      __sb.Append(Count);
      __sb.Append(",Bonus: ");
      __sb.Append(Bonus);
      __sb.Append(",FirstBuyBonus: ");
      __sb.Append(FirstBuyBonus);
      __sb.Append(",FirstBuyTranslateId: ");
      __sb.Append(FirstBuyTranslateId);
      __sb.Append(",Hot: ");
      __sb.Append(Hot);
      __sb.Append(",ConsumeType: ");
      __sb.Append(ConsumeType);
      __sb.Append(",ConsumeNumber: ");
      __sb.Append(ConsumeNumber);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
