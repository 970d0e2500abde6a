/*
 * Holds a card choice made up of a player index enum, a card ID string and an event ID string, as
 * Thrift fields 1 to 3. Write sends all three in order and ends with the stop marker. Read accepts
 * the fields in any order, skips unknown IDs and type mismatches, and throws INVALID_DATA unless
 * all three arrive with their expected types.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
    /// <summary>
    ///选卡
    /// </summary>
    [Serializable]
    public class S2CChanceGiveCardChoice : TAbstractBase, TBase
    {
        public S2CChanceGiveCardChoice()
        {
        }

        /// <summary>
        /// Stores the arguments directly; the parameterless constructor it chains to does nothing.
        /// </summary>
        public S2CChanceGiveCardChoice(PlayerEnum playerIndex, string cardID, string eventId) : this()
        {
            this.PlayerIndex = playerIndex;
            this.CardID = cardID;
            this.EventId = eventId;
        }

        public static int GetProtocolType()
        {
            return 18038;
        }

        /// <summary>
        /// Sent as its integer value under field ID 1.
        /// </summary>
        public PlayerEnum PlayerIndex { get; set; }

        public string CardID { get; set; }

        public string EventId { get; set; }

        /// <summary>
        /// Fills the three properties in place, and a repeated ID overwrites the earlier value.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            bool isset_playerIndex = false;
            bool isset_cardID = false;
            bool isset_eventId = false;
            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.I32)
                        {
                            // The cast accepts any integer: for example, 5 becomes (PlayerEnum)5
                            // even if PlayerEnum has no such member.
                            PlayerIndex = (PlayerEnum)iprot.ReadI32();
                            isset_playerIndex = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String)
                        {
                            CardID = iprot.ReadString();
                            isset_cardID = true;
                        }
                        else
                        {
                            // A field 2 of another type is skipped, so isset_cardID stays false
                            // and Read throws after the loop.
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String)
                        {
                            EventId = iprot.ReadString();
                            isset_eventId = true;
                        }
                        else
                        {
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
            // These checks run only after the stop marker, and each one throws the same
            // INVALID_DATA exception.
            if (!isset_playerIndex)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_cardID)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_eventId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("S2CChanceGiveCardChoice");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "playerIndex";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Converted back to int so the wire value matches what Read casts.
            oprot.WriteI32((int)PlayerIndex);
            oprot.WriteFieldEnd();
            field.Name = "cardID";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(CardID);
            oprot.WriteFieldEnd();
            field.Name = "eventId";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(EventId);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// The enum shows its name if defined and its number otherwise; null strings append
        /// nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder __sb = new StringBuilder("S2CChanceGiveCardChoice(");
            __sb.Append("PlayerIndex: ");
            __sb.Append(PlayerIndex);
            __sb.Append(",CardID: ");
            __sb.Append(CardID);
            __sb.Append(",EventId: ");
            __sb.Append(EventId);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
