/*
 * Holds five 32-bit integers and converts them to and from a Thrift protocol stream as one struct
 * with field IDs 1 to 5. Each property setter raises the matching flag in __isset, and Write emits
 * only flagged fields, so a value never assigned is left off the wire rather than sent as zero.
 * Read walks the incoming fields until the Stop marker and routes each one by ID through the same
 * setters. As a result, a decoded instance flags exactly the fields that arrived with the expected
 * type. ToString prints all five values whether flagged or not.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CSyncFightSettle : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields start at zero, and zero alone does not show whether a value was set; that is
    /// what __isset records.
    /// </summary>
    private int _goldIncr;
    private int _diamondIncr;
    private int _cupIncr;
    private int _expIncr;
    private int _level;

    public int GoldIncr
    {
      get
      {
        return _goldIncr;
      }
      set
      {
        // Setting the flag means even assigning 0 marks the field for Write.
        __isset.goldIncr = true;
        this._goldIncr = value;
      }
    }

    public int DiamondIncr
    {
      get
      {
        return _diamondIncr;
      }
      set
      {
        __isset.diamondIncr = true;
        this._diamondIncr = value;
      }
    }

    public int CupIncr
    {
      get
      {
        return _cupIncr;
      }
      set
      {
        __isset.cupIncr = true;
        this._cupIncr = value;
      }
    }

    public int ExpIncr
    {
      get
      {
        return _expIncr;
      }
      set
      {
        __isset.expIncr = true;
        this._expIncr = value;
      }
    }

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }


    /// <summary>
    /// Public field, so callers can clear a flag directly; for example, __isset.level = false hides
    /// Level from the next Write without changing its value.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool goldIncr;
      public bool diamondIncr;
      public bool cupIncr;
      public bool expIncr;
      public bool level;
    }

    public S2CSyncFightSettle() {
    }

    /// <summary>
    /// Does not reset the object first: fields absent from the stream keep whatever value and flag
    /// they had before the call.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the struct; without this check the loop would keep reading into
        // whatever follows in the stream.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with an unexpected wire type is skipped, not converted; for example,
            // field 3 sent as a string leaves CupIncr unset.
            if (field.Type == Thrift.Protocol.TType.I32) {
              GoldIncr = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DiamondIncr = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CupIncr = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ExpIncr = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole, which lets a sender include fields this reader does
            // not know.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CSyncFightSettle");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; its name, type and ID are all overwritten before
      // each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.goldIncr) {
        field.Name = "goldIncr";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GoldIncr);
        oprot.WriteFieldEnd();
      }
      if (__isset.diamondIncr) {
        field.Name = "diamondIncr";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DiamondIncr);
        oprot.WriteFieldEnd();
      }
      if (__isset.cupIncr) {
        field.Name = "cupIncr";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CupIncr);
        oprot.WriteFieldEnd();
      }
      if (__isset.expIncr) {
        field.Name = "expIncr";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ExpIncr);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Example: with only GoldIncr = 10 and Level = 3 set, this returns
    /// S2CSyncFightSettle(GoldIncr: 10,DiamondIncr: 0,CupIncr: 0,ExpIncr: 0,Level: 3).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CSyncFightSettle(");
      __sb.Append("GoldIncr: ");
      __sb.Append(GoldIncr);
      __sb.Append(",DiamondIncr: ");
      __sb.Append(DiamondIncr);
      __sb.Append(",CupIncr: ");
      __sb.Append(CupIncr);
      __sb.Append(",ExpIncr: ");
      __sb.Append(ExpIncr);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Returns a fixed number, distinct from the numbers returned by the other message classes
    /// here.
    /// </summary>
    public static int GetProtocolType() {
      return 100346;
    }

  }

}
