/*
 * Serializes a two-field message: a player enum sent as i32 under ID 1 and an event id string
 * under ID 2, both required. Read loops over incoming fields until the stop marker, skipping
 * unknown IDs and mistyped fields. It throws TProtocolException when either field never arrived.
 * Write emits both fields in ID order.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  [Serializable]
  public class S2CChanceTransportChoie : TAbstractBase, TBase {

    public S2CChanceTransportChoie() {
    }

    public S2CChanceTransportChoie(PlayerEnum playerIndex, string eventId) : this() {
      this.PlayerIndex = playerIndex;
      this.EventId = eventId;
    }

    public static int GetProtocolType() {
      return 87885;
    }

    public PlayerEnum PlayerIndex { get; set; }

    public string EventId { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_playerIndex = false;
      bool isset_eventId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // Any i32 is accepted and cast without a range check.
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
      // A message whose field 2 was sent with a non-string type reaches this point with
      // isset_eventId still false and is rejected.
      if (!isset_playerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CChanceTransportChoie");
      oprot.WriteStructBegin(struc);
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
      // EventId is written as it stands; after the parameterless constructor alone it is still
      // null at this point.
      oprot.WriteString(EventId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CChanceTransportChoie(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",EventId: ");
      __sb.Append(EventId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
