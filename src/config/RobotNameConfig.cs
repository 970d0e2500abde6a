/*
 * Stores an Id and two name parts, RobotNameFirst and RobotNameLast, as three optional strings
 * mapped to Thrift field IDs 1, 2 and 3. Read fills them through the property setters, so the
 * __isset flags mirror what arrived. Write sends back exactly those strings that are both flagged
 * and non-null, in ID order. Nothing here joins the two name parts; ToString only lists them.
 */
namespace config
{

  [System.Serializable]
  public class RobotNameConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _robotNameFirst;
    private string _robotNameLast;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string RobotNameFirst
    {
      get
      {
        return _robotNameFirst;
      }
      set
      {
        __isset.robotNameFirst = true;
        this._robotNameFirst = value;
      }
    }

    public string RobotNameLast
    {
      get
      {
        return _robotNameLast;
      }
      set
      {
        __isset.robotNameLast = true;
        this._robotNameLast = value;
      }
    }


    /// <summary>
    /// Each flag turns true on the first setter call and is not reset by Read or by any other
    /// member here; only direct writes to __isset clear it.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool robotNameFirst;
      public bool robotNameLast;
    }

    public RobotNameConfig() {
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
        // IDs 1 to 3 accept only String. A wrong type or any other ID is skipped, so the next
        // field is still read from the right position.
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
              RobotNameFirst = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              RobotNameLast = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RobotNameConfig");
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
      // A null RobotNameFirst is omitted even when flagged, so the receiver sees the field as
      // unset rather than as an empty string. An empty string "" is written normally.
      if (RobotNameFirst != null && __isset.robotNameFirst) {
        field.Name = "robotNameFirst";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RobotNameFirst);
        oprot.WriteFieldEnd();
      }
      if (RobotNameLast != null && __isset.robotNameLast) {
        field.Name = "robotNameLast";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RobotNameLast);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three strings unconditionally; null and empty values both render as nothing after
    /// their label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RobotNameConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",RobotNameFirst: ");
      __sb.Append(RobotNameFirst);
      __sb.Append(",RobotNameLast: ");
      __sb.Append(RobotNameLast);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
