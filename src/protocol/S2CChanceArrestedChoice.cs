/*
 * Carries a player index and an event identifier string as a two-field Thrift struct. Read loops
 * over fields in whatever order they arrive. It stores field 1 (an I32 cast to PlayerEnum) and
 * field 2 (a string), skips anything else, and throws once the stop marker is reached if either
 * field is absent. Write emits both fields in ID order, and ToString prints them. Both fields are
 * required and there is no presence tracking, so a default-constructed object still writes player
 * value 0.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;


namespace protocol
{
  /// <summary>
  /// 机会卡被梦神抓住  等待玩家拣选
  /// </summary>
  [Serializable]
  public class S2CChanceArrestedChoice : TAbstractBase, TBase
  {
    /// <summary>
    /// 失去机会
    /// </summary>
    public PlayerEnum PlayerIndex { get; set; }

    /// <summary>
    /// 事件ID
    /// </summary>
    public string EventId { get; set; }

    public S2CChanceArrestedChoice() {
    }

    public S2CChanceArrestedChoice(PlayerEnum playerIndex, string eventId) : this() {
      this.PlayerIndex = playerIndex;
      this.EventId = eventId;
    }

    public static int GetProtocolType()
    {
      return 26131;
    }


    public void Read (TProtocol iprot)
    {
      bool isset_playerIndex = false;
      bool isset_eventId = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // If a field ID appears twice, each pass assigns it again, so the last occurrence wins.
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
            if (field.Type == TType.String) {
              EventId = iprot.ReadString();
              isset_eventId = true;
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
      // The checks run after ReadStructEnd. For example, if field 1 is present but field 2 is
      // missing, the first check passes and the second throws.
      if (!isset_playerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CChanceArrestedChoice");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; Name, Type and ID are all reset before each
      // WriteFieldBegin, so no value carries over into the next field.
      TField field = new TField();
      field.Name = "playerIndex";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "eventId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EventId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CChanceArrestedChoice(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(this.PlayerIndex);
      __sb.Append(",EventId: ");
      // If EventId is null, nothing is appended, and the text ends in "EventId: )".
      __sb.Append(this.EventId);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
