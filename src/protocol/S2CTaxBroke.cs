/*
 * Carries a player index and a tax amount as a Thrift struct with two required I32 fields. Read
 * loops over fields until the stop marker and keeps only IDs 1 and 2 when their type is I32. It
 * throws INVALID_DATA after the struct ends if either field is missing. Write emits both fields in
 * ID order, then the stop marker.
 */
namespace protocol
{
  /// <summary>
  /// S -> C 税金破产通知
/// </summary>
[System.Serializable]
  public class S2CTaxBroke : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public S2CTaxBroke()
    {
    }

    public S2CTaxBroke(PlayerEnum playerIndex, int tax) : this()
    {
      this.PlayerIndex = playerIndex;
      this.Tax = tax;
    }

    /// <summary>
    /// Returns a constant type number, which is not part of the serialized body.
    /// </summary>
    public static int GetProtocolType()
    {
      return 71136;
    }
    public PlayerEnum PlayerIndex { get; set;}

    /// <summary>
    /// 神像本应收取的税金
    /// </summary>
    public int Tax { get; set;}

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_playerIndex = false;
      // Local flags record presence because Tax is an int, and its value 0 cannot be told apart
      // from absence.
      bool isset_tax = false;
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
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The integer is stored exactly as sent, with no sign or range check.
              Tax = iprot.ReadI32();
              isset_tax = true;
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
      // PlayerIndex is checked first, so when both fields are missing the exception comes from
      // this check. Both checks use INVALID_DATA.
      if (!isset_playerIndex)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_tax)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CTaxBroke");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "playerIndex";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "tax";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Tax);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CTaxBroke(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(this.PlayerIndex);
      __sb.Append(",Tax: ");
      __sb.Append(this.Tax);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
