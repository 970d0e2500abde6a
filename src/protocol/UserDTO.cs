/*
 * Maps one user record with 65 properties to and from a Thrift protocol stream. Read walks the
 * incoming struct field by field, matches each wire ID and type to a property, and skips anything
 * unknown or mistyped. Only after the struct ends does it check that every field arrived, and it
 * throws otherwise. Write emits the same 65 fields in ascending ID order with their fixed types,
 * handing nested DiceDTO, HeroDTO, ItemDTO, FightRecordDTO and ContinueLoginDTO elements to their
 * own Read and Write. The wire IDs and types in Read and Write must stay in step with each other
 * and with any peer that exchanges this struct, while ToString only renders the properties as
 * text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  /// <summary>
  /// The class holds no state beyond its auto-properties, so the same object is both the decode
  /// target and the encode source, and Read fills this instance in place rather than returning a
  /// new one. The Serializable attribute takes no part in Read or Write.
  /// </summary>
  [Serializable]
  public class UserDTO : TAbstractBase, TBase
  {

    /// <summary>
    /// Leaves every string and collection property null, every number 0 and every bool false. An
    /// instance built this way must be filled, by Read or by setting properties, before Write,
    /// because Write reads Count on each collection without a null check.
    /// </summary>
    public UserDTO()
    {
    }

    /// <summary>
    /// Assigns all 65 properties from the arguments in declaration order and stores each argument
    /// as given. Null collections stay null, and the caller's lists, sets and maps become shared
    /// with this object rather than copied. The this() call first runs the parameterless
    /// constructor, which does no work.
    /// </summary>
    public UserDTO(string userId, string nickName, string sex, int gold, int diamond, int clover, int exp, int level, string userDiceId, string userHeroId, List<DiceDTO> diceList, List<HeroDTO> heroList, List<ItemDTO> itemList, int packageSize, Dictionary<string, int> userItemIds, Dictionary<int, long> cds, bool isFristLogin, int leftActivity, Dictionary<int, int> activities, int keyNum, string date, int blueTicketNum, int redTicketNum, string lowChanceCardId, string mediumChanceCardId, string highChanceCardId, long reflushSuggestionLeftCD, string uniqueId, int totalFightWin, int totalFightNum, int totalCup, int maxTotalCup, int maxSingleCup, List<FightRecordDTO> fightRecords, List<string> receivedSupportUsers, int leftReceiveSupportTimes, int leftReceiveCloverTimes, THashSet<string> sendCloverUsers, THashSet<string> requiringFriends, int leftRequiringTimes, string comment, int cheapDrawMoney, long addCloverLeftSecond, int createRoomTicketNum, int renameTimes, bool newBieFinished, THashSet<string> chargedBefore, string gsId, bool canGetFirstChargeReward, bool newBieUIFinished, THashSet<string> albumConfigId, Dictionary<int, int> AlbumCounter, Dictionary<int, int> finishedTaskCounter, THashSet<string> finishedTasks, Dictionary<int, Dictionary<string, int>> recordedTasks, int checkInDays, long vipLeftSeconds, int vipDiamonds, long reflushVipDiamondLeftSecond, THashSet<ContinueLoginDTO> continueLogins, THashSet<string> events, Dictionary<string, string> serialEvents, bool hasGetVipDiamonds, long registerSecond, bool newBieFightFinished) : this()
    {
      // No argument is validated here, so this constructor enforces no range, null or consistency
      // rule; a null collection passed in only fails later, when Write reads its Count.
      this.UserId = userId;
      this.NickName = nickName;
      this.Sex = sex;
      this.Gold = gold;
      this.Diamond = diamond;
      this.Clover = clover;
      this.Exp = exp;
      this.Level = level;
      this.UserDiceId = userDiceId;
      this.UserHeroId = userHeroId;
      this.DiceList = diceList;
      this.HeroList = heroList;
      this.ItemList = itemList;
      this.PackageSize = packageSize;
      this.UserItemIds = userItemIds;
      this.Cds = cds;
      this.IsFristLogin = isFristLogin;
      this.LeftActivity = leftActivity;
      this.Activities = activities;
      this.KeyNum = keyNum;
      this.Date = date;
      this.BlueTicketNum = blueTicketNum;
      this.RedTicketNum = redTicketNum;
      this.LowChanceCardId = lowChanceCardId;
      this.MediumChanceCardId = mediumChanceCardId;
      this.HighChanceCardId = highChanceCardId;
      this.ReflushSuggestionLeftCD = reflushSuggestionLeftCD;
      this.UniqueId = uniqueId;
      this.TotalFightWin = totalFightWin;
      this.TotalFightNum = totalFightNum;
      this.TotalCup = totalCup;
      this.MaxTotalCup = maxTotalCup;
      this.MaxSingleCup = maxSingleCup;
      this.FightRecords = fightRecords;
      this.ReceivedSupportUsers = receivedSupportUsers;
      this.LeftReceiveSupportTimes = leftReceiveSupportTimes;
      this.LeftReceiveCloverTimes = leftReceiveCloverTimes;
      this.SendCloverUsers = sendCloverUsers;
      this.RequiringFriends = requiringFriends;
      this.LeftRequiringTimes = leftRequiringTimes;
      this.Comment = comment;
      this.CheapDrawMoney = cheapDrawMoney;
      this.AddCloverLeftSecond = addCloverLeftSecond;
      this.CreateRoomTicketNum = createRoomTicketNum;
      this.RenameTimes = renameTimes;
      this.NewBieFinished = newBieFinished;
      this.ChargedBefore = chargedBefore;
      this.GsId = gsId;
      this.CanGetFirstChargeReward = canGetFirstChargeReward;
      this.NewBieUIFinished = newBieUIFinished;
      this.AlbumConfigId = albumConfigId;
      // The parameter named AlbumCounter shadows the property of the same name, so the right side
      // is the parameter and the argument does get stored; any rename must keep that distinction,
      // or the property would be assigned to itself.
      this.AlbumCounter = AlbumCounter;
      this.FinishedTaskCounter = finishedTaskCounter;
      this.FinishedTasks = finishedTasks;
      this.RecordedTasks = recordedTasks;
      this.CheckInDays = checkInDays;
      this.VipLeftSeconds = vipLeftSeconds;
      this.VipDiamonds = vipDiamonds;
      this.ReflushVipDiamondLeftSecond = reflushVipDiamondLeftSecond;
      this.ContinueLogins = continueLogins;
      this.Events = events;
      this.SerialEvents = serialEvents;
      this.HasGetVipDiamonds = hasGetVipDiamonds;
      this.RegisterSecond = registerSecond;
      this.NewBieFightFinished = newBieFightFinished;
    }

    /// <summary>
    /// Wire field 1, String. Read throws TProtocolException with INVALID_DATA if the struct ends
    /// without this field, as it does for each of the 65 properties.
    /// </summary>
    public string UserId { get; set; }

    /// <summary>
    /// Wire field 2, String; a field 2 of any other type is skipped and then counts as missing.
    /// </summary>
    public string NickName { get; set; }

    /// <summary>
    /// Wire field 3, String, stored as text with no check on its content.
    /// </summary>
    public string Sex { get; set; }

    /// <summary>
    /// Wire field 4, I32. For example, a field 4 sent as String is skipped in Read, isset_gold
    /// stays false, and Read throws after the struct ends even though the bytes were consumed.
    /// </summary>
    public int Gold { get; set; }

    /// <summary>
    /// Wire field 5, I32. Any int, negatives included, round-trips unchanged, since neither Read
    /// nor Write checks a range.
    /// </summary>
    public int Diamond { get; set; }

    /// <summary>
    /// Wire field 6, I32, with no range check in either direction.
    /// </summary>
    public int Clover { get; set; }

    /// <summary>
    /// Wire field 7, I32; nothing here ties it to Level, and each is read and written on its own.
    /// </summary>
    public int Exp { get; set; }

    /// <summary>
    /// Wire field 8, I32.
    /// </summary>
    public int Level { get; set; }

    /// <summary>
    /// Wire field 9, String; nothing here checks that it matches an entry in DiceList.
    /// </summary>
    public string UserDiceId { get; set; }

    /// <summary>
    /// Wire field 10, String; like UserDiceId it is independent of its list, here HeroList.
    /// </summary>
    public string UserHeroId { get; set; }

    /// <summary>
    /// Wire field 11, a List of Struct. Each element is read and written by DiceDTO itself, so a
    /// change to DiceDTO's fields also changes this struct's encoding.
    /// </summary>
    public List<DiceDTO> DiceList { get; set; }

    /// <summary>
    /// Wire field 12, List of Struct, with each element handled by HeroDTO.
    /// </summary>
    public List<HeroDTO> HeroList { get; set; }

    /// <summary>
    /// Wire field 13, List of Struct, with each element handled by ItemDTO; nothing here limits its
    /// length to PackageSize.
    /// </summary>
    public List<ItemDTO> ItemList { get; set; }

    /// <summary>
    /// Wire field 14, I32.
    /// </summary>
    public int PackageSize { get; set; }

    /// <summary>
    /// Wire field 15, Map from String to I32; if the wire repeats a key, only its last value is
    /// kept.
    /// </summary>
    public Dictionary<string, int> UserItemIds { get; set; }

    /// <summary>
    /// Wire field 16, Map from I32 to I64; the values are long, so they can exceed the int range.
    /// </summary>
    public Dictionary<int, long> Cds { get; set; }

    /// <summary>
    /// Wire field 19, Bool; only a Bool-typed field 19 counts. IDs 17 and 18 match no case in Read
    /// and are skipped if present.
    /// </summary>
    public bool IsFristLogin { get; set; }

    /// <summary>
    /// Wire field 20, I32.
    /// </summary>
    public int LeftActivity { get; set; }

    /// <summary>
    /// Wire field 21, Map from I32 to I32.
    /// </summary>
    public Dictionary<int, int> Activities { get; set; }

    /// <summary>
    /// Wire field 22, I32.
    /// </summary>
    public int KeyNum { get; set; }

    /// <summary>
    /// Wire field 23, carried as a String rather than a number, and no format is checked.
    /// </summary>
    public string Date { get; set; }

    /// <summary>
    /// Wire field 24, I32.
    /// </summary>
    public int BlueTicketNum { get; set; }

    /// <summary>
    /// Wire field 25, I32.
    /// </summary>
    public int RedTicketNum { get; set; }

    /// <summary>
    /// Wire field 26, String.
    /// </summary>
    public string LowChanceCardId { get; set; }

    /// <summary>
    /// Wire field 27, String.
    /// </summary>
    public string MediumChanceCardId { get; set; }

    /// <summary>
    /// Wire field 28, String.
    /// </summary>
    public string HighChanceCardId { get; set; }

    /// <summary>
    /// Wire field 29, I64. A sender that uses I32 for this ID has the field skipped rather than
    /// widened, and Read then throws for a missing field.
    /// </summary>
    public long ReflushSuggestionLeftCD { get; set; }

    /// <summary>
    /// Wire field 30, String.
    /// </summary>
    public string UniqueId { get; set; }

    /// <summary>
    /// Wire field 31, I32; nothing here keeps it at or below TotalFightNum.
    /// </summary>
    public int TotalFightWin { get; set; }

    /// <summary>
    /// Wire field 32, I32.
    /// </summary>
    public int TotalFightNum { get; set; }

    /// <summary>
    /// Wire field 33, I32. IDs 34 to 40 match no case in Read and are skipped.
    /// </summary>
    public int TotalCup { get; set; }

    /// <summary>
    /// Wire field 41, I32; this class keeps it in no relation to TotalCup.
    /// </summary>
    public int MaxTotalCup { get; set; }

    /// <summary>
    /// Wire field 42, I32.
    /// </summary>
    public int MaxSingleCup { get; set; }

    /// <summary>
    /// Wire field 43, List of Struct handled by FightRecordDTO; the order on the wire is kept in
    /// the list.
    /// </summary>
    public List<FightRecordDTO> FightRecords { get; set; }

    /// <summary>
    /// Wire field 44, List of String, so unlike the String sets below it keeps order and repeated
    /// entries.
    /// </summary>
    public List<string> ReceivedSupportUsers { get; set; }

    /// <summary>
    /// Wire field 45, I32.
    /// </summary>
    public int LeftReceiveSupportTimes { get; set; }

    /// <summary>
    /// Wire field 46, I32.
    /// </summary>
    public int LeftReceiveCloverTimes { get; set; }

    /// <summary>
    /// Wire field 48, Set of String, where ID 47 is skipped if sent; repeated strings collapse to
    /// one entry when read.
    /// </summary>
    public THashSet<string> SendCloverUsers { get; set; }

    /// <summary>
    /// Wire field 49, Set of String.
    /// </summary>
    public THashSet<string> RequiringFriends { get; set; }

    /// <summary>
    /// Wire field 50, I32.
    /// </summary>
    public int LeftRequiringTimes { get; set; }

    /// <summary>
    /// Wire field 51, String.
    /// </summary>
    public string Comment { get; set; }

    /// <summary>
    /// Wire field 52, I32.
    /// </summary>
    public int CheapDrawMoney { get; set; }

    /// <summary>
    /// Wire field 53, I64.
    /// </summary>
    public long AddCloverLeftSecond { get; set; }

    /// <summary>
    /// Wire field 54, I32.
    /// </summary>
    public int CreateRoomTicketNum { get; set; }

    /// <summary>
    /// Wire field 55, I32.
    /// </summary>
    public int RenameTimes { get; set; }

    /// <summary>
    /// Wire field 56, Bool.
    /// </summary>
    public bool NewBieFinished { get; set; }

    /// <summary>
    /// Wire field 57, Set of String.
    /// </summary>
    public THashSet<string> ChargedBefore { get; set; }

    /// <summary>
    /// Wire field 58, String.
    /// </summary>
    public string GsId { get; set; }

    /// <summary>
    /// Wire field 59, Bool.
    /// </summary>
    public bool CanGetFirstChargeReward { get; set; }

    /// <summary>
    /// Wire field 60, Bool. It is separate from NewBieFinished and NewBieFightFinished, and none of
    /// the three is derived from another here.
    /// </summary>
    public bool NewBieUIFinished { get; set; }

    /// <summary>
    /// Wire field 61, Set of String.
    /// </summary>
    public THashSet<string> AlbumConfigId { get; set; }

    /// <summary>
    /// Wire field 62, Map from I32 to I32. Its wire name is written with a capital A, but Read
    /// matches only on ID and type.
    /// </summary>
    public Dictionary<int, int> AlbumCounter { get; set; }

    /// <summary>
    /// Wire field 63, Map from I32 to I32.
    /// </summary>
    public Dictionary<int, int> FinishedTaskCounter { get; set; }

    /// <summary>
    /// Wire field 64, Set of String.
    /// </summary>
    public THashSet<string> FinishedTasks { get; set; }

    /// <summary>
    /// Wire field 65 is the only nested container: a Map from I32 to a Map from String to I32, read
    /// and written one inner map per outer key.
    /// </summary>
    public Dictionary<int, Dictionary<string, int>> RecordedTasks { get; set; }

    /// <summary>
    /// Wire field 66, I32.
    /// </summary>
    public int CheckInDays { get; set; }

    /// <summary>
    /// Wire field 67, I64.
    /// </summary>
    public long VipLeftSeconds { get; set; }

    /// <summary>
    /// Wire field 68, I32.
    /// </summary>
    public int VipDiamonds { get; set; }

    /// <summary>
    /// Wire field 69, I64.
    /// </summary>
    public long ReflushVipDiamondLeftSecond { get; set; }

    /// <summary>
    /// Wire field 70, Set of Struct. Whether two ContinueLoginDTO elements count as the same entry
    /// rests on that type's own equality.
    /// </summary>
    public THashSet<ContinueLoginDTO> ContinueLogins { get; set; }

    /// <summary>
    /// Wire field 72, Set of String, where ID 71 is skipped if sent.
    /// </summary>
    public THashSet<string> Events { get; set; }

    /// <summary>
    /// Wire field 73, Map from String to String; a repeated key keeps its last value.
    /// </summary>
    public Dictionary<string, string> SerialEvents { get; set; }

    /// <summary>
    /// Wire field 74, Bool.
    /// </summary>
    public bool HasGetVipDiamonds { get; set; }

    /// <summary>
    /// Wire field 75, I64.
    /// </summary>
    public long RegisterSecond { get; set; }

    /// <summary>
    /// Wire field 76, Bool; the highest ID, and the last field Write emits before the stop marker.
    /// </summary>
    public bool NewBieFightFinished { get; set; }

    /// <summary>
    /// Decodes one struct from iprot into this instance. Fields may arrive in any order, and each
    /// is handled by its ID only when its wire type matches the expected one. Properties are
    /// overwritten as the fields arrive, so if the method throws later, the object holds a mix of
    /// new and earlier values.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // One flag per property, 65 in all, each set only after a field with the right ID and type
      // has been fully read; after the loop these flags drive the required-field checks.
      bool isset_userId = false;
      bool isset_nickName = false;
      bool isset_sex = false;
      bool isset_gold = false;
      bool isset_diamond = false;
      bool isset_clover = false;
      bool isset_exp = false;
      bool isset_level = false;
      bool isset_userDiceId = false;
      bool isset_userHeroId = false;
      bool isset_diceList = false;
      bool isset_heroList = false;
      bool isset_itemList = false;
      bool isset_packageSize = false;
      bool isset_userItemIds = false;
      bool isset_cds = false;
      bool isset_isFristLogin = false;
      bool isset_leftActivity = false;
      bool isset_activities = false;
      bool isset_keyNum = false;
      bool isset_date = false;
      bool isset_blueTicketNum = false;
      bool isset_redTicketNum = false;
      bool isset_lowChanceCardId = false;
      bool isset_mediumChanceCardId = false;
      bool isset_highChanceCardId = false;
      bool isset_reflushSuggestionLeftCD = false;
      bool isset_uniqueId = false;
      bool isset_totalFightWin = false;
      bool isset_totalFightNum = false;
      bool isset_totalCup = false;
      bool isset_maxTotalCup = false;
      bool isset_maxSingleCup = false;
      bool isset_fightRecords = false;
      bool isset_receivedSupportUsers = false;
      bool isset_leftReceiveSupportTimes = false;
      bool isset_leftReceiveCloverTimes = false;
      bool isset_sendCloverUsers = false;
      bool isset_requiringFriends = false;
      bool isset_leftRequiringTimes = false;
      bool isset_comment = false;
      bool isset_cheapDrawMoney = false;
      bool isset_addCloverLeftSecond = false;
      bool isset_createRoomTicketNum = false;
      bool isset_renameTimes = false;
      bool isset_newBieFinished = false;
      bool isset_chargedBefore = false;
      bool isset_gsId = false;
      bool isset_canGetFirstChargeReward = false;
      bool isset_newBieUIFinished = false;
      bool isset_albumConfigId = false;
      bool isset_AlbumCounter = false;
      bool isset_finishedTaskCounter = false;
      bool isset_finishedTasks = false;
      bool isset_recordedTasks = false;
      bool isset_checkInDays = false;
      bool isset_vipLeftSeconds = false;
      bool isset_vipDiamonds = false;
      bool isset_reflushVipDiamondLeftSecond = false;
      bool isset_continueLogins = false;
      bool isset_events = false;
      bool isset_serialEvents = false;
      bool isset_hasGetVipDiamonds = false;
      bool isset_registerSecond = false;
      bool isset_newBieFightFinished = false;
      // Refilled with each field header read from the stream.
      TField field;
      // Must pair with the ReadStructEnd after the loop, since the protocol tracks struct nesting
      // through these calls.
      iprot.ReadStructBegin();
      // No field count precedes the fields, so the end of the struct is known only from the Stop
      // marker checked below.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Stop ends the struct without a matching ReadFieldEnd, so Begin and End stay paired only
        // for real fields.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch uses the numeric ID alone and ignores the field name on the wire, so renaming a
        // property leaves decoding unchanged but changing an ID does not.
        switch (field.ID)
        {
          case 1:
            // The type is checked before anything is read, and a mismatch goes to Skip instead of
            // being read as the wrong type. A second field 1 in the stream simply overwrites the
            // earlier value.
            if (field.Type == TType.String) {
              UserId = iprot.ReadString();
              // The flag is set only after the value has been read, so a read that throws leaves
              // it false.
              isset_userId = true;
            } else { 
              // Skip consumes the whole value of the given type, nested containers included, so
              // the next ReadFieldBegin starts at a field header, and the isset flag stays false.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              NickName = iprot.ReadString();
              isset_nickName = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Sex = iprot.ReadString();
              isset_sex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Gold = iprot.ReadI32();
              isset_gold = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Diamond = iprot.ReadI32();
              isset_diamond = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Clover = iprot.ReadI32();
              isset_clover = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Exp = iprot.ReadI32();
              isset_exp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
              isset_level = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              UserDiceId = iprot.ReadString();
              isset_userDiceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              UserHeroId = iprot.ReadString();
              isset_userHeroId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one. A second field 11 in the stream therefore
                // discards the first one's elements, and any list taken from this object before
                // Read is not updated.
                DiceList = new List<DiceDTO>();
                // The header gives the element count, and the loop reads exactly that many. For a
                // count of zero or less the loop runs no times, leaving an empty list that still
                // counts as present.
                TList _list59 = iprot.ReadListBegin();
                for( int _i60 = 0; _i60 < _list59.Count; ++_i60)
                {
                  DiceDTO _elem61;
                  // Each element is a new DiceDTO that reads its own fields from the same stream,
                  // and it must consume exactly its own struct for the next element to start at
                  // the right place.
                  _elem61 = new DiceDTO();
                  _elem61.Read(iprot);
                  DiceList.Add(_elem61);
                }
                // The element type named in the list header is not consulted; every element was
                // read as a DiceDTO struct.
                iprot.ReadListEnd();
              }
              isset_diceList = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              {
                HeroList = new List<HeroDTO>();
                TList _list62 = iprot.ReadListBegin();
                for( int _i63 = 0; _i63 < _list62.Count; ++_i63)
                {
                  HeroDTO _elem64;
                  _elem64 = new HeroDTO();
                  _elem64.Read(iprot);
                  HeroList.Add(_elem64);
                }
                iprot.ReadListEnd();
              }
              isset_heroList = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.List) {
              {
                ItemList = new List<ItemDTO>();
                TList _list65 = iprot.ReadListBegin();
                for( int _i66 = 0; _i66 < _list65.Count; ++_i66)
                {
                  ItemDTO _elem67;
                  _elem67 = new ItemDTO();
                  _elem67.Read(iprot);
                  ItemList.Add(_elem67);
                }
                iprot.ReadListEnd();
              }
              isset_itemList = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              PackageSize = iprot.ReadI32();
              isset_packageSize = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Map) {
              {
                // Keys and values alternate on the wire, key first, for the number of entries
                // given in the header.
                UserItemIds = new Dictionary<string, int>();
                TMap _map68 = iprot.ReadMapBegin();
                for( int _i69 = 0; _i69 < _map68.Count; ++_i69)
                {
                  string _key70;
                  int _val71;
                  _key70 = iprot.ReadString();
                  _val71 = iprot.ReadI32();
                  // The indexer is used rather than Add, so a key repeated in the stream does not
                  // throw and the later value wins. For example, entries ("a", 1) then ("a", 2)
                  // under a header count of 2 leave one entry mapping "a" to 2, and Write later
                  // sends a count of 1.
                  UserItemIds[_key70] = _val71;
                }
                iprot.ReadMapEnd();
              }
              isset_userItemIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Map) {
              {
                // Same pattern with I32 keys and I64 values. Only the outer field type is checked;
                // the key and value types named in the map header are not consulted.
                Cds = new Dictionary<int, long>();
                TMap _map72 = iprot.ReadMapBegin();
                for( int _i73 = 0; _i73 < _map72.Count; ++_i73)
                {
                  int _key74;
                  long _val75;
                  _key74 = iprot.ReadI32();
                  _val75 = iprot.ReadI64();
                  Cds[_key74] = _val75;
                }
                iprot.ReadMapEnd();
              }
              isset_cds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // ID 19 follows 16 directly, and a field 17 or 18 in the stream reaches the default
          // case.
          case 19:
            if (field.Type == TType.Bool) {
              IsFristLogin = iprot.ReadBool();
              isset_isFristLogin = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              LeftActivity = iprot.ReadI32();
              isset_leftActivity = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Map) {
              {
                Activities = new Dictionary<int, int>();
                TMap _map76 = iprot.ReadMapBegin();
                for( int _i77 = 0; _i77 < _map76.Count; ++_i77)
                {
                  int _key78;
                  int _val79;
                  _key78 = iprot.ReadI32();
                  _val79 = iprot.ReadI32();
                  Activities[_key78] = _val79;
                }
                iprot.ReadMapEnd();
              }
              isset_activities = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              KeyNum = iprot.ReadI32();
              isset_keyNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.String) {
              Date = iprot.ReadString();
              isset_date = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              BlueTicketNum = iprot.ReadI32();
              isset_blueTicketNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.I32) {
              RedTicketNum = iprot.ReadI32();
              isset_redTicketNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.String) {
              LowChanceCardId = iprot.ReadString();
              isset_lowChanceCardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.String) {
              MediumChanceCardId = iprot.ReadString();
              isset_mediumChanceCardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.String) {
              HighChanceCardId = iprot.ReadString();
              isset_highChanceCardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            // Only I64 is accepted here, with no widening from I32.
            if (field.Type == TType.I64) {
              ReflushSuggestionLeftCD = iprot.ReadI64();
              isset_reflushSuggestionLeftCD = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              UniqueId = iprot.ReadString();
              isset_uniqueId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.I32) {
              TotalFightWin = iprot.ReadI32();
              isset_totalFightWin = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.I32) {
              TotalFightNum = iprot.ReadI32();
              isset_totalFightNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.I32) {
              TotalCup = iprot.ReadI32();
              isset_totalCup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // ID 41 follows 33, and IDs 34 through 40 reach the default case and are skipped.
          case 41:
            if (field.Type == TType.I32) {
              MaxTotalCup = iprot.ReadI32();
              isset_maxTotalCup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.I32) {
              MaxSingleCup = iprot.ReadI32();
              isset_maxSingleCup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.List) {
              {
                FightRecords = new List<FightRecordDTO>();
                TList _list80 = iprot.ReadListBegin();
                for( int _i81 = 0; _i81 < _list80.Count; ++_i81)
                {
                  FightRecordDTO _elem82;
                  _elem82 = new FightRecordDTO();
                  _elem82.Read(iprot);
                  FightRecords.Add(_elem82);
                }
                iprot.ReadListEnd();
              }
              isset_fightRecords = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 44:
            if (field.Type == TType.List) {
              {
                // A list of strings keeps both the order and any repeated values from the wire.
                ReceivedSupportUsers = new List<string>();
                TList _list83 = iprot.ReadListBegin();
                for( int _i84 = 0; _i84 < _list83.Count; ++_i84)
                {
                  string _elem85;
                  // The null is replaced at once by ReadString and has no effect on the result.
                  _elem85 = null;
                  _elem85 = iprot.ReadString();
                  ReceivedSupportUsers.Add(_elem85);
                }
                iprot.ReadListEnd();
              }
              isset_receivedSupportUsers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 45:
            if (field.Type == TType.I32) {
              LeftReceiveSupportTimes = iprot.ReadI32();
              isset_leftReceiveSupportTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 46:
            if (field.Type == TType.I32) {
              LeftReceiveCloverTimes = iprot.ReadI32();
              isset_leftReceiveCloverTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // ID 48 follows 46, and a field 47 is skipped by the default case.
          case 48:
            if (field.Type == TType.Set) {
              {
                // A new set is created for each field 48, so a repeated field replaces the earlier
                // contents instead of merging with them.
                SendCloverUsers = new THashSet<string>();
                TSet _set86 = iprot.ReadSetBegin();
                for( int _i87 = 0; _i87 < _set86.Count; ++_i87)
                {
                  string _elem88;
                  _elem88 = null;
                  _elem88 = iprot.ReadString();
                  // A string already in the set is not stored twice. For example, a header count
                  // of 3 with "x", "y", "x" leaves two entries, and Write later emits a count of
                  // 2.
                  SendCloverUsers.Add(_elem88);
                }
                iprot.ReadSetEnd();
              }
              isset_sendCloverUsers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 49:
            if (field.Type == TType.Set) {
              {
                RequiringFriends = new THashSet<string>();
                TSet _set89 = iprot.ReadSetBegin();
                for( int _i90 = 0; _i90 < _set89.Count; ++_i90)
                {
                  string _elem91;
                  _elem91 = null;
                  _elem91 = iprot.ReadString();
                  RequiringFriends.Add(_elem91);
                }
                iprot.ReadSetEnd();
              }
              isset_requiringFriends = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.I32) {
              LeftRequiringTimes = iprot.ReadI32();
              isset_leftRequiringTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.String) {
              Comment = iprot.ReadString();
              isset_comment = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.I32) {
              CheapDrawMoney = iprot.ReadI32();
              isset_cheapDrawMoney = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 53:
            if (field.Type == TType.I64) {
              AddCloverLeftSecond = iprot.ReadI64();
              isset_addCloverLeftSecond = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 54:
            if (field.Type == TType.I32) {
              CreateRoomTicketNum = iprot.ReadI32();
              isset_createRoomTicketNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 55:
            if (field.Type == TType.I32) {
              RenameTimes = iprot.ReadI32();
              isset_renameTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 56:
            if (field.Type == TType.Bool) {
              NewBieFinished = iprot.ReadBool();
              isset_newBieFinished = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 57:
            if (field.Type == TType.Set) {
              {
                ChargedBefore = new THashSet<string>();
                TSet _set92 = iprot.ReadSetBegin();
                for( int _i93 = 0; _i93 < _set92.Count; ++_i93)
                {
                  string _elem94;
                  _elem94 = null;
                  _elem94 = iprot.ReadString();
                  ChargedBefore.Add(_elem94);
                }
                iprot.ReadSetEnd();
              }
              isset_chargedBefore = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 58:
            if (field.Type == TType.String) {
              GsId = iprot.ReadString();
              isset_gsId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 59:
            if (field.Type == TType.Bool) {
              CanGetFirstChargeReward = iprot.ReadBool();
              isset_canGetFirstChargeReward = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 60:
            if (field.Type == TType.Bool) {
              NewBieUIFinished = iprot.ReadBool();
              isset_newBieUIFinished = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 61:
            if (field.Type == TType.Set) {
              {
                AlbumConfigId = new THashSet<string>();
                TSet _set95 = iprot.ReadSetBegin();
                for( int _i96 = 0; _i96 < _set95.Count; ++_i96)
                {
                  string _elem97;
                  _elem97 = null;
                  _elem97 = iprot.ReadString();
                  AlbumConfigId.Add(_elem97);
                }
                iprot.ReadSetEnd();
              }
              isset_albumConfigId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 62:
            if (field.Type == TType.Map) {
              {
                AlbumCounter = new Dictionary<int, int>();
                TMap _map98 = iprot.ReadMapBegin();
                for( int _i99 = 0; _i99 < _map98.Count; ++_i99)
                {
                  int _key100;
                  int _val101;
                  _key100 = iprot.ReadI32();
                  _val101 = iprot.ReadI32();
                  AlbumCounter[_key100] = _val101;
                }
                iprot.ReadMapEnd();
              }
              isset_AlbumCounter = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 63:
            if (field.Type == TType.Map) {
              {
                FinishedTaskCounter = new Dictionary<int, int>();
                TMap _map102 = iprot.ReadMapBegin();
                for( int _i103 = 0; _i103 < _map102.Count; ++_i103)
                {
                  int _key104;
                  int _val105;
                  _key104 = iprot.ReadI32();
                  _val105 = iprot.ReadI32();
                  FinishedTaskCounter[_key104] = _val105;
                }
                iprot.ReadMapEnd();
              }
              isset_finishedTaskCounter = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 64:
            if (field.Type == TType.Set) {
              {
                FinishedTasks = new THashSet<string>();
                TSet _set106 = iprot.ReadSetBegin();
                for( int _i107 = 0; _i107 < _set106.Count; ++_i107)
                {
                  string _elem108;
                  _elem108 = null;
                  _elem108 = iprot.ReadString();
                  FinishedTasks.Add(_elem108);
                }
                iprot.ReadSetEnd();
              }
              isset_finishedTasks = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 65:
            if (field.Type == TType.Map) {
              {
                // Each outer entry is an I32 key followed by a whole inner map with its own header
                // and end marker.
                RecordedTasks = new Dictionary<int, Dictionary<string, int>>();
                TMap _map109 = iprot.ReadMapBegin();
                for( int _i110 = 0; _i110 < _map109.Count; ++_i110)
                {
                  int _key111;
                  Dictionary<string, int> _val112;
                  _key111 = iprot.ReadI32();
                  {
                    // A new inner dictionary is made for each outer key, so entries never mix
                    // between outer keys.
                    _val112 = new Dictionary<string, int>();
                    TMap _map113 = iprot.ReadMapBegin();
                    for( int _i114 = 0; _i114 < _map113.Count; ++_i114)
                    {
                      string _key115;
                      int _val116;
                      _key115 = iprot.ReadString();
                      _val116 = iprot.ReadI32();
                      // A key repeated inside an inner map keeps its last value, as in the flat
                      // maps.
                      _val112[_key115] = _val116;
                    }
                    iprot.ReadMapEnd();
                  }
                  // A repeated outer key replaces the whole inner map instead of merging the
                  // entries.
                  RecordedTasks[_key111] = _val112;
                }
                iprot.ReadMapEnd();
              }
              isset_recordedTasks = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 66:
            if (field.Type == TType.I32) {
              CheckInDays = iprot.ReadI32();
              isset_checkInDays = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 67:
            if (field.Type == TType.I64) {
              VipLeftSeconds = iprot.ReadI64();
              isset_vipLeftSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 68:
            if (field.Type == TType.I32) {
              VipDiamonds = iprot.ReadI32();
              isset_vipDiamonds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 69:
            if (field.Type == TType.I64) {
              ReflushVipDiamondLeftSecond = iprot.ReadI64();
              isset_reflushVipDiamondLeftSecond = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 70:
            if (field.Type == TType.Set) {
              {
                // Each element is a ContinueLoginDTO read in full before it is added, and the set
                // relies on that type's equality and hash to detect duplicates.
                ContinueLogins = new THashSet<ContinueLoginDTO>();
                TSet _set117 = iprot.ReadSetBegin();
                for( int _i118 = 0; _i118 < _set117.Count; ++_i118)
                {
                  ContinueLoginDTO _elem119;
                  _elem119 = new ContinueLoginDTO();
                  _elem119.Read(iprot);
                  ContinueLogins.Add(_elem119);
                }
                iprot.ReadSetEnd();
              }
              isset_continueLogins = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // ID 72 follows 70, and a field 71 is skipped by the default case.
          case 72:
            if (field.Type == TType.Set) {
              {
                Events = new THashSet<string>();
                TSet _set120 = iprot.ReadSetBegin();
                for( int _i121 = 0; _i121 < _set120.Count; ++_i121)
                {
                  string _elem122;
                  _elem122 = null;
                  _elem122 = iprot.ReadString();
                  Events.Add(_elem122);
                }
                iprot.ReadSetEnd();
              }
              isset_events = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 73:
            if (field.Type == TType.Map) {
              {
                SerialEvents = new Dictionary<string, string>();
                TMap _map123 = iprot.ReadMapBegin();
                for( int _i124 = 0; _i124 < _map123.Count; ++_i124)
                {
                  string _key125;
                  string _val126;
                  _key125 = iprot.ReadString();
                  _val126 = iprot.ReadString();
                  SerialEvents[_key125] = _val126;
                }
                iprot.ReadMapEnd();
              }
              isset_serialEvents = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 74:
            if (field.Type == TType.Bool) {
              HasGetVipDiamonds = iprot.ReadBool();
              isset_hasGetVipDiamonds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 75:
            if (field.Type == TType.I64) {
              RegisterSecond = iprot.ReadI64();
              isset_registerSecond = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 76:
            if (field.Type == TType.Bool) {
              NewBieFightFinished = iprot.ReadBool();
              isset_newBieFightFinished = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, including every gap in the numbering, are consumed and ignored, so a
          // stream carrying extra fields still decodes as long as all known fields are present.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field except Stop, skipped ones included, to keep each ReadFieldBegin
        // paired with an end.
        iprot.ReadFieldEnd();
      }
      // The struct is closed before validation, so even when a field is missing, the stream is
      // left positioned after this struct.
      iprot.ReadStructEnd();
      // The checks run in ID order and stop at the first missing field. All 65 fields are
      // required, so any absent or mistyped field makes Read throw, and the exception carries only
      // INVALID_DATA without saying which field was missing.
      if (!isset_userId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_nickName)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_sex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gold)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_diamond)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_clover)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_exp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_level)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_userDiceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_userHeroId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_diceList)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_heroList)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_itemList)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_packageSize)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_userItemIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_cds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isFristLogin)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leftActivity)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_activities)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_keyNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_date)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_blueTicketNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_redTicketNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_lowChanceCardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_mediumChanceCardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_highChanceCardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_reflushSuggestionLeftCD)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_uniqueId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totalFightWin)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totalFightNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totalCup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxTotalCup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxSingleCup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_fightRecords)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_receivedSupportUsers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leftReceiveSupportTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leftReceiveCloverTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_sendCloverUsers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_requiringFriends)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leftRequiringTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_comment)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_cheapDrawMoney)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_addCloverLeftSecond)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_createRoomTicketNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_renameTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_newBieFinished)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_chargedBefore)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gsId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_canGetFirstChargeReward)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_newBieUIFinished)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_albumConfigId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_AlbumCounter)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_finishedTaskCounter)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_finishedTasks)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_recordedTasks)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_checkInDays)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_vipLeftSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_vipDiamonds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_reflushVipDiamondLeftSecond)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_continueLogins)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_events)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_serialEvents)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hasGetVipDiamonds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_registerSecond)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // This is the last check; once past it, every property has been assigned during this call,
      // though any collection may be empty.
      if (!isset_newBieFightFinished)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Encodes all 65 properties into oprot unconditionally, in ascending ID order, each with the
    /// ID and type Read expects, so a completed Write passes Read's required checks when read back.
    /// Collection properties must not be null, since their Count is read directly; a null one
    /// throws partway, after the earlier fields have already gone to the protocol.
    /// </summary>
    public void Write(TProtocol oprot) {
      // The struct name is handed to the protocol, but Read never checks it.
      TStruct struc = new TStruct("UserDTO");
      oprot.WriteStructBegin(struc);
      // One field descriptor is refilled before each WriteFieldBegin. Every field sets Name, Type
      // and ID before that call, so nothing carries over between fields.
      TField field = new TField();
      field.Name = "userId";
      field.Type = TType.String;
      field.ID = 1;
      // Fields are written in ascending ID order, though Read does not depend on that order.
      oprot.WriteFieldBegin(field);
      // UserId is passed as stored; this class checks neither null nor empty strings.
      oprot.WriteString(UserId);
      oprot.WriteFieldEnd();
      field.Name = "nickName";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NickName);
      oprot.WriteFieldEnd();
      field.Name = "sex";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Sex);
      oprot.WriteFieldEnd();
      field.Name = "gold";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      // Written as a plain I32, so any int, negatives included, goes out unchanged.
      oprot.WriteI32(Gold);
      oprot.WriteFieldEnd();
      field.Name = "diamond";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Diamond);
      oprot.WriteFieldEnd();
      field.Name = "clover";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Clover);
      oprot.WriteFieldEnd();
      field.Name = "exp";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exp);
      oprot.WriteFieldEnd();
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
      field.Name = "userDiceId";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(UserDiceId);
      oprot.WriteFieldEnd();
      field.Name = "userHeroId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(UserHeroId);
      oprot.WriteFieldEnd();
      field.Name = "diceList";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        // The list header records element type Struct and the current count. The foreach must then
        // write exactly that many elements, so the list must not change between the header and the
        // loop.
        oprot.WriteListBegin(new TList(TType.Struct, DiceList.Count));
        foreach (DiceDTO _iter127 in DiceList)
        {
          // Each DiceDTO writes its own nested struct, stop marker included; a null element throws
          // here.
          _iter127.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "heroList";
      field.Type = TType.List;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, HeroList.Count));
        foreach (HeroDTO _iter128 in HeroList)
        {
          _iter128.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "itemList";
      field.Type = TType.List;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, ItemList.Count));
        foreach (ItemDTO _iter129 in ItemList)
        {
          _iter129.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "packageSize";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PackageSize);
      oprot.WriteFieldEnd();
      field.Name = "userItemIds";
      field.Type = TType.Map;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      {
        // The header gives key type String, value type I32 and the number of entries.
        oprot.WriteMapBegin(new TMap(TType.String, TType.I32, UserItemIds.Count));
        // The loop walks the keys and looks each value up again. The order follows the
        // dictionary's enumeration, which Read does not rely on.
        foreach (string _iter130 in UserItemIds.Keys)
        {
          oprot.WriteString(_iter130);
          oprot.WriteI32(UserItemIds[_iter130]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "cds";
      field.Type = TType.Map;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      {
        // Values go out as I64, matching the long type of Cds.
        oprot.WriteMapBegin(new TMap(TType.I32, TType.I64, Cds.Count));
        foreach (int _iter131 in Cds.Keys)
        {
          oprot.WriteI32(_iter131);
          oprot.WriteI64(Cds[_iter131]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "isFristLogin";
      field.Type = TType.Bool;
      // IDs jump from 16 to 19 here, mirroring the case labels in Read.
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      // A bool is written as the protocol's Bool type, which is the only type Read accepts for ID
      // 19.
      oprot.WriteBool(IsFristLogin);
      oprot.WriteFieldEnd();
      field.Name = "leftActivity";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeftActivity);
      oprot.WriteFieldEnd();
      field.Name = "activities";
      field.Type = TType.Map;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Activities.Count));
        foreach (int _iter132 in Activities.Keys)
        {
          oprot.WriteI32(_iter132);
          oprot.WriteI32(Activities[_iter132]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "keyNum";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(KeyNum);
      oprot.WriteFieldEnd();
      field.Name = "date";
      field.Type = TType.String;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Date);
      oprot.WriteFieldEnd();
      field.Name = "blueTicketNum";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BlueTicketNum);
      oprot.WriteFieldEnd();
      field.Name = "redTicketNum";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RedTicketNum);
      oprot.WriteFieldEnd();
      field.Name = "lowChanceCardId";
      field.Type = TType.String;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LowChanceCardId);
      oprot.WriteFieldEnd();
      field.Name = "mediumChanceCardId";
      field.Type = TType.String;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MediumChanceCardId);
      oprot.WriteFieldEnd();
      field.Name = "highChanceCardId";
      field.Type = TType.String;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HighChanceCardId);
      oprot.WriteFieldEnd();
      field.Name = "reflushSuggestionLeftCD";
      field.Type = TType.I64;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      // Sent as I64, as Read requires for ID 29.
      oprot.WriteI64(ReflushSuggestionLeftCD);
      oprot.WriteFieldEnd();
      field.Name = "uniqueId";
      field.Type = TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(UniqueId);
      oprot.WriteFieldEnd();
      field.Name = "totalFightWin";
      field.Type = TType.I32;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TotalFightWin);
      oprot.WriteFieldEnd();
      field.Name = "totalFightNum";
      field.Type = TType.I32;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TotalFightNum);
      oprot.WriteFieldEnd();
      field.Name = "totalCup";
      field.Type = TType.I32;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TotalCup);
      oprot.WriteFieldEnd();
      field.Name = "maxTotalCup";
      field.Type = TType.I32;
      // IDs jump from 33 to 41.
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxTotalCup);
      oprot.WriteFieldEnd();
      field.Name = "maxSingleCup";
      field.Type = TType.I32;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxSingleCup);
      oprot.WriteFieldEnd();
      field.Name = "fightRecords";
      field.Type = TType.List;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, FightRecords.Count));
        foreach (FightRecordDTO _iter133 in FightRecords)
        {
          _iter133.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "receivedSupportUsers";
      field.Type = TType.List;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      {
        // Element type String; order and repeats go out exactly as the list holds them.
        oprot.WriteListBegin(new TList(TType.String, ReceivedSupportUsers.Count));
        foreach (string _iter134 in ReceivedSupportUsers)
        {
          oprot.WriteString(_iter134);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "leftReceiveSupportTimes";
      field.Type = TType.I32;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeftReceiveSupportTimes);
      oprot.WriteFieldEnd();
      field.Name = "leftReceiveCloverTimes";
      field.Type = TType.I32;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeftReceiveCloverTimes);
      oprot.WriteFieldEnd();
      field.Name = "sendCloverUsers";
      field.Type = TType.Set;
      // IDs jump from 46 to 48.
      field.ID = 48;
      oprot.WriteFieldBegin(field);
      {
        // For a set, Count is the number of distinct elements, so the header matches the number of
        // strings written.
        oprot.WriteSetBegin(new TSet(TType.String, SendCloverUsers.Count));
        foreach (string _iter135 in SendCloverUsers)
        {
          oprot.WriteString(_iter135);
        }
        oprot.WriteSetEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "requiringFriends";
      field.Type = TType.Set;
      field.ID = 49;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteSetBegin(new TSet(TType.String, RequiringFriends.Count));
        foreach (string _iter136 in RequiringFriends)
        {
          oprot.WriteString(_iter136);
        }
        oprot.WriteSetEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "leftRequiringTimes";
      field.Type = TType.I32;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeftRequiringTimes);
      oprot.WriteFieldEnd();
      field.Name = "comment";
      field.Type = TType.String;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Comment);
      oprot.WriteFieldEnd();
      field.Name = "cheapDrawMoney";
      field.Type = TType.I32;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CheapDrawMoney);
      oprot.WriteFieldEnd();
      field.Name = "addCloverLeftSecond";
      field.Type = TType.I64;
      field.ID = 53;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(AddCloverLeftSecond);
      oprot.WriteFieldEnd();
      field.Name = "createRoomTicketNum";
      field.Type = TType.I32;
      field.ID = 54;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CreateRoomTicketNum);
      oprot.WriteFieldEnd();
      field.Name = "renameTimes";
      field.Type = TType.I32;
      field.ID = 55;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RenameTimes);
      oprot.WriteFieldEnd();
      field.Name = "newBieFinished";
      field.Type = TType.Bool;
      field.ID = 56;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(NewBieFinished);
      oprot.WriteFieldEnd();
      field.Name = "chargedBefore";
      field.Type = TType.Set;
      field.ID = 57;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteSetBegin(new TSet(TType.String, ChargedBefore.Count));
        foreach (string _iter137 in ChargedBefore)
        {
          oprot.WriteString(_iter137);
        }
        oprot.WriteSetEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "gsId";
      field.Type = TType.String;
      field.ID = 58;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GsId);
      oprot.WriteFieldEnd();
      field.Name = "canGetFirstChargeReward";
      field.Type = TType.Bool;
      field.ID = 59;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(CanGetFirstChargeReward);
      oprot.WriteFieldEnd();
      field.Name = "newBieUIFinished";
      field.Type = TType.Bool;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(NewBieUIFinished);
      oprot.WriteFieldEnd();
      field.Name = "albumConfigId";
      field.Type = TType.Set;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteSetBegin(new TSet(TType.String, AlbumConfigId.Count));
        foreach (string _iter138 in AlbumConfigId)
        {
          oprot.WriteString(_iter138);
        }
        oprot.WriteSetEnd();
      }
      oprot.WriteFieldEnd();
      // This wire name keeps the property's capital A, unlike the other names; Read cares only
      // about ID 62 and type Map.
      field.Name = "AlbumCounter";
      field.Type = TType.Map;
      field.ID = 62;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, AlbumCounter.Count));
        foreach (int _iter139 in AlbumCounter.Keys)
        {
          oprot.WriteI32(_iter139);
          oprot.WriteI32(AlbumCounter[_iter139]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "finishedTaskCounter";
      field.Type = TType.Map;
      field.ID = 63;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, FinishedTaskCounter.Count));
        foreach (int _iter140 in FinishedTaskCounter.Keys)
        {
          oprot.WriteI32(_iter140);
          oprot.WriteI32(FinishedTaskCounter[_iter140]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "finishedTasks";
      field.Type = TType.Set;
      field.ID = 64;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteSetBegin(new TSet(TType.String, FinishedTasks.Count));
        foreach (string _iter141 in FinishedTasks)
        {
          oprot.WriteString(_iter141);
        }
        oprot.WriteSetEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "recordedTasks";
      field.Type = TType.Map;
      field.ID = 65;
      oprot.WriteFieldBegin(field);
      {
        // The outer header names the value type as Map, and each outer entry is written as its key
        // followed by a complete inner map.
        oprot.WriteMapBegin(new TMap(TType.I32, TType.Map, RecordedTasks.Count));
        foreach (int _iter142 in RecordedTasks.Keys)
        {
          oprot.WriteI32(_iter142);
          {
            // Each outer key gets an inner header with that inner map's own count; a null inner
            // map throws here, and an empty one is written as a header with count 0. For example,
            // {5: {"t": 2}} goes out as outer header (I32, Map, 1), key 5, inner header (String,
            // I32, 1), "t", 2, inner end, outer end.
            oprot.WriteMapBegin(new TMap(TType.String, TType.I32, RecordedTasks[_iter142].Count));
            foreach (string _iter143 in RecordedTasks[_iter142].Keys)
            {
              oprot.WriteString(_iter143);
              oprot.WriteI32(RecordedTasks[_iter142][_iter143]);
            }
            oprot.WriteMapEnd();
          }
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "checkInDays";
      field.Type = TType.I32;
      field.ID = 66;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CheckInDays);
      oprot.WriteFieldEnd();
      field.Name = "vipLeftSeconds";
      field.Type = TType.I64;
      field.ID = 67;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(VipLeftSeconds);
      oprot.WriteFieldEnd();
      field.Name = "vipDiamonds";
      field.Type = TType.I32;
      field.ID = 68;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(VipDiamonds);
      oprot.WriteFieldEnd();
      field.Name = "reflushVipDiamondLeftSecond";
      field.Type = TType.I64;
      field.ID = 69;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(ReflushVipDiamondLeftSecond);
      oprot.WriteFieldEnd();
      field.Name = "continueLogins";
      field.Type = TType.Set;
      field.ID = 70;
      oprot.WriteFieldBegin(field);
      {
        // Element type Struct, with each ContinueLoginDTO writing itself in the loop below.
        oprot.WriteSetBegin(new TSet(TType.Struct, ContinueLogins.Count));
        foreach (ContinueLoginDTO _iter144 in ContinueLogins)
        {
          _iter144.Write(oprot);
        }
        oprot.WriteSetEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "events";
      field.Type = TType.Set;
      // IDs jump from 70 to 72.
      field.ID = 72;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteSetBegin(new TSet(TType.String, Events.Count));
        foreach (string _iter145 in Events)
        {
          oprot.WriteString(_iter145);
        }
        oprot.WriteSetEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "serialEvents";
      field.Type = TType.Map;
      field.ID = 73;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.String, TType.String, SerialEvents.Count));
        foreach (string _iter146 in SerialEvents.Keys)
        {
          oprot.WriteString(_iter146);
          oprot.WriteString(SerialEvents[_iter146]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "hasGetVipDiamonds";
      field.Type = TType.Bool;
      field.ID = 74;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(HasGetVipDiamonds);
      oprot.WriteFieldEnd();
      field.Name = "registerSecond";
      field.Type = TType.I64;
      field.ID = 75;
      oprot.WriteFieldBegin(field);
      // Sent as I64, matching ID 75 in Read.
      oprot.WriteI64(RegisterSecond);
      oprot.WriteFieldEnd();
      field.Name = "newBieFightFinished";
      field.Type = TType.Bool;
      field.ID = 76;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(NewBieFightFinished);
      oprot.WriteFieldEnd();
      // The stop marker is what ends Read's loop; without it, a reader would take the following
      // bytes as another field header.
      oprot.WriteFieldStop();
      // Closes the struct opened by WriteStructBegin at the top.
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds one line of text with all 65 properties in ID order, each written as its name, a
    /// colon and its value, separated by commas. This class never parses the text, and it is not
    /// the wire format.
    /// </summary>
    public override string ToString() {
      // StringBuilder.Append with a null argument appends nothing, so a null string or collection
      // shows as an empty value after its label instead of throwing.
      StringBuilder __sb = new StringBuilder("UserDTO(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",Sex: ");
      __sb.Append(Sex);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",Clover: ");
      __sb.Append(Clover);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",UserDiceId: ");
      __sb.Append(UserDiceId);
      __sb.Append(",UserHeroId: ");
      __sb.Append(UserHeroId);
      __sb.Append(",DiceList: ");
      // Collections go through Append(object), which calls their ToString; for List and Dictionary
      // that yields the type name rather than the elements, so the contents of nested DTOs do not
      // appear.
      __sb.Append(DiceList);
      __sb.Append(",HeroList: ");
      __sb.Append(HeroList);
      __sb.Append(",ItemList: ");
      __sb.Append(ItemList);
      __sb.Append(",PackageSize: ");
      __sb.Append(PackageSize);
      __sb.Append(",UserItemIds: ");
      __sb.Append(UserItemIds);
      __sb.Append(",Cds: ");
      __sb.Append(Cds);
      __sb.Append(",IsFristLogin: ");
      // Bools are rendered by .NET as True or False.
      __sb.Append(IsFristLogin);
      __sb.Append(",LeftActivity: ");
      __sb.Append(LeftActivity);
      __sb.Append(",Activities: ");
      __sb.Append(Activities);
      __sb.Append(",KeyNum: ");
      __sb.Append(KeyNum);
      __sb.Append(",Date: ");
      __sb.Append(Date);
      __sb.Append(",BlueTicketNum: ");
      __sb.Append(BlueTicketNum);
      __sb.Append(",RedTicketNum: ");
      __sb.Append(RedTicketNum);
      __sb.Append(",LowChanceCardId: ");
      __sb.Append(LowChanceCardId);
      __sb.Append(",MediumChanceCardId: ");
      __sb.Append(MediumChanceCardId);
      __sb.Append(",HighChanceCardId: ");
      __sb.Append(HighChanceCardId);
      __sb.Append(",ReflushSuggestionLeftCD: ");
      __sb.Append(ReflushSuggestionLeftCD);
      __sb.Append(",UniqueId: ");
      __sb.Append(UniqueId);
      __sb.Append(",TotalFightWin: ");
      __sb.Append(TotalFightWin);
      __sb.Append(",TotalFightNum: ");
      __sb.Append(TotalFightNum);
      __sb.Append(",TotalCup: ");
      __sb.Append(TotalCup);
      __sb.Append(",MaxTotalCup: ");
      __sb.Append(MaxTotalCup);
      __sb.Append(",MaxSingleCup: ");
      __sb.Append(MaxSingleCup);
      __sb.Append(",FightRecords: ");
      __sb.Append(FightRecords);
      __sb.Append(",ReceivedSupportUsers: ");
      __sb.Append(ReceivedSupportUsers);
      __sb.Append(",LeftReceiveSupportTimes: ");
      __sb.Append(LeftReceiveSupportTimes);
      __sb.Append(",LeftReceiveCloverTimes: ");
      __sb.Append(LeftReceiveCloverTimes);
      __sb.Append(",SendCloverUsers: ");
      __sb.Append(SendCloverUsers);
      __sb.Append(",RequiringFriends: ");
      __sb.Append(RequiringFriends);
      __sb.Append(",LeftRequiringTimes: ");
      __sb.Append(LeftRequiringTimes);
      __sb.Append(",Comment: ");
      __sb.Append(Comment);
      __sb.Append(",CheapDrawMoney: ");
      __sb.Append(CheapDrawMoney);
      __sb.Append(",AddCloverLeftSecond: ");
      __sb.Append(AddCloverLeftSecond);
      __sb.Append(",CreateRoomTicketNum: ");
      __sb.Append(CreateRoomTicketNum);
      __sb.Append(",RenameTimes: ");
      __sb.Append(RenameTimes);
      __sb.Append(",NewBieFinished: ");
      __sb.Append(NewBieFinished);
      __sb.Append(",ChargedBefore: ");
      __sb.Append(ChargedBefore);
      __sb.Append(",GsId: ");
      __sb.Append(GsId);
      __sb.Append(",CanGetFirstChargeReward: ");
      __sb.Append(CanGetFirstChargeReward);
      __sb.Append(",NewBieUIFinished: ");
      __sb.Append(NewBieUIFinished);
      __sb.Append(",AlbumConfigId: ");
      __sb.Append(AlbumConfigId);
      __sb.Append(",AlbumCounter: ");
      __sb.Append(AlbumCounter);
      __sb.Append(",FinishedTaskCounter: ");
      __sb.Append(FinishedTaskCounter);
      __sb.Append(",FinishedTasks: ");
      __sb.Append(FinishedTasks);
      __sb.Append(",RecordedTasks: ");
      __sb.Append(RecordedTasks);
      __sb.Append(",CheckInDays: ");
      __sb.Append(CheckInDays);
      __sb.Append(",VipLeftSeconds: ");
      __sb.Append(VipLeftSeconds);
      __sb.Append(",VipDiamonds: ");
      __sb.Append(VipDiamonds);
      __sb.Append(",ReflushVipDiamondLeftSecond: ");
      __sb.Append(ReflushVipDiamondLeftSecond);
      __sb.Append(",ContinueLogins: ");
      __sb.Append(ContinueLogins);
      __sb.Append(",Events: ");
      __sb.Append(Events);
      __sb.Append(",SerialEvents: ");
      __sb.Append(SerialEvents);
      __sb.Append(",HasGetVipDiamonds: ");
      __sb.Append(HasGetVipDiamonds);
      __sb.Append(",RegisterSecond: ");
      __sb.Append(RegisterSecond);
      __sb.Append(",NewBieFightFinished: ");
      __sb.Append(NewBieFightFinished);
      // Closes the parenthesis opened in the builder's initial text.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
