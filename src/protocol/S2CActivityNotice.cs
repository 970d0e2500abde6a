/*
 * Server notice with two optional 32-bit integers, keyNum as id 1 and leftActivity as id 2. Read
 * accepts each one only when its wire type is I32 and sets it through the property, so the flag
 * follows. Write sends a field only when its flag is up, since an int has no null to mark absence.
 * ProtocolFactory maps the class to number 100063.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CActivityNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _keyNum;
    private int _leftActivity;

    public int KeyNum
    {
      get
      {
        return _keyNum;
      }
      set
      {
        __isset.keyNum = true;
        this._keyNum = value;
      }
    }

    public int LeftActivity
    {
      get
      {
        return _leftActivity;
      }
      set
      {
        __isset.leftActivity = true;
        this._leftActivity = value;
      }
    }


    /// <summary>
    /// Flags start false, so a new notice with neither property assigned serializes as an empty
    /// struct.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool keyNum;
      public bool leftActivity;
    }

    public S2CActivityNotice() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // A field with id 1 sent as another type, such as I64, is skipped, and KeyNum keeps
              // its previous value and flag.
              KeyNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LeftActivity = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CActivityNotice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with KeyNum = 0 assigned and LeftActivity untouched, only field 1 is written,
      // carrying 0.
      if (__isset.keyNum) {
        field.Name = "keyNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(KeyNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftActivity) {
        field.Name = "leftActivity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftActivity);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CActivityNotice(");
      __sb.Append("KeyNum: ");
      // Unset integers print as 0 here, so the text can't show whether a field was received.
      __sb.Append(KeyNum);
      __sb.Append(",LeftActivity: ");
      __sb.Append(LeftActivity);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Unique key for ProtocolFactory's maps.
    /// </summary>
    public static int GetProtocolType() {
      return 100063;
    }

  }

}
