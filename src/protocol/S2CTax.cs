/*
 * Carries a PlayerEnum and a 32-bit integer as Thrift fields 1 and 2. Setters flag each field in
 * __isset, Write sends only flagged fields, and Read fills fields through the setters until the
 * Stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CTax : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// PlayerEnum travels as its underlying integer: Write casts it to int and Read casts the int
    /// back.
    /// </summary>
    private PlayerEnum _playerIndex;
    private int _tax;

    public PlayerEnum PlayerIndex
    {
      get
      {
        return _playerIndex;
      }
      set
      {
        __isset.playerIndex = true;
        this._playerIndex = value;
      }
    }

    public int Tax
    {
      get
      {
        return _tax;
      }
      set
      {
        // Marks the field for Write even when the amount is 0.
        __isset.tax = true;
        this._tax = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool tax;
    }

    public S2CTax() {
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
              // The enum cast does no range check, so an integer with no named PlayerEnum member
              // is stored as is.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Tax = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field, including skipped ones, so each header is paired with its end
        // before the next is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CTax");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.tax) {
        field.Name = "tax";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Tax);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CTax(");
      __sb.Append("PlayerIndex: ");
      // Appending an enum prints its member name, or the bare number when the value has no named
      // member.
      __sb.Append(PlayerIndex);
      __sb.Append(",Tax: ");
      __sb.Append(Tax);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Returns a constant that differs from the other classes here.
    /// </summary>
    public static int GetProtocolType() {
      return 100347;
    }

  }

}
