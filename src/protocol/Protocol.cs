/*
 * Defines client-to-server message structs that turn themselves into Thrift field sequences and
 * back, one class per message kind, each with its own numeric protocol type. Every class follows
 * the same cycle: Write opens a struct, emits each field with an ID and a wire type, then a stop
 * marker; Read walks fields until that stop, keeps the ones whose ID and type it knows and skips
 * the rest. Classes with TileIndex fields on the chance choices track presence in an Isset struct
 * and write a field only once its setter has run. Classes built with auto-properties treat every
 * field as required and throw INVALID_DATA from Read when one never arrived.
 */
namespace protocol
{
  /// <summary>
  /// Message with no fields: its whole encoded form is an empty struct, so only the message kind
  /// carries meaning.
  /// </summary>
  [System.Serializable]
  public class C2SChanceDoubleTollChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public C2SChanceDoubleTollChoice() {
    }

    /// <summary>
    /// Reads and discards any fields in the struct, so a sender that adds fields later still
    /// decodes here without error.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker is the only way out of the loop; a stream that ends without one is left
        // to the protocol to fail on.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            // Skip consumes the field's whole value by its wire type, nested containers included,
            // so the next ReadFieldBegin starts at a field boundary.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Output is just struct begin, a field stop and struct end, so Read on the same bytes leaves
    /// this object as it was.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceDoubleTollChoice");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceDoubleTollChoice(");
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Constant message kind for this class; each class in this namespace returns a different
    /// value, so changing one can make it match another.
    /// </summary>
    public static int GetProtocolType() {
      return 18763;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message carrying one optional tile index whose presence is tracked apart from its value.
  /// </summary>
  [System.Serializable]
  public class C2SChanceDowngradeBuildingChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing value; it stays 0 until set, and 0 alone cannot tell an unset field from a set one.
    /// </summary>
    private int _tileIndex;
    /// <summary>
    /// Public value-type flags: Write reads them to decide which fields to emit, and clearing a
    /// flag by hand hides the field from Write while leaving the stored value in place.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool tileIndex;
    }

    public C2SChanceDowngradeBuildingChoice() {
    }

    /// <summary>
    /// The setter marks the field present on every assignment, 0 included, so setting TileIndex = 0
    /// still writes field 1 with value 0.
    /// </summary>
    public int TileIndex {
      get {
        return _tileIndex;
      }
      set {
        __isset.tileIndex = true;
        this._tileIndex = value;
      }
    }

