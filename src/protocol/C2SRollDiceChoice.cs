/*
 * Carries two 32-bit integers, Force and Choice, between a Thrift protocol stream and an object.
 * Each property setter raises a matching flag in __isset, and Write emits a field only when its
 * flag is raised, so a freshly built object serializes as an empty struct. Read assigns through
 * the same setters, so every field it accepts also gets its flag. Choice is an enum and travels on
 * the wire as its integer value under field ID 2, Force under ID 1.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SRollDiceChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing value for field ID 1; it reads as 0 until assigned, and an explicit 0 is still
    /// written because only the flag decides emission.
    /// </summary>
    private int _force;
    private DiceControlChoice _choice;

    public int Force
    {
      get
      {
        return _force;
      }
      set
      {
        // The flag is raised before the value is stored, and no member here lowers it, so once set
        // the field goes out on every later Write.
        __isset.force = true;
        this._force = value;
      }
    }

    public DiceControlChoice Choice
    {
      get
      {
        return _choice;
      }
      set
      {
        __isset.choice = true;
        this._choice = value;
      }
    }


    /// <summary>
    /// A public value-type field, so code holding the object can lower a single flag directly to
    /// leave an already assigned value out of the next Write.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool force;
      public bool choice;
    }

    public C2SRollDiceChoice() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Loops over field headers until the Stop marker; the ID picks the target and the wire type
      // must match it, otherwise the value is skipped so an unexpected or extra field does not
      // break decoding.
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
              Force = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The enum cast does not validate, so any integer read here becomes a
              // DiceControlChoice value as is, even one with no named member.
              Choice = (DiceControlChoice)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SRollDiceChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Value-type fields have no null test, so the isset flag alone decides whether the field is
      // written.
      if (__isset.force) {
        field.Name = "force";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Force);
        oprot.WriteFieldEnd();
      }
      if (__isset.choice) {
        field.Name = "choice";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Choice);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the field list; Read depends on it to leave its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SRollDiceChoice(");
      __sb.Append("Force: ");
      // Both values print whether or not their flags are set, so an unset Force shows as 0.
      __sb.Append(Force);
      __sb.Append(",Choice: ");
      __sb.Append(Choice);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and never emitted by Write, so this constant is not part of the encoded bytes.
    /// </summary>
    public static int GetProtocolType() {
      return 100048;
    }

  }

}
