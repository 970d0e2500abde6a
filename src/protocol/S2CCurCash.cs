/*
 * Carries a player index and a cash amount as a Thrift struct with two required 32-bit integer
 * fields. Read takes fields from the protocol until the stop marker and dispatches on field ID. It
 * checks that both fields arrived only after the struct is fully consumed. Write emits the fields
 * as IDs 1 and 2, then the stop marker. The enum travels as its underlying integer, so both ends
 * must use the same PlayerEnum numbering.
 */
namespace protocol
{
  /// <summary>
  /// S -> C 玩家当前现金
/// </summary>
[System.Serializable]
  public class S2CCurCash : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public S2CCurCash()
    {
    }

    public S2CCurCash(PlayerEnum playerIndex, int curCash) : this()
    {
      this.PlayerIndex = playerIndex;
      this.CurCash = curCash;
    }

    /// <summary>
    /// Returns a constant type number for this class. Write never emits it, so it identifies the
    /// message apart from its serialized body.
    /// </summary>
    public static int GetProtocolType()
    {
      return 65353;
    }
    public PlayerEnum PlayerIndex { get; set;}

    public int CurCash { get; set;}

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // The presence flags are local to each call. A reused instance still fails when the new
      // stream lacks a field, even though the property keeps its older value.
      bool isset_playerIndex = false;
      bool isset_curCash = false;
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
            // A field with ID 1 but a non-I32 type is skipped rather than rejected. Its flag then
            // stays false, and the check after the loop throws.
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurCash = iprot.ReadI32();
              isset_curCash = true;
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
      // These checks run only after ReadStructEnd, so an invalid struct is still consumed in full.
      // Because of the order, a missing PlayerIndex is reported before a missing CurCash.
      if (!isset_playerIndex)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_curCash)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CCurCash");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "playerIndex";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "curCash";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CurCash);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CCurCash(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(this.PlayerIndex);
      __sb.Append(",CurCash: ");
      __sb.Append(this.CurCash);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
