/*
 * Carries one PlayerEnum value as a required I32 field in a Thrift struct. Read scans fields until
 * the stop marker and keeps the value only from field ID 1 with type I32. It throws INVALID_DATA
 * afterwards if that field never appeared. Write emits the field and then the stop marker.
 */
namespace protocol
{
  /// <summary>
  /// S -> C 囚徒花选择
/// </summary>
[System.Serializable]
  public class S2CInPrisonChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public S2CInPrisonChoice()
    {
    }

    public S2CInPrisonChoice(PlayerEnum playerIndex) : this()
    {
      this.PlayerIndex = playerIndex;
    }

    /// <summary>
    /// Returns a fixed type number for this message class; Write does not include it in the body.
    /// </summary>
    public static int GetProtocolType()
    {
      return 77075;
    }
    public PlayerEnum PlayerIndex { get; set;}

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_playerIndex = false;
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
            // A field with ID 1 but a mismatched type is skipped instead of read. Its flag stays
            // false, which leads to the throw after the loop.
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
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
      if (!isset_playerIndex)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CInPrisonChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "playerIndex";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The enum is written as its underlying integer, matching the cast in Read.
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CInPrisonChoice(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(this.PlayerIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
