/*
 * Carries an invitation as a Thrift struct with four required fields: the strings InviterId,
 * RoomConfigId and BattleConfigId under IDs 1, 2 and 4, and the int Position under ID 3. Read
 * matches each field by ID and wire type and skips anything else. After the struct ends, it throws
 * INVALID_DATA for the first missing field, checked in ID order. Write emits all four in ID order
 * from 1 to 4, then the stop marker.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    /**
    * 邀请好友房间,服前后端通知协议
    * */
    [Serializable()]
    public class G2GInviteFriendGame : TAbstractBase, TBase
    {
        public G2GInviteFriendGame()
        {
        }

        /// <summary>
        /// Sets all four required values. The parameterless constructor instead leaves the three
        /// strings null and Position at 0.
        /// </summary>
        public G2GInviteFriendGame(string inviterId, string roomConfigId, int position, string battleConfigId) : this()
        {
            this.InviterId = inviterId;
            this.RoomConfigId = roomConfigId;
            this.Position = position;
            this.BattleConfigId = battleConfigId;
        }

        public string InviterId
        {
            get;
            set;
        }

        public string RoomConfigId
        {
            get;
            set;
        }

        public int Position
        {
            get;
            set;
        }

        public string BattleConfigId
        {
            get;
            set;
        }

        public void Read(TProtocol iprot)
        {
            // These flags are the only record of which fields arrived; the properties themselves
            // carry no presence information.
            bool isset_inviterId = false;
            bool isset_roomConfigId = false;
            bool isset_position = false;
            bool isset_battleConfigId = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    // Each case accepts its field only with the expected wire type. Otherwise it
                    // skips the value, leaving that field's flag false.
                    case 1:
                        if (field.Type == TType.String)
                        {
                            this.InviterId = iprot.ReadString();
                            isset_inviterId = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 2:
                        if (field.Type == TType.String)
                        {
                            this.RoomConfigId = iprot.ReadString();
                            isset_roomConfigId = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 3:
                        // Position is the only non-string field. A Position sent under another
                        // type, for example as a string, is skipped and then fails the
                        // isset_position check.
                        if (field.Type == TType.I32)
                        {
                            this.Position = iprot.ReadI32();
                            isset_position = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 4:
                        if (field.Type == TType.String)
                        {
                            this.BattleConfigId = iprot.ReadString();
                            isset_battleConfigId = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    // Unknown IDs are skipped so a sender with extra fields can still be read, and
                    // the stream stays aligned for the next ReadFieldBegin.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // All four checks throw the same INVALID_DATA exception with no field name. A rejected
            // message therefore has to be inspected to see which field was missing or mistyped.
            if (!isset_inviterId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_roomConfigId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_position)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_battleConfigId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("G2GInviteFriendGame");
            oprot.WriteStructBegin(struc);
            // One TField is reused and overwritten before each of the four WriteFieldBegin calls.
            TField field = new TField();
            field.Name = "inviterId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.InviterId);
            oprot.WriteFieldEnd();
            field.Name = "roomConfigId";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.RoomConfigId);
            oprot.WriteFieldEnd();
            field.Name = "position";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            // Position is always written, so on the wire an unassigned Position is
            // indistinguishable from a real 0.
            oprot.WriteI32(this.Position);
            oprot.WriteFieldEnd();
            field.Name = "battleConfigId";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.BattleConfigId);
            oprot.WriteFieldEnd();
            // Ends the field list; Read's loop stops only on this marker.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            // Produces, for example, "G2GInviteFriendGame(InviterId: a,RoomConfigId: r1,Position:
            // 2,BattleConfigId: b1)".
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2GInviteFriendGame(");
            __sb.Append("InviterId: ");
            __sb.Append(this.InviterId);
            __sb.Append(",RoomConfigId: ");
            __sb.Append(this.RoomConfigId);
            __sb.Append(",Position: ");
            __sb.Append(this.Position);
            __sb.Append(",BattleConfigId: ");
            __sb.Append(this.BattleConfigId);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType()
        {
            // A fixed constant that identifies this message type.
            return 33731;
        }
    }
}
