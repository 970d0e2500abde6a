/*
 * Moves a record of 25 values between this object and a Thrift protocol stream: nine strings,
 * fifteen 32-bit integers and one map from string to integer, each bound to a fixed field ID from
 * 1 to 25. Write sends every field in ID order and ends with a stop marker. Read takes fields in
 * any order, skips unknown IDs and mismatched types, and throws TProtocolException with
 * INVALID_DATA unless all 25 arrived. The public properties are the only state: the full
 * constructor and Read set them, and Write and ToString only read them. Read and Write must use
 * the same ID and type for each field, or a written record cannot be read back.
 */
using System;
using Thrift;
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;
using Thrift.Transport;
using System.Text;
using protocol;

namespace protocol
{
    
    
    /// <summary>
    /// Each property maps to one Thrift field ID, from NickName at 1 to CostTotalGold at 25 in
    /// declaration order. Read's switch and Write's sequence must agree on each ID and type, or a
    /// value is skipped or lands in the wrong property.
    /// </summary>
    [Serializable]
    public class BasicInfoDTO : TAbstractBase, TBase
    {
        /// <summary>
        /// Leaves every string and UserItemIds null and every integer 0. Read expects to fill an
        /// object in this state. Write cannot run until UserItemIds is assigned, because Write
        /// reads its Count.
        /// </summary>
        public BasicInfoDTO()
        {
        }
        
        /// <summary>
        /// Takes all 25 values in field-ID order and assigns them as given, with no checks. The
        /// dictionary is stored as the same reference, so changes the caller makes to it later show
        /// up in what Write sends.
        /// </summary>
        public BasicInfoDTO(string nickName, int level, string currentLoginTime, string currentLogoutTime, string fromPlatform, int numberOfDaysOnline, int numberOfTimeOnline, int numberOfTimeTodayOnline, int gold, int diamond, int giftDiamond, int clover, int totalCup, int maxTotalCup, int numberOfFriends, string userDiceId, string userHeroId, Dictionary<string, int> userItemIds, string registTime, string loginMacAddress, string logoutMacAddress, int obtainNumberOfDiamond, int obtainNumberOfGold, int costTotalDiamond, int costTotalGold) : 
                this()
        {
            this.NickName = nickName;
            this.Level = level;
            this.CurrentLoginTime = currentLoginTime;
            this.CurrentLogoutTime = currentLogoutTime;
            this.FromPlatform = fromPlatform;
            this.NumberOfDaysOnline = numberOfDaysOnline;
            this.NumberOfTimeOnline = numberOfTimeOnline;
            this.NumberOfTimeTodayOnline = numberOfTimeTodayOnline;
            this.Gold = gold;
            this.Diamond = diamond;
            this.GiftDiamond = giftDiamond;
            this.Clover = clover;
            this.TotalCup = totalCup;
            this.MaxTotalCup = maxTotalCup;
            this.NumberOfFriends = numberOfFriends;
            this.UserDiceId = userDiceId;
            this.UserHeroId = userHeroId;
            this.UserItemIds = userItemIds;
            this.RegistTime = registTime;
            this.LoginMacAddress = loginMacAddress;
            this.LogoutMacAddress = logoutMacAddress;
            this.ObtainNumberOfDiamond = obtainNumberOfDiamond;
            this.ObtainNumberOfGold = obtainNumberOfGold;
            this.CostTotalDiamond = costTotalDiamond;
            this.CostTotalGold = costTotalGold;
        }
        
        /// <summary>
        /// Field 1 on the wire. Like every string property here, it carries any text unchanged,
        /// with no length or format check in this class.
        /// </summary>
        public string NickName { get; set; }
        
        public int Level { get; set; }
        
        /// <summary>
        /// Fields 3 and 4 hold times as plain strings. Nothing here parses or compares them, so
        /// their format is whatever the sender used.
        /// </summary>
        public string CurrentLoginTime { get; set; }
        
        public string CurrentLogoutTime { get; set; }
        
        public string FromPlatform { get; set; }
        
        /// <summary>
        /// Fields 6 to 8 are 32-bit counters. Read accepts any int value, negatives included,
        /// because no range is enforced.
        /// </summary>
        public int NumberOfDaysOnline { get; set; }
        
        public int NumberOfTimeOnline { get; set; }
        
        public int NumberOfTimeTodayOnline { get; set; }
        