    /// <summary>
    /// Assigns through the property rather than the backing field, so a decoded value also sets the
    /// Isset flag and is written again by Write.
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
            // A field 1 that arrives with another wire type is skipped, so TileIndex and its flag
            // keep what they held before Read.
            if (field.Type == Thrift.Protocol.TType.I32) {
              TileIndex = iprot.ReadI32();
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
    /// Nothing is required here: a fresh object writes only the stop marker, and Read of that
    /// leaves the flag false.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceDowngradeBuildingChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Only set fields go on the wire; with the flag false the peer sees no field 1 at all, not a
      // 0.
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the stored value whether or not it was set, so an unset field shows as "TileIndex: 0"
    /// and looks the same as a set 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceDowngradeBuildingChoice(");
      __sb.Append("TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 40094;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with two independent optional tile indexes, each with its own presence flag.
  /// </summary>
  [System.Serializable]
  public class C2SChanceExchangeBuildingChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _tileIndex;
    private int _targetTileIndex;
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool tileIndex;
      public bool targetTileIndex;
    }

    public C2SChanceExchangeBuildingChoice() {
    }

    /// <summary>
    /// Like TargetTileIndex, this setter flips only its own flag, so either field can be present
    /// without the other.
    /// </summary>
    public int TileIndex {
      get {
        return _tileIndex;
      }
      set {
        __isset.tileIndex = true;
        this._tileIndex = value;
      }
    }

    public int TargetTileIndex {
      get {
        return _targetTileIndex;
      }
      set {
        __isset.targetTileIndex = true;
        this._targetTileIndex = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order and each ID is handled on its own; if an ID repeats, the
    /// later value replaces the earlier one.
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
              TileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 2 is checked for I32 apart from field 1, so a mistyped field 2 is skipped while
          // a valid field 1 in the same struct is still kept.
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetTileIndex = iprot.ReadI32();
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
    /// A single TField object serves both fields; each block sets name, type and ID again before
    /// WriteFieldBegin, so the blocks can be reordered or dropped freely.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceExchangeBuildingChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      // With only TargetTileIndex set, the output holds field 2 and the stop marker, and Read on
      // the other side leaves TileIndex at 0 with its flag false.
      if (__isset.targetTileIndex) {
        field.Name = "targetTileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetTileIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both values are printed even when unset, so the text does not show which fields were
    /// present.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceExchangeBuildingChoice(");
      __sb.Append("TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",TargetTileIndex: ");
      __sb.Append(TargetTileIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 30788;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Same layout as the downgrade choice: one optional I32 tile index under field 1, written only
  /// once set.
  /// </summary>
  [System.Serializable]
  public class C2SChanceForceSellChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _tileIndex;
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool tileIndex;
    }

    public C2SChanceForceSellChoice() {
    }

    public int TileIndex {
      get {
        return _tileIndex;
      }
      set {
        __isset.tileIndex = true;
        this._tileIndex = value;
      }
    }

    /// <summary>
    /// A missing or mistyped field 1 is not an error here; TileIndex just keeps its previous value
    /// and flag.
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
              TileIndex = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceForceSellChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceForceSellChoice(");
      __sb.Append("TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 9054;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with no fields; Read skips whatever it meets and Write emits an empty struct.
  /// </summary>
  [System.Serializable]
  public class C2SChanceGambleChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public C2SChanceGambleChoice() {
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceGambleChoice");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceGambleChoice(");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 8015;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with two required fields: a tile index and a target of type PlayerEnum sent as I32.
  /// </summary>
  [System.Serializable]
  public class C2SChanceGiveBuildingChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public C2SChanceGiveBuildingChoice() {
    }

    /// <summary>
    /// Sets both required fields at once; the parameterless constructor leaves them at 0 and the
    /// enum's zero value, which Write still sends.
    /// </summary>
    public C2SChanceGiveBuildingChoice(int tileIndex, PlayerEnum targetIndex) : this() {
      this.TileIndex = tileIndex;
      this.TargetIndex = targetIndex;
    }

    /// <summary>
    /// Auto-properties keep no presence flag, so Write always emits both fields.
    /// </summary>
    public int TileIndex { get; set; }

    public PlayerEnum TargetIndex { get; set; }

    /// <summary>
    /// Local flags record which required fields were decoded in this call only; values left from an
    /// earlier Read or a setter do not count.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_tileIndex = false;
      bool isset_targetIndex = false;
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
              TileIndex = iprot.ReadI32();
              // The flag is raised only on the I32 branch, so a field 1 of the wrong type is
              // skipped and later makes Read throw.
              isset_tileIndex = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The enum cast does not check range, so any 32-bit value is stored as-is, including
              // values with no named PlayerEnum member.
              TargetIndex = (PlayerEnum)iprot.ReadI32();
              isset_targetIndex = true;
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
      // The struct end is read before the checks, so a failing message is fully consumed from the
      // stream when the exception is thrown.
      iprot.ReadStructEnd();
      // Example: input with only field 2 sets TargetIndex, leaves isset_tileIndex false and throws
      // here, after TargetIndex has already been assigned on this object.
      if (!isset_tileIndex)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_targetIndex)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Both fields are written unconditionally in ID order, since Read on the other side requires
    /// each of them.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceGiveBuildingChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "tileIndex";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TileIndex);
      oprot.WriteFieldEnd();
      field.Name = "targetIndex";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      // The enum goes out as its underlying int, mirroring the cast in Read, so an enum value
      // outside the named members round-trips unchanged.
      oprot.WriteI32((int)TargetIndex);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceGiveBuildingChoice(");
      __sb.Append("TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",TargetIndex: ");
      __sb.Append(TargetIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 5848;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with one required boolean answer, written as a Bool field under ID 1.
  /// </summary>
  [System.Serializable]
  public class C2SChanceGiveCardChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public C2SChanceGiveCardChoice() {
    }

    public C2SChanceGiveCardChoice(bool accepted) : this() {
      this.Accepted = accepted;
    }

    public bool Accepted { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_accepted = false;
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
            // Only a Bool-typed field 1 counts; an I32 field 1 carrying 0 or 1 is skipped and the
            // message is then rejected as missing the field.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Accepted = iprot.ReadBool();
              isset_accepted = true;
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
      // Because the flag is local, a false value that actually arrived passes this check, while no
      // field at all throws even though the default is also false.
      if (!isset_accepted)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Accepted is always written, so a default-built instance sends false rather than leaving the
    /// field out.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceGiveCardChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "accepted";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Accepted);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceGiveCardChoice(");
      __sb.Append("Accepted: ");
      __sb.Append(Accepted);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 87254;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with no fields, decoded and encoded like the other empty choices.
  /// </summary>
  [System.Serializable]
  public class C2SChanceMoveToCelebrationChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public C2SChanceMoveToCelebrationChoice() {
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceMoveToCelebrationChoice");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceMoveToCelebrationChoice(");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 17299;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with no fields; only its protocol type tells it apart from the other empty messages.
  /// </summary>
  [System.Serializable]
  public class C2SChanceMoveToStartChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public C2SChanceMoveToStartChoice() {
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceMoveToStartChoice");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceMoveToStartChoice(");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 4291;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with no fields; Read accepts and discards any fields it meets.
  /// </summary>
  [System.Serializable]
  public class C2SChanceTaxChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public C2SChanceTaxChoice() {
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceTaxChoice");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceTaxChoice(");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 6656;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with no fields; Write emits just the stop marker inside the struct.
  /// </summary>
  [System.Serializable]
  public class C2SChanceTransportChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public C2SChanceTransportChoice() {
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceTransportChoice");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceTransportChoice(");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 69968;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with no fields, built the same way as the empty chance choices.
  /// </summary>
  [System.Serializable]
  public class C2SChangeSuggestion : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public C2SChangeSuggestion() {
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChangeSuggestion");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChangeSuggestion(");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 42302;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with one required boolean flag, handled the same way as the give-card answer.
  /// </summary>
  [System.Serializable]
  public class C2SChangeWayRollDice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public C2SChangeWayRollDice() {
    }

    public C2SChangeWayRollDice(bool useManualInput) : this() {
      this.UseManualInput = useManualInput;
    }

    public bool UseManualInput { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_useManualInput = false;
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
            // A mistyped field 1 is skipped without raising the flag, so the check after the loop
            // turns it into INVALID_DATA.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              UseManualInput = iprot.ReadBool();
              isset_useManualInput = true;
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
      if (!isset_useManualInput)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// The flag is always sent, so the receiver's required check passes for any instance this Write
    /// produces.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChangeWayRollDice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "useManualInput";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(UseManualInput);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChangeWayRollDice(");
      __sb.Append("UseManualInput: ");
      __sb.Append(UseManualInput);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 61735;
    }

  }

}
namespace protocol
{

  /// <summary>
  /// Message with five required fields: an I32 amount followed by four strings, carried under IDs 1
  /// to 5.
  /// </summary>
  [System.Serializable]
  public class C2SCharge : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public C2SCharge() {
    }

    /// <summary>
    /// Fills every required field; with the parameterless constructor the strings stay null until
    /// assigned.
    /// </summary>
    public C2SCharge(int cash, string payMethod, string shopId, string plateformOrderId, string transactionId) : this() {
      this.Cash = cash;
      this.PayMethod = payMethod;
      this.ShopId = shopId;
      this.PlateformOrderId = plateformOrderId;
      this.TransactionId = transactionId;
    }

    public int Cash { get; set; }

    public string PayMethod { get; set; }

    public string ShopId { get; set; }

    public string PlateformOrderId { get; set; }

    public string TransactionId { get; set; }

    /// <summary>
    /// Five local flags track the five IDs; any ID outside 1 to 5 is skipped and does not affect
    /// them.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_cash = false;
      bool isset_payMethod = false;
      bool isset_shopId = false;
      bool isset_plateformOrderId = false;
      bool isset_transactionId = false;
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
              // Cash is read as a signed 32-bit value with no range check, so negative amounts
              // decode as they are.
              Cash = iprot.ReadI32();
              isset_cash = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              PayMethod = iprot.ReadString();
              isset_payMethod = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              ShopId = iprot.ReadString();
              isset_shopId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              PlateformOrderId = iprot.ReadString();
              isset_plateformOrderId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              TransactionId = iprot.ReadString();
              isset_transactionId = true;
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
      // Checks run in field order, so when several fields are missing the exception comes from the
      // first one checked; every check throws the same INVALID_DATA code, so the code alone does
      // not name the field.
      if (!isset_cash)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_payMethod)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_shopId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_plateformOrderId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_transactionId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// All five fields are written in ID order every time, matching the five required checks in
    /// Read.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SCharge");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "cash";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Cash);
      oprot.WriteFieldEnd();
      // The shared TField is given a new name, type and ID here; leaving the I32 type from the
      // cash field would write the string under the wrong wire type.
      field.Name = "payMethod";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PayMethod);
      oprot.WriteFieldEnd();
      field.Name = "shopId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ShopId);
      oprot.WriteFieldEnd();
      field.Name = "plateformOrderId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PlateformOrderId);
      oprot.WriteFieldEnd();
      field.Name = "transactionId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TransactionId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// StringBuilder.Append with a null string adds nothing, so an unset string field prints as an
    /// empty value after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SCharge(");
      __sb.Append("Cash: ");
      __sb.Append(Cash);
      __sb.Append(",PayMethod: ");
      __sb.Append(PayMethod);
      __sb.Append(",ShopId: ");
      __sb.Append(ShopId);
      __sb.Append(",PlateformOrderId: ");
      __sb.Append(PlateformOrderId);
      __sb.Append(",TransactionId: ");
      __sb.Append(TransactionId);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed protocol type for this message; it must stay distinct from every other class here.
    /// </summary>
    public static int GetProtocolType() {
      return 30654;
    }

  }

}
namespace protocol
{
  /// <summary>
  /// Message with one required I32 index under field 1.
  /// </summary>
  [System.Serializable]
  public class C2SChooseCard : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public C2SChooseCard() {
    }

    public C2SChooseCard(int index) : this() {
      this.Index = index;
    }

    public int Index { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_index = false;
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
              // No range check is made, so negative or very large indexes are accepted here and
              // any limits are left to the code that handles the message.
              Index = iprot.ReadI32();
              isset_index = true;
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
      // Example: a struct holding only a stop marker leaves isset_index false and throws, even
      // though Index would default to 0.
      if (!isset_index)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChooseCard");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "index";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Index);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChooseCard(");
      __sb.Append("Index: ");
      __sb.Append(Index);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Protocol type constant for this message, separate from every other value returned in this
    /// namespace.
    /// </summary>
    public static int GetProtocolType() {
      return 37003;
    }

  }

}
