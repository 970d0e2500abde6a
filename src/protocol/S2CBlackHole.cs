/*
 * Carries four 32-bit tile indexes as a Thrift struct that Read decodes from a TProtocol and Write
 * encodes to one. Each property setter raises a matching flag in __isset, and Write emits only
 * flagged fields, so a field is sent only after it has been assigned, either by caller code or by
 * Read. Field IDs 1 to 4 tie each property to its slot on the wire, so both methods must keep the
 * same numbering.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CBlackHole : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// These values stay 0 until assigned, and 0 is also a legal value, so __isset, not the value,
    /// tells whether a field was given.
    /// </summary>
    private int _enterTileIndex;
    private int _exitTileIndex;
    private int _removedEnterTileIndex;
    private int _removedExitTileIndex;

    /// <summary>
    /// In this class, only assigning through the setter marks the field for Write; a direct write
    /// to _enterTileIndex would leave it unsent.
    /// </summary>
    public int EnterTileIndex
    {
      get
      {
        return _enterTileIndex;
      }
      set
      {
        __isset.enterTileIndex = true;
        this._enterTileIndex = value;
      }
    }

    public int ExitTileIndex
    {
      get
      {
        return _exitTileIndex;
      }
      set
      {
        __isset.exitTileIndex = true;
        this._exitTileIndex = value;
      }
    }

    public int RemovedEnterTileIndex
    {
      get
      {
        return _removedEnterTileIndex;
      }
      set
      {
        __isset.removedEnterTileIndex = true;
        this._removedEnterTileIndex = value;
      }
    }

    public int RemovedExitTileIndex
    {
      get
      {
        return _removedExitTileIndex;
      }
      set
      {
        __isset.removedExitTileIndex = true;
        this._removedExitTileIndex = value;
      }
    }


    /// <summary>
    /// Isset is a value type, so a new object starts with every flag false and has nothing to
    /// write.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool enterTileIndex;
      public bool exitTileIndex;
      public bool removedEnterTileIndex;
      public bool removedExitTileIndex;
    }

    public S2CBlackHole() {
    }

    /// <summary>
    /// Loops over field headers until the Stop marker. A field with an unknown ID, or with a wire
    /// type other than I32, is skipped with TProtocolUtil.Skip, so its property and flag stay as
    /// they were. If an ID repeats, the last value wins. Read does not clear earlier values, so a
    /// reused object keeps any fields the new input omits.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              EnterTileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ExitTileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RemovedEnterTileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RemovedExitTileIndex = iprot.ReadI32();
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

    /// <summary>
    /// Example: with only ExitTileIndex = 7 assigned, the output holds field 2 with value 7, then
    /// the stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CBlackHole");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.enterTileIndex) {
        field.Name = "enterTileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EnterTileIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.exitTileIndex) {
        field.Name = "exitTileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ExitTileIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.removedEnterTileIndex) {
        field.Name = "removedEnterTileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RemovedEnterTileIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.removedExitTileIndex) {
        field.Name = "removedExitTileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RemovedExitTileIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values whether or not their flags are set, so an unset field shows as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CBlackHole(");
      __sb.Append("EnterTileIndex: ");
      __sb.Append(EnterTileIndex);
      __sb.Append(",ExitTileIndex: ");
      __sb.Append(ExitTileIndex);
      __sb.Append(",RemovedEnterTileIndex: ");
      __sb.Append(RemovedEnterTileIndex);
      __sb.Append(",RemovedExitTileIndex: ");
      __sb.Append(RemovedExitTileIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Returns a fixed constant; each class in this group returns a different one.
    /// </summary>
    public static int GetProtocolType() {
      return 100066;
    }

  }

}