        /// <summary>
        /// Fields 9 to 12 are each a signed 32-bit value, stored as received with no bound check.
        /// </summary>
        public int Gold { get; set; }
        
        public int Diamond { get; set; }
        
        public int GiftDiamond { get; set; }
        
        public int Clover { get; set; }
        
        /// <summary>
        /// TotalCup (field 13) and MaxTotalCup (field 14) are independent. Nothing here keeps
        /// TotalCup at or below MaxTotalCup.
        /// </summary>
        public int TotalCup { get; set; }
        
        public int MaxTotalCup { get; set; }
        
        public int NumberOfFriends { get; set; }
        
        /// <summary>
        /// UserDiceId (16) and UserHeroId (17) each hold a single string, unlike UserItemIds, which
        /// holds many keys with an integer each.
        /// </summary>
        public string UserDiceId { get; set; }
        
        public string UserHeroId { get; set; }
        
        /// <summary>
        /// Field 18 is the only container field: a map from string key to 32-bit value, written as
        /// a Thrift map and rebuilt entry by entry on Read. It is null only until the full
        /// constructor or Read sets it.
        /// </summary>
        public Dictionary<string, int> UserItemIds { get; set; }
        
        /// <summary>
        /// Fields 19 to 21 are plain strings kept as received, with no format check here.
        /// </summary>
        public string RegistTime { get; set; }
        
        public string LoginMacAddress { get; set; }
        
        public string LogoutMacAddress { get; set; }
        
        /// <summary>
        /// Fields 22 to 25 are totals stored as separate ints. No relation between them and Gold or
        /// Diamond is checked here.
        /// </summary>
        public int ObtainNumberOfDiamond { get; set; }
        
        public int ObtainNumberOfGold { get; set; }
        
        public int CostTotalDiamond { get; set; }
        
        public int CostTotalGold { get; set; }

