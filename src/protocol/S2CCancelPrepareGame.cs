/*
 * Encodes which player cancelled readiness as a one-field Thrift struct. Read accepts field 1 only
 * as a 32-bit integer cast to PlayerEnum, skips everything else, and throws if that field never
 * arrived. Write always emits it as field 1, and ToString prints the enum value.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;


namespace protocol
{
  /// <summary>
  /// 取消游戏准备
  /// </summary>
  [Serializable]
  public class S2CCancelPrepareGame : TAbstractBase, TBase
  {
    /// <summary>
    /// 取消准备玩家
    /// </summary>
    public PlayerEnum PlayerIndex { get; set; }

    public S2CCancelPrepareGame() {
    }

    public S2CCancelPrepareGame(PlayerEnum playerIndex) : this() {
      this.PlayerIndex = playerIndex;
    }

    public static int GetProtocolType()
    {
      return 20927;
    }


    public void Read (TProtocol iprot)
    {
      bool isset_playerIndex = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The cast does no range check, so an integer with no named PlayerEnum member is
              // kept as it is, and ToString then prints its number instead of a name.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields with unknown IDs are skipped whole, so a stream carrying extra fields still
          // parses.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_playerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CCancelPrepareGame");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "playerIndex";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The enum goes out as its underlying integer, which mirrors the cast in Read.
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CCancelPrepareGame(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(this.PlayerIndex);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
