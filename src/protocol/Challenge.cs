/*
 * Holds one string and eighteen boolean flags and converts them to and from the Thrift wire format
 * through a TProtocol. Read walks the incoming fields by numeric ID, assigns each one whose type
 * matches, skips anything else, and then demands that all 19 fields were seen. Write always emits
 * the same 19 fields in ID order 1 through 19, followed by a stop marker. A value written by Write
 * therefore passes Read's checks as long as IDs and types stay aligned in both methods. ToString
 * gives a readable dump, and GetProtocolType returns a fixed number that does not depend on the
 * instance.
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
  /// The Serializable attribute opts into .NET runtime serialization, which is separate from the
  /// Thrift path; Read and Write are what the TBase contract uses.
  /// </summary>
  [Serializable]
  public class Challenge : TAbstractBase, TBase
  {
    /// <summary>
    /// Leaves every flag false and CashierUrl null, so an instance is only meaningful once Read has
    /// filled it or a caller has set the properties.
    /// </summary>
    public Challenge() {
    }

    /// <summary>
    /// Arguments run in field-ID order, 1 through 19, with cashierUrl second to match ID 2.
    /// </summary>
    public Challenge(bool renvoZoIsOpen, string cashierUrl, bool optionIsOpen, bool teamFightIsOpen, bool inviteFriendIsOpen, bool emailIsOpen, bool aiIsOpen, bool newbieIsOpen, bool DebugSdkIsOpen, bool clearAccountIsOpen, bool albumIsOpen, bool rankRewardIsOpen, bool firstChargeRewardIsOpen, bool checkInRewardIsOpen, bool createRoomIsOpen, bool rankIsIpen, bool itemBlukSaleIsOpen, bool noticeIsOpen, bool shareIsOpen) : this() {
      this.RenvoZoIsOpen = renvoZoIsOpen;
      this.CashierUrl = cashierUrl;
      this.OptionIsOpen = optionIsOpen;
      this.TeamFightIsOpen = teamFightIsOpen;
      this.InviteFriendIsOpen = inviteFriendIsOpen;
      this.EmailIsOpen = emailIsOpen;
      this.AiIsOpen = aiIsOpen;
      this.NewbieIsOpen = newbieIsOpen;
      // The parameter shares the property's exact name and shadows it here, so only the this.
      // prefix makes the left side the property; dropping it would assign the parameter to itself
      // and leave the property false.
      this.DebugSdkIsOpen = DebugSdkIsOpen;
      this.ClearAccountIsOpen = clearAccountIsOpen;
      this.AlbumIsOpen = albumIsOpen;
      this.RankRewardIsOpen = rankRewardIsOpen;
      this.FirstChargeRewardIsOpen = firstChargeRewardIsOpen;
      this.CheckInRewardIsOpen = checkInRewardIsOpen;
      this.CreateRoomIsOpen = createRoomIsOpen;
      this.RankIsIpen = rankIsIpen;
      this.ItemBlukSaleIsOpen = itemBlukSaleIsOpen;
      this.NoticeIsOpen = noticeIsOpen;
      this.ShareIsOpen = shareIsOpen;
    }

    /// <summary>
    /// Each property corresponds to one Thrift field ID, counting 1 upward in declaration order,
    /// and that ID is what Read and Write use, not the property name.
    /// </summary>
    public bool RenvoZoIsOpen { get; set; }

    /// <summary>
    /// The only non-boolean field, carried as TType.String under ID 2; Read rejects a message that
    /// lacks it.
    /// </summary>
    public string CashierUrl { get; set; }

    public bool OptionIsOpen { get; set; }

    public bool TeamFightIsOpen { get; set; }

    public bool InviteFriendIsOpen { get; set; }

    public bool EmailIsOpen { get; set; }

    public bool AiIsOpen { get; set; }

    public bool NewbieIsOpen { get; set; }

    public bool DebugSdkIsOpen { get; set; }

    public bool ClearAccountIsOpen { get; set; }

    public bool AlbumIsOpen { get; set; }

    public bool RankRewardIsOpen { get; set; }

    public bool FirstChargeRewardIsOpen { get; set; }

    public bool CheckInRewardIsOpen { get; set; }

    public bool CreateRoomIsOpen { get; set; }

    /// <summary>
    /// Read matches this field only by ID 16, so the spelling here and in the written field name
    /// does not affect decoding by Read.
    /// </summary>
    public bool RankIsIpen { get; set; }

    public bool ItemBlukSaleIsOpen { get; set; }

    public bool NoticeIsOpen { get; set; }

    public bool ShareIsOpen { get; set; }

    /// <summary>
    /// Overwrites properties in place rather than building a new object, so a failed read can leave
    /// a mix of new and old values.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These locals record which IDs actually arrived, because a bool property alone cannot tell
      // "sent as false" from "never sent".
      bool isset_renvoZoIsOpen = false;
      bool isset_cashierUrl = false;
      bool isset_optionIsOpen = false;
      bool isset_teamFightIsOpen = false;
      bool isset_inviteFriendIsOpen = false;
      bool isset_emailIsOpen = false;
      bool isset_aiIsOpen = false;
      bool isset_newbieIsOpen = false;
      bool isset_DebugSdkIsOpen = false;
      bool isset_clearAccountIsOpen = false;
      bool isset_albumIsOpen = false;
      bool isset_rankRewardIsOpen = false;
      bool isset_firstChargeRewardIsOpen = false;
      bool isset_checkInRewardIsOpen = false;
      bool isset_createRoomIsOpen = false;
      bool isset_rankIsIpen = false;
      bool isset_itemBlukSaleIsOpen = false;
      bool isset_noticeIsOpen = false;
      bool isset_shareIsOpen = false;
      TField field;
      iprot.ReadStructBegin();
      // Fields may arrive in any order; the loop reads until the protocol reports a Stop-typed
      // field header.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // A known ID with the wrong wire type is skipped and its isset flag stays false, so that
        // message then fails the checks after the loop. If an ID repeats, the later value
        // overwrites the earlier one.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Bool) {
              RenvoZoIsOpen = iprot.ReadBool();
              isset_renvoZoIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // ID 2 is the one case that expects TType.String; Write must keep sending CashierUrl
            // as a string or this case will skip it.
            if (field.Type == TType.String) {
              CashierUrl = iprot.ReadString();
              isset_cashierUrl = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              OptionIsOpen = iprot.ReadBool();
              isset_optionIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              TeamFightIsOpen = iprot.ReadBool();
              isset_teamFightIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              InviteFriendIsOpen = iprot.ReadBool();
              isset_inviteFriendIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Bool) {
              EmailIsOpen = iprot.ReadBool();
              isset_emailIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              AiIsOpen = iprot.ReadBool();
              isset_aiIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Bool) {
              NewbieIsOpen = iprot.ReadBool();
              isset_newbieIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Bool) {
              DebugSdkIsOpen = iprot.ReadBool();
              isset_DebugSdkIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Bool) {
              ClearAccountIsOpen = iprot.ReadBool();
              isset_clearAccountIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Bool) {
              AlbumIsOpen = iprot.ReadBool();
              isset_albumIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Bool) {
              RankRewardIsOpen = iprot.ReadBool();
              isset_rankRewardIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Bool) {
              FirstChargeRewardIsOpen = iprot.ReadBool();
              isset_firstChargeRewardIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Bool) {
              CheckInRewardIsOpen = iprot.ReadBool();
              isset_checkInRewardIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Bool) {
              CreateRoomIsOpen = iprot.ReadBool();
              isset_createRoomIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Bool) {
              RankIsIpen = iprot.ReadBool();
              isset_rankIsIpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Bool) {
              ItemBlukSaleIsOpen = iprot.ReadBool();
              isset_itemBlukSaleIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.Bool) {
              NoticeIsOpen = iprot.ReadBool();
              isset_noticeIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.Bool) {
              ShareIsOpen = iprot.ReadBool();
              isset_shareIsOpen = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed with Skip so the stream stays positioned at the next field
          // header, letting a sender include extra fields without breaking this reader.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every field, including skipped ones, keeping begin/end calls balanced for the
        // protocol.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checks run in ID order and stop at the first missing field. For example, a message lacking
      // only ID 2 has already assigned RenvoZoIsOpen and the others before this check throws
      // INVALID_DATA at the cashierUrl check.
      if (!isset_renvoZoIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_cashierUrl)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_optionIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_teamFightIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_inviteFriendIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_emailIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_aiIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_newbieIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_DebugSdkIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_clearAccountIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_albumIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rankRewardIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_firstChargeRewardIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_checkInRewardIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_createRoomIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rankIsIpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_itemBlukSaleIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_noticeIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_shareIsOpen)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes every field unconditionally, with no isset tracking, so a default-constructed
    /// instance is sent as eighteen false flags plus whatever CashierUrl holds.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Challenge");
      oprot.WriteStructBegin(struc);
      // A single TField is reused; its Name, Type and ID are all reset before each
      // WriteFieldBegin, so changing one field's block must set all three again.
      TField field = new TField();
      field.Name = "renvoZoIsOpen";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(RenvoZoIsOpen);
      oprot.WriteFieldEnd();
      // The type and ID here must stay String and 2 to match Read's case 2, otherwise the reader
      // skips the value and then rejects the message.
      field.Name = "cashierUrl";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CashierUrl);
      oprot.WriteFieldEnd();
      field.Name = "optionIsOpen";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(OptionIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "teamFightIsOpen";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(TeamFightIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "inviteFriendIsOpen";
      field.Type = TType.Bool;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(InviteFriendIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "emailIsOpen";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(EmailIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "aiIsOpen";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(AiIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "newbieIsOpen";
      field.Type = TType.Bool;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(NewbieIsOpen);
      oprot.WriteFieldEnd();
      // Unlike the other field names, this one starts with a capital letter, exactly as the
      // property is spelled.
      field.Name = "DebugSdkIsOpen";
      field.Type = TType.Bool;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(DebugSdkIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "clearAccountIsOpen";
      field.Type = TType.Bool;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(ClearAccountIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "albumIsOpen";
      field.Type = TType.Bool;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(AlbumIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "rankRewardIsOpen";
      field.Type = TType.Bool;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(RankRewardIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "firstChargeRewardIsOpen";
      field.Type = TType.Bool;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(FirstChargeRewardIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "checkInRewardIsOpen";
      field.Type = TType.Bool;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(CheckInRewardIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "createRoomIsOpen";
      field.Type = TType.Bool;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(CreateRoomIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "rankIsIpen";
      field.Type = TType.Bool;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(RankIsIpen);
      oprot.WriteFieldEnd();
      field.Name = "itemBlukSaleIsOpen";
      field.Type = TType.Bool;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(ItemBlukSaleIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "noticeIsOpen";
      field.Type = TType.Bool;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(NoticeIsOpen);
      oprot.WriteFieldEnd();
      field.Name = "shareIsOpen";
      field.Type = TType.Bool;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(ShareIsOpen);
      oprot.WriteFieldEnd();
      // The stop marker is what ends Read's loop; without it a reader would try to decode whatever
      // follows as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Booleans append as "True" or "False", and a null CashierUrl appends nothing. With every
      // flag false and the URL null, the text starts "Challenge(RenvoZoIsOpen: False,CashierUrl:
      // ,OptionIsOpen: False".
      StringBuilder __sb = new StringBuilder("Challenge(");
      // Labels use the property names and follow field-ID order, with each label after the first
      // preceded by a comma and no space.
      __sb.Append("RenvoZoIsOpen: ");
      __sb.Append(RenvoZoIsOpen);
      __sb.Append(",CashierUrl: ");
      __sb.Append(CashierUrl);
      __sb.Append(",OptionIsOpen: ");
      __sb.Append(OptionIsOpen);
      __sb.Append(",TeamFightIsOpen: ");
      __sb.Append(TeamFightIsOpen);
      __sb.Append(",InviteFriendIsOpen: ");
      __sb.Append(InviteFriendIsOpen);
      __sb.Append(",EmailIsOpen: ");
      __sb.Append(EmailIsOpen);
      __sb.Append(",AiIsOpen: ");
      __sb.Append(AiIsOpen);
      __sb.Append(",NewbieIsOpen: ");
      __sb.Append(NewbieIsOpen);
      __sb.Append(",DebugSdkIsOpen: ");
      __sb.Append(DebugSdkIsOpen);
      __sb.Append(",ClearAccountIsOpen: ");
      __sb.Append(ClearAccountIsOpen);
      __sb.Append(",AlbumIsOpen: ");
      __sb.Append(AlbumIsOpen);
      __sb.Append(",RankRewardIsOpen: ");
      __sb.Append(RankRewardIsOpen);
      __sb.Append(",FirstChargeRewardIsOpen: ");
      __sb.Append(FirstChargeRewardIsOpen);
      __sb.Append(",CheckInRewardIsOpen: ");
      __sb.Append(CheckInRewardIsOpen);
      __sb.Append(",CreateRoomIsOpen: ");
      __sb.Append(CreateRoomIsOpen);
      __sb.Append(",RankIsIpen: ");
      __sb.Append(RankIsIpen);
      __sb.Append(",ItemBlukSaleIsOpen: ");
      __sb.Append(ItemBlukSaleIsOpen);
      __sb.Append(",NoticeIsOpen: ");
      __sb.Append(NoticeIsOpen);
      __sb.Append(",ShareIsOpen: ");
      __sb.Append(ShareIsOpen);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and constant, so it can be called without an instance and returns the same value for
    /// every Challenge.
    /// </summary>
    public static int GetProtocolType(){ return 40419;}
  }
}