        /// <summary>
        /// Fills this instance from one serialized struct. It loops over field headers until the
        /// stop marker and dispatches on field ID. It reads a value only when the wire type matches
        /// the expected one and skips any other pair, so extra or foreign fields don't break
        /// parsing. After the struct ends, all 25 fields must have been seen at least once, or
        /// TProtocolException(INVALID_DATA) is thrown.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            // There is one flag per field, and all are local. Each Read call therefore demands the
            // full set again; values from the constructor or an earlier Read don't count.
            bool isset_nickName = false;
            bool isset_level = false;
            bool isset_currentLoginTime = false;
            bool isset_currentLogoutTime = false;
            bool isset_fromPlatform = false;
            bool isset_numberOfDaysOnline = false;
            bool isset_numberOfTimeOnline = false;
            bool isset_numberOfTimeTodayOnline = false;
            bool isset_gold = false;
            bool isset_diamond = false;
            bool isset_giftDiamond = false;
            bool isset_clover = false;
            bool isset_totalCup = false;
            bool isset_maxTotalCup = false;
            bool isset_numberOfFriends = false;
            bool isset_userDiceId = false;
            bool isset_userHeroId = false;
            bool isset_userItemIds = false;
            bool isset_registTime = false;
            bool isset_loginMacAddress = false;
            bool isset_logoutMacAddress = false;
            bool isset_obtainNumberOfDiamond = false;
            bool isset_obtainNumberOfGold = false;
            bool isset_costTotalDiamond = false;
            bool isset_costTotalGold = false;
            TField field;
            iprot.ReadStructBegin();
            // Fields may come in any order; the loop handles each as it arrives. A field ID sent
            // twice overwrites the earlier value, and its flag stays true.
            while (true)
            {
                field = iprot.ReadFieldBegin();
                // A Stop-typed header ends the struct and carries no ID or value, so it must be
                // tested before the switch.
                if (field.Type == TType.Stop) { 
                    break;
                }
                // The switch keys on field ID alone; the type check happens inside each case.
                switch (field.ID)
                {
                    // Each case follows the same pattern: read the value when the type matches and
                    // set the flag, or else skip the value so the stream stays aligned on the next
                    // header.
                    case 1:
                        if (field.Type == TType.String) {
                            this.NickName = iprot.ReadString();
                            isset_nickName = true;
                        } else { 
                            // A field 1 sent with another type is consumed and discarded, and its
                            // flag stays false. Unless a correctly typed field 1 also arrives, the
                            // final checks throw.
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        // Integer fields require TType.I32. An I64 or I16 with the same ID is
                        // skipped, not converted.
                        if (field.Type == TType.I32) {
                            this.Level = iprot.ReadI32();
                            isset_level = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String) {
                            this.CurrentLoginTime = iprot.ReadString();
                            isset_currentLoginTime = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.String) {
                            this.CurrentLogoutTime = iprot.ReadString();
                            isset_currentLogoutTime = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.String) {
                            this.FromPlatform = iprot.ReadString();
                            isset_fromPlatform = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I32) {
                            this.NumberOfDaysOnline = iprot.ReadI32();
                            isset_numberOfDaysOnline = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.I32) {
                            this.NumberOfTimeOnline = iprot.ReadI32();
                            isset_numberOfTimeOnline = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.I32) {
                            this.NumberOfTimeTodayOnline = iprot.ReadI32();
                            isset_numberOfTimeTodayOnline = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == TType.I32) {
                            this.Gold = iprot.ReadI32();
                            isset_gold = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.I32) {
                            this.Diamond = iprot.ReadI32();
                            isset_diamond = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.I32) {
                            this.GiftDiamond = iprot.ReadI32();
                            isset_giftDiamond = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.I32) {
                            this.Clover = iprot.ReadI32();
                            isset_clover = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == TType.I32) {
                            this.TotalCup = iprot.ReadI32();
                            isset_totalCup = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 14:
                        if (field.Type == TType.I32) {
                            this.MaxTotalCup = iprot.ReadI32();
                            isset_maxTotalCup = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 15:
                        if (field.Type == TType.I32) {
                            this.NumberOfFriends = iprot.ReadI32();
                            isset_numberOfFriends = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 16:
                        if (field.Type == TType.String) {
                            this.UserDiceId = iprot.ReadString();
                            isset_userDiceId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 17:
                        if (field.Type == TType.String) {
                            this.UserHeroId = iprot.ReadString();
                            isset_userHeroId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // The map header's count drives the loop. The key and value types in that
                    // header are not compared; each entry is read as a string followed by an i32.
                    case 18:
                        if (field.Type == TType.Map) {
                            {
                                // A fresh dictionary replaces any earlier one, so a second field
                                // 18 in the same struct discards the first one's entries instead
                                // of merging them.
                                this.UserItemIds = new Dictionary<string, int>();
                                TMap _map0 = iprot.ReadMapBegin();
                                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                                {
                                    string _key2;
                                    int _val3;
                                    _key2 = iprot.ReadString();
                                    _val3 = iprot.ReadI32();
                                    // This uses the indexer, not Add, so a repeated key keeps its
                                    // last value. For example, entries ("x",1) then ("x",4) leave
                                    // one entry, x = 4, with Count 1 although the header said 2.
                                    this.UserItemIds[_key2] = _val3;
                                }
                                iprot.ReadMapEnd();
                            }
                            // The flag is set only after the whole map is read. A map with count 0
                            // still marks the field present and leaves an empty dictionary.
                            isset_userItemIds = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 19:
                        if (field.Type == TType.String) {
                            this.RegistTime = iprot.ReadString();
                            isset_registTime = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 20:
                        if (field.Type == TType.String) {
                            this.LoginMacAddress = iprot.ReadString();
                            isset_loginMacAddress = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 21:
                        if (field.Type == TType.String) {
                            this.LogoutMacAddress = iprot.ReadString();
                            isset_logoutMacAddress = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 22:
                        if (field.Type == TType.I32) {
                            this.ObtainNumberOfDiamond = iprot.ReadI32();
                            isset_obtainNumberOfDiamond = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 23:
                        if (field.Type == TType.I32) {
                            this.ObtainNumberOfGold = iprot.ReadI32();
                            isset_obtainNumberOfGold = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 24:
                        if (field.Type == TType.I32) {
                            this.CostTotalDiamond = iprot.ReadI32();
                            isset_costTotalDiamond = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 25:
                        if (field.Type == TType.I32) {
                            this.CostTotalGold = iprot.ReadI32();
                            isset_costTotalGold = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs, such as 26 or 0, are skipped by type, so a struct with extra
                    // fields can still be read.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Called after every field, whether read or skipped, to keep the protocol's field
                // framing balanced.
                iprot.ReadFieldEnd();
            }
            // The required-field checks run only after the whole struct is consumed, so the stream
            // sits past the struct even when a check then throws.
            iprot.ReadStructEnd();
            // The checks run in ID order and stop at the first missing field. The exception
            // carries only INVALID_DATA, not which field was absent, and properties read before
            // the throw stay assigned on this instance.
            if (!isset_nickName)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_level)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_currentLoginTime)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_currentLogoutTime)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_fromPlatform)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_numberOfDaysOnline)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_numberOfTimeOnline)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_numberOfTimeTodayOnline)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_gold)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_diamond)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_giftDiamond)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_clover)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_totalCup)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_maxTotalCup)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_numberOfFriends)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_userDiceId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_userHeroId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_userItemIds)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_registTime)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_loginMacAddress)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_logoutMacAddress)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_obtainNumberOfDiamond)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_obtainNumberOfGold)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_costTotalDiamond)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_costTotalGold)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        
        /// <summary>
        /// Serializes all 25 properties unconditionally in ID order from 1 to 25, then a stop
        /// marker. There is no presence tracking, so a default 0 or a null string is written as if
        /// it were a real value.
        /// </summary>
        public void Write(TProtocol oprot) {
            // This struct name is what a protocol that records names may emit. Read matches on
            // field IDs, not names.
            TStruct struc = new TStruct("BasicInfoDTO");
            oprot.WriteStructBegin(struc);
            // One field header is reused for every field, and its name, type and ID are reassigned
            // before each WriteFieldBegin. A block copied without updating all three would send a
            // wrong header.
            TField field = new TField();
            field.Name = "nickName";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // NickName is written as it is. What a null string produces depends on the protocol
            // implementation, so every string should be set before Write.
            oprot.WriteString(NickName);
            oprot.WriteFieldEnd();
            field.Name = "level";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Level);
            oprot.WriteFieldEnd();
            field.Name = "currentLoginTime";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(CurrentLoginTime);
            oprot.WriteFieldEnd();
            field.Name = "currentLogoutTime";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(CurrentLogoutTime);
            oprot.WriteFieldEnd();
            field.Name = "fromPlatform";
            field.Type = TType.String;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FromPlatform);
            oprot.WriteFieldEnd();
            field.Name = "numberOfDaysOnline";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NumberOfDaysOnline);
            oprot.WriteFieldEnd();
            field.Name = "numberOfTimeOnline";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NumberOfTimeOnline);
            oprot.WriteFieldEnd();
            field.Name = "numberOfTimeTodayOnline";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NumberOfTimeTodayOnline);
            oprot.WriteFieldEnd();
            field.Name = "gold";
            field.Type = TType.I32;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Gold);
            oprot.WriteFieldEnd();
            field.Name = "diamond";
            field.Type = TType.I32;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Diamond);
            oprot.WriteFieldEnd();
            field.Name = "giftDiamond";
            field.Type = TType.I32;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GiftDiamond);
            oprot.WriteFieldEnd();
            field.Name = "clover";
            field.Type = TType.I32;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Clover);
            oprot.WriteFieldEnd();
            field.Name = "totalCup";
            field.Type = TType.I32;
            field.ID = 13;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(TotalCup);
            oprot.WriteFieldEnd();
            field.Name = "maxTotalCup";
            field.Type = TType.I32;
            field.ID = 14;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxTotalCup);
            oprot.WriteFieldEnd();
            field.Name = "numberOfFriends";
            field.Type = TType.I32;
            field.ID = 15;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NumberOfFriends);
            oprot.WriteFieldEnd();
            field.Name = "userDiceId";
            field.Type = TType.String;
            field.ID = 16;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserDiceId);
            oprot.WriteFieldEnd();
            field.Name = "userHeroId";
            field.Type = TType.String;
            field.ID = 17;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(UserHeroId);
            oprot.WriteFieldEnd();
            // The map goes out as a header holding key type, value type and entry count, followed
            // by the key/value pairs.
            field.Name = "userItemIds";
            field.Type = TType.Map;
            field.ID = 18;
            oprot.WriteFieldBegin(field);
            {
                // UserItemIds must be non-null here, because its Count is read directly. For
                // {"a":3,"b":5} the header is String, I32, 2, followed by "a",3,"b",5 in the
                // dictionary's enumeration order.
                oprot.WriteMapBegin(new TMap(TType.String, TType.I32, UserItemIds.Count));
                // Each key's value is fetched again through the indexer. The dictionary must not
                // change during this loop, or enumeration throws.
                foreach (string _iter4 in UserItemIds.Keys)
                {
                    oprot.WriteString(_iter4);
                    oprot.WriteI32(UserItemIds[_iter4]);
                }
                oprot.WriteMapEnd();
            }
            oprot.WriteFieldEnd();
            field.Name = "registTime";
            field.Type = TType.String;
            field.ID = 19;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(RegistTime);
            oprot.WriteFieldEnd();
            field.Name = "loginMacAddress";
            field.Type = TType.String;
            field.ID = 20;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(LoginMacAddress);
            oprot.WriteFieldEnd();
            field.Name = "logoutMacAddress";
            field.Type = TType.String;
            field.ID = 21;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(LogoutMacAddress);
            oprot.WriteFieldEnd();
            field.Name = "obtainNumberOfDiamond";
            field.Type = TType.I32;
            field.ID = 22;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ObtainNumberOfDiamond);
            oprot.WriteFieldEnd();
            field.Name = "obtainNumberOfGold";
            field.Type = TType.I32;
            field.ID = 23;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ObtainNumberOfGold);
            oprot.WriteFieldEnd();
            field.Name = "costTotalDiamond";
            field.Type = TType.I32;
            field.ID = 24;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CostTotalDiamond);
            oprot.WriteFieldEnd();
            field.Name = "costTotalGold";
            field.Type = TType.I32;
            field.ID = 25;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CostTotalGold);
            oprot.WriteFieldEnd();
            // The stop marker is what ends Read's loop. Without it, a reader would take the next
            // bytes as another field header.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        
        /// <summary>
        /// Builds a one-line text form listing each property's name and value in field order, for
        /// logs and debugging. Nothing in this class parses it back.
        /// </summary>
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("BasicInfoDTO(");
            __sb.Append("NickName: ");
            __sb.Append(NickName);
            __sb.Append(",Level: ");
            // Integer properties append their decimal digits, so an unset one shows as 0, the same
            // as a real zero.
            __sb.Append(Level);
            __sb.Append(",CurrentLoginTime: ");
            __sb.Append(CurrentLoginTime);
            __sb.Append(",CurrentLogoutTime: ");
            __sb.Append(CurrentLogoutTime);
            __sb.Append(",FromPlatform: ");
            __sb.Append(FromPlatform);
            __sb.Append(",NumberOfDaysOnline: ");
            __sb.Append(NumberOfDaysOnline);
            __sb.Append(",NumberOfTimeOnline: ");
            __sb.Append(NumberOfTimeOnline);
            __sb.Append(",NumberOfTimeTodayOnline: ");
            __sb.Append(NumberOfTimeTodayOnline);
            __sb.Append(",Gold: ");
            __sb.Append(Gold);
            __sb.Append(",Diamond: ");
            __sb.Append(Diamond);
            __sb.Append(",GiftDiamond: ");
            __sb.Append(GiftDiamond);
            __sb.Append(",Clover: ");
            __sb.Append(Clover);
            __sb.Append(",TotalCup: ");
            __sb.Append(TotalCup);
            __sb.Append(",MaxTotalCup: ");
            __sb.Append(MaxTotalCup);
            __sb.Append(",NumberOfFriends: ");
            __sb.Append(NumberOfFriends);
            __sb.Append(",UserDiceId: ");
            __sb.Append(UserDiceId);
            __sb.Append(",UserHeroId: ");
            __sb.Append(UserHeroId);
            __sb.Append(",UserItemIds: ");
            // Append(object) uses the dictionary's own ToString, which gives its type name, so the
            // map's entries do not appear. A null value appends nothing.
            __sb.Append(UserItemIds);
            __sb.Append(",RegistTime: ");
            __sb.Append(RegistTime);
            __sb.Append(",LoginMacAddress: ");
            __sb.Append(LoginMacAddress);
            __sb.Append(",LogoutMacAddress: ");
            __sb.Append(LogoutMacAddress);
            __sb.Append(",ObtainNumberOfDiamond: ");
            __sb.Append(ObtainNumberOfDiamond);
            __sb.Append(",ObtainNumberOfGold: ");
            __sb.Append(ObtainNumberOfGold);
            __sb.Append(",CostTotalDiamond: ");
            __sb.Append(CostTotalDiamond);
            __sb.Append(",CostTotalGold: ");
            __sb.Append(CostTotalGold);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
