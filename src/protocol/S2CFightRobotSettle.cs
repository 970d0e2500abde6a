/*
 * Holds a bool and two 32-bit integers and moves them to and from a Thrift stream as fields 1, 2
 * and 3. Setters raise flags in __isset, and Write emits only the flagged fields. Read decodes
 * through the setters, so afterwards the flags mark what arrived. ToString shows all three values
 * whatever the flags say, and GetProtocolType returns a fixed number for this class.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CFightRobotSettle : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Win is false both when the message said false and when field 1 never arrived; __isset.win
    /// separates the two cases.
    /// </summary>
    private bool _win;
    private int _winFactor;
    private int _winCoin;

    public bool Win
    {
      get
      {
        return _win;
      }
      set
      {
        __isset.win = true;
        this._win = value;
      }
    }

    public int WinFactor
    {
      get
      {
        return _winFactor;
      }
      set
      {
        __isset.winFactor = true;
        this._winFactor = value;
      }
    }

    public int WinCoin
    {
      get
      {
        return _winCoin;
      }
      set
      {
        __isset.winCoin = true;
        this._winCoin = value;
      }
    }


    /// <summary>
    /// Flags start false and only the setters raise them. Clearing one by hand drops that field
    /// from Write but keeps its value.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool win;
      public bool winFactor;
      public bool winCoin;
    }

    public S2CFightRobotSettle() {
    }

    /// <summary>
    /// Reads fields until the stop marker. It skips unknown IDs and any field whose wire type does
    /// not match, such as field 1 arriving as I32 instead of Bool. Fields the stream omits keep
    /// their earlier values.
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
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Win = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinFactor = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinCoin = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CFightRobotSettle");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // These value fields have no null case, so each flag alone decides whether its field is
      // written; setting Win = false still writes field 1.
      if (__isset.win) {
        field.Name = "win";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Win);
        oprot.WriteFieldEnd();
      }
      if (__isset.winFactor) {
        field.Name = "winFactor";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinFactor);
        oprot.WriteFieldEnd();
      }
      if (__isset.winCoin) {
        field.Name = "winCoin";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinCoin);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values regardless of the flags; the bool appends as True or False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CFightRobotSettle(");
      __sb.Append("Win: ");
      __sb.Append(Win);
      __sb.Append(",WinFactor: ");
      __sb.Append(WinFactor);
      __sb.Append(",WinCoin: ");
      __sb.Append(WinCoin);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100333;
    }

  }

}
