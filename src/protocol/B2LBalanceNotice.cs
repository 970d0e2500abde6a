/*
 * Holds nineteen on/off switches and one URL string, and moves them to and from a Thrift protocol
 * stream. Write emits every value as a numbered field with IDs 1 to 19, then a stop marker. Read
 * walks fields until that marker, matches each one by ID and expected type, and then requires that
 * all nineteen arrived. Both methods share the same ID and type table, so output from Write passes
 * Read's presence checks, and any change to an ID or a type must be made in both places. ToString
 * gives a one-line dump, and GetProtocolType returns a fixed number.
 */
using System;
using System.Text;
using Thrift.Protocol;
namespace protocol
{
    //余额通知
    [Serializable]
    public class B2LBalanceNotice : TAbstractBase, TBase
    {
        /// <summary>
        /// Leaves every switch false and CachierUrl null, which are the C# defaults. The
        /// nineteen-argument constructor chains here first, and Read can fill an instance made this
        /// way.
        /// </summary>
        public B2LBalanceNotice()
        {

        }
        /// <summary>
        /// Parameters come in the same order as the wire IDs, so the nth argument lands in field n:
        /// zongLeIsOpen is ID 1, cachierUrl is ID 2 and shareIsOpen is ID 19. All parameters except
        /// the second are bool, so two switches passed in swapped positions still compile without
        /// any warning. cachierUrl is stored exactly as given, null included.
        /// </summary>
        public B2LBalanceNotice(bool zongLeIsOpen, string cachierUrl, bool optionIsOpen, bool teamFightIsOpen, bool inviteFriendIsOpen, bool emailIsOpen, bool aiIsOpen, bool newbieIsOpen, bool debugSdkIsOpen, bool clearAccountIsOpen, bool albumIsOpen, bool rankRewardIsOpen, bool firstChargeRewardIsOpen, bool checkInRewardIsOpen, bool createRoomIsOpen, bool rankIsIpen, bool itemBlukSaleIsOpen, bool noticeIsOpen, bool shareIsOpen) : this()
        {
            this.ZongLeIsOpen = zongLeIsOpen;
            this.CachierUrl = cachierUrl;
            this.OptionIsOpen = optionIsOpen;
            this.TeamFightIsOpen = teamFightIsOpen;
            this.InviteFriendIsOpen = inviteFriendIsOpen;
            this.EmailIsOpen = emailIsOpen;
            this.AiIsOpen = aiIsOpen;
            this.NewbieIsOpen = newbieIsOpen;
            this.DebugSdkIsOpen = debugSdkIsOpen;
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
        /// 综乐超是否开启
        /// </summary>
        public bool ZongLeIsOpen { get; set; }

        /// <summary>
        /// 收银台url
        /// </summary>
        public string CachierUrl { get; set; }

        /// <summary>
        /// 设置是否开启
        /// </summary>
        public bool OptionIsOpen { get; set; }

        /// <summary>
        /// 排位赛是否开启
        /// </summary>
        public bool TeamFightIsOpen { get; set; }

        /// <summary>
        /// 邀请好友是否开启
        /// </summary>
        public bool InviteFriendIsOpen { get; set; }

        /// <summary>
        /// 邮件是否开启
        /// </summary>
        public bool EmailIsOpen { get; set; }

        /// <summary>
        /// 机器人是否开启
        /// </summary>
        public bool AiIsOpen { get; set; }

        /// <summary>
        /// Wire field 8. Read throws if this field is absent or arrives with a type other than
        /// Bool.
        /// </summary>
        public bool NewbieIsOpen { get; set; }

        /// <summary>
        /// SDK是否开启
        /// </summary>
        public bool DebugSdkIsOpen { get; set; }

        /// <summary>
        /// Wire field 10, handled like the other switches. It must arrive as a Bool for Read to
        /// succeed.
        /// </summary>
        public bool ClearAccountIsOpen { get; set; }

        /// <summary>
        /// 相册
        /// </summary>
        public bool AlbumIsOpen { get; set; }

        /// <summary>
        /// 排位奖励
        /// </summary>
        public bool RankRewardIsOpen { get; set; }

        /// <summary>
        /// 首充奖励
        /// </summary>
        public bool FirstChargeRewardIsOpen { get; set; }

        /// <summary>
        /// 签到奖励
        /// </summary>
        public bool CheckInRewardIsOpen { get; set; }

        /// <summary>
        /// 创建房间
        /// </summary>
        public bool CreateRoomIsOpen { get; set; }

        /// <summary>
        /// 排行榜
        /// </summary>
        public bool RankIsIpen { get; set; }

        /// <summary>
        /// 打折钻石
        /// </summary>
        public bool ItemBlukSaleIsOpen { get; set; }

        /// <summary>
        /// 游戏里面的公告
        /// </summary>
        public bool NoticeIsOpen { get; set; }

        /// <summary>
        /// 分享
        /// </summary>
        public bool ShareIsOpen { get; set; }

        /// <summary>
        /// Fills this instance from the stream, then checks that every field was present. Values
        /// are assigned as each field is read. If a later check throws, the fields already read
        /// keep their new values and the rest keep whatever they held before. A field whose ID
        /// appears twice is read twice, and the later value wins.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            // One flag per wire field. A flag is raised only when its field arrives with the
            // expected type, and the checks after the loop turn any lowered flag into an
            // exception.
            bool isset_ZongLeIsOpen = false;
            bool isset_CachierUrl = false;
            bool isset_OptionIsOpen = false;
            bool isset_TeamFightIsOpen = false;
            bool isset_InviteFriendIsOpen = false;
            bool isset_EmailIsOpen = false;
            bool isset_AiIsOpen = false;
            bool isset_NewbieIsOpen = false;
            bool isset_DebugSdkIsOpen = false;
            bool isset_ClearAccountIsOpen = false;
            bool isset_AlbumIsOpen = false;
            bool isset_RankRewardIsOpen = false;
            bool isset_FirstChargeRewardIsOpen = false;
            bool isset_CheckInRewardIsOpen = false;
            bool isset_CreateRoomIsOpen = false;
            bool isset_RankIsIpen = false;
            bool isset_ItemBlukSaleIsOpen = false;
            bool isset_NoticeIsOpen = false;
            bool isset_ShareIsOpen = false;
            // Reused for every header in the loop; only its Type and ID are consulted.
            TField field;
            // Paired with ReadStructEnd after the loop. The whole field loop must sit between the
            // two calls.
            iprot.ReadStructBegin();
            while (true)
            {
                // Each pass reads one field header. The only break out of the loop is the Stop
                // header, which Write produces through WriteFieldStop.
                field = iprot.ReadFieldBegin();
                // A Stop header carries no ID or value, so the loop breaks before the switch and
                // without calling ReadFieldEnd.
                if (field.Type == TType.Stop)
                {
                    break;
                }
                // Dispatch is by numeric ID alone, so fields may arrive in any order; any names
                // sent by a writer play no part here.
                switch (field.ID)
                {
                    // Every case follows one pattern. If the header type matches, the value is
                    // read and its flag raised; otherwise the value is skipped so the stream stays
                    // aligned on the next header. Example: field 1 sent as I32 is skipped,
                    // isset_ZongLeIsOpen stays false, and the first check after the loop throws
                    // INVALID_DATA.
                    case 1:
                    // The type is tested before reading, because calling ReadBool on a value of
                    // another type would misread the bytes that follow.
                    if (field.Type == TType.Bool)
                    {
                        ZongLeIsOpen = iprot.ReadBool();
                        isset_ZongLeIsOpen = true;
                    }
                    else
                    {
                        // Skip consumes a value of the stated type without storing it. Without
                        // this call, the next ReadFieldBegin would start in the middle of this
                        // value.
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    // The one non-boolean field. The URL must arrive as String, or it is skipped
                    // and the presence check for it fails.
                    case 2:
                    if (field.Type == TType.String)
                    {
                        CachierUrl = iprot.ReadString();
                        isset_CachierUrl = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 3:
                    if (field.Type == TType.Bool)
                    {
                        OptionIsOpen = iprot.ReadBool();
                        isset_OptionIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 4:
                    if (field.Type == TType.Bool)
                    {
                        TeamFightIsOpen = iprot.ReadBool();
                        isset_TeamFightIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 5:
                    if (field.Type == TType.Bool)
                    {
                        InviteFriendIsOpen = iprot.ReadBool();
                        isset_InviteFriendIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 6:
                    if (field.Type == TType.Bool)
                    {
                        EmailIsOpen = iprot.ReadBool();
                        isset_EmailIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 7:
                    if (field.Type == TType.Bool)
                    {
                        AiIsOpen = iprot.ReadBool();
                        isset_AiIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 8:
                    if (field.Type == TType.Bool)
                    {
                        NewbieIsOpen = iprot.ReadBool();
                        isset_NewbieIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 9:
                    if (field.Type == TType.Bool)
                    {
                        DebugSdkIsOpen = iprot.ReadBool();
                        isset_DebugSdkIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 10:
                    if (field.Type == TType.Bool)
                    {
                        ClearAccountIsOpen = iprot.ReadBool();
                        isset_ClearAccountIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 11:
                    if (field.Type == TType.Bool)
                    {
                        AlbumIsOpen = iprot.ReadBool();
                        isset_AlbumIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 12:
                    if (field.Type == TType.Bool)
                    {
                        RankRewardIsOpen = iprot.ReadBool();
                        isset_RankRewardIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 13:
                    if (field.Type == TType.Bool)
                    {
                        FirstChargeRewardIsOpen = iprot.ReadBool();
                        isset_FirstChargeRewardIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 14:
                    if (field.Type == TType.Bool)
                    {
                        CheckInRewardIsOpen = iprot.ReadBool();
                        isset_CheckInRewardIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 15:
                    if (field.Type == TType.Bool)
                    {
                        CreateRoomIsOpen = iprot.ReadBool();
                        isset_CreateRoomIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 16:
                    if (field.Type == TType.Bool)
                    {
                        RankIsIpen = iprot.ReadBool();
                        isset_RankIsIpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 17:
                    if (field.Type == TType.Bool)
                    {
                        ItemBlukSaleIsOpen = iprot.ReadBool();
                        isset_ItemBlukSaleIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    case 18:
                    if (field.Type == TType.Bool)
                    {
                        NoticeIsOpen = iprot.ReadBool();
                        isset_NoticeIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    // Highest known ID; any ID above 19, or below 1, goes to the default branch.
                    case 19:
                    if (field.Type == TType.Bool)
                    {
                        ShareIsOpen = iprot.ReadBool();
                        isset_ShareIsOpen = true;
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                    // Unknown IDs, for example a field 20, are skipped without raising any flag. A
                    // writer that adds extra fields therefore does not break this reader, as long
                    // as IDs 1 to 19 keep their types.
                    default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                // Closes the field header read at the top of this pass before the next header is
                // read.
                iprot.ReadFieldEnd();
            }
            // The checks run in ID order, so when several fields are missing the exception comes
            // from the lowest missing ID. The exception is built with only INVALID_DATA and does
            // not say which field failed.
            iprot.ReadStructEnd();
            if (!isset_ZongLeIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_CachierUrl)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_OptionIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_TeamFightIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_InviteFriendIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_EmailIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_AiIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_NewbieIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_DebugSdkIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_ClearAccountIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_AlbumIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_RankRewardIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_FirstChargeRewardIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_CheckInRewardIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_CreateRoomIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_RankIsIpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_ItemBlukSaleIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_NoticeIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            // Once this last check passes, all nineteen values were read from this stream rather
            // than kept from before the call.
            if (!isset_ShareIsOpen)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Emits every field unconditionally, in ID order 1 to 19, each with the type Read expects,
        /// so the output satisfies Read's presence checks. A null CachierUrl is handed to
        /// WriteString as is.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            // The struct name goes to the protocol only; Read never looks at it.
            TStruct struc = new TStruct("B2LBalanceNotice");
            oprot.WriteStructBegin(struc);
            // One TField object is reused for all fields. Name, Type and ID are reset before each
            // WriteFieldBegin. If a field's block leaves one of the three unchanged, that field
            // goes out with the previous field's setting.
            TField field = new TField();
            // Read ignores names and matches on ID, so the ID lines are the ones that must stay in
            // step with Read's cases.
            field.Name = "zongLeIsOpen";
            field.Type = TType.Bool;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(ZongLeIsOpen);
            oprot.WriteFieldEnd();
            // Field 2 is the only String field. Its Type must stay TType.String to match Read's
            // case 2; otherwise Read skips it and then throws.
            field.Name = "cachierUrl";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(CachierUrl);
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
            field.Name = "debugSdkIsOpen";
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
            // The stop marker is what ends Read's loop. Without it, a reader would keep taking
            // headers from whatever follows in the stream.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Builds a single line that lists every value in ID order, labelled with the property
        /// names.
        /// </summary>
        public override string ToString()
		{
			// The opening text already holds the class name and parenthesis, so the first label
			// has no leading comma and every later label does.
			StringBuilder __sb = new StringBuilder("B2LBalanceNotice(");
            __sb.Append("ZongLeIsOpen: ");
            // StringBuilder writes booleans as True or False. A default instance gives
            // "B2LBalanceNotice(ZongLeIsOpen: False,CachierUrl: ,OptionIsOpen: False," and so on.
            __sb.Append(ZongLeIsOpen);
            __sb.Append(",CachierUrl: ");
            // A null CachierUrl appends nothing, so the label is followed directly by the next
            // comma.
            __sb.Append(CachierUrl);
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
            // Closes the parenthesis opened in the builder's starting text.
            __sb.Append(")");
			return __sb.ToString();
        }

        /// <summary>
        /// Static, so callers can get the number without an instance. The value is a fixed literal,
        /// and nothing in this class reads it.
        /// </summary>
        public static int GetProtocolType() { return 63512; }
    }
}
