/*
 * Announces a player's status change as a two-field Thrift struct. Field 1 is the player, read and
 * written as a 32-bit integer cast to and from PlayerEnum, and field 2 is a status identifier
 * string. Read accepts the fields in any order and skips unknown IDs and type mismatches. After
 * the struct ends, it throws TProtocolException with INVALID_DATA if either field was not seen.
 * Write always emits both fields and then the stop marker, since neither field is optional.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;


namespace protocol
{
  /// <summary>
  /// 玩家状态发生变化
  /// </summary>
  [Serializable]
  public class S2CStatusNotice : TAbstractBase, TBase
  {
    /// <summary>
    /// 玩家
    /// </summary>
    public PlayerEnum PlayerIndex { get; set; }

    /// <summary>
    /// 状态ID
    /// </summary>
    public string StatusId { get; set; }

    public S2CStatusNotice() {
    }

    public S2CStatusNotice(PlayerEnum playerIndex, string statusId) : this() {
      this.PlayerIndex = playerIndex;
      this.StatusId = statusId;
    }

    public static int GetProtocolType()
    {
      return 12772;
    }


    public void Read (TProtocol iprot)
    {
      bool isset_playerIndex = false;
      bool isset_statusId = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop ends only on a Stop field; every other field, whether used or skipped, is
        // closed with ReadFieldEnd before the next one is read.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A field 2 sent with a non-string type is skipped, which leaves isset_statusId false
            // so that Read throws at the end.
            if (field.Type == TType.String) {
              StatusId = iprot.ReadString();
              isset_statusId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_playerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_statusId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CStatusNotice");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "playerIndex";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "statusId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StatusId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Missing fields are not marked in the output, so a null StatusId simply prints nothing after
    /// its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CStatusNotice(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(this.PlayerIndex);
      __sb.Append(",StatusId: ");
      __sb.Append(this.StatusId);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
