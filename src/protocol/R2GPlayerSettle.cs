/*
 * Holds one player's settlement result after ranking and moves it to and from a Thrift protocol.
 * The data covers a room type, two config ids, a win flag, gold and experience changes, several
 * integer counters and a list of fight records. Write emits all fourteen fields in ID order,
 * followed by a stop marker. Read walks the fields until that marker and keeps each one whose ID
 * and wire type match. It skips everything else, then throws if any of the fourteen was never
 * stored. Both methods work through the public properties, so Read fills an existing instance in
 * place and Write sends whatever the properties hold at that moment.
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
    ///排名后的玩家结算
    /// </summary>
    [Serializable]
    public class R2GPlayerSettle : TAbstractBase, TBase
    {
        /// <summary>
        /// Leaves every property at its default: strings and FightRecord null, numbers 0, Win
        /// false. An instance built this way needs its properties set, or filled by Read, before
        /// Write, because Write reads FightRecord.Count.
        /// </summary>
        public R2GPlayerSettle()
        {
        }

        /// <summary>
        /// Assigns each argument to its property as given, with no checks. The fightRecord list is
        /// kept by reference, so it is the same list Write later enumerates, and later changes to
        /// it show up in the output.
        /// </summary>
        public R2GPlayerSettle(RoomType roomType, string battleConfigId, string mapConfigId, bool win, int goldChange, int expChange, int dynamicalTotalCharge, int recentWL, List<FightPlayerRecordDTO> fightRecord, int propNum, int winFactor, int loanChoiceTimes, int goldLoanTimes, int diamondLoanTimes) : this()
        {
            this.RoomType = roomType;
            this.BattleConfigId = battleConfigId;
            this.MapConfigId = mapConfigId;
            this.Win = win;
            this.GoldChange = goldChange;
            this.ExpChange = expChange;
            this.DynamicalTotalCharge = dynamicalTotalCharge;
            this.RecentWL = recentWL;
            this.FightRecord = fightRecord;
            this.PropNum = propNum;
            this.WinFactor = winFactor;
            this.LoanChoiceTimes = loanChoiceTimes;
            this.GoldLoanTimes = goldLoanTimes;
            this.DiamondLoanTimes = diamondLoanTimes;
        }

        /// <summary>
        /// Returns a fixed number for this message class. Each class in this document returns a
        /// different value, and nothing else in this class uses it.
        /// </summary>
        public static int GetProtocolType()
        {
            return 34229;
        }

        /// <summary>
        /// Sent as a 32-bit integer under field ID 1. Read casts any integer to RoomType without
        /// checking that it is a defined member.
        /// </summary>
        public RoomType RoomType { get; set; }

        public string BattleConfigId { get; set; }

        public string MapConfigId { get; set; }

        public bool Win { get; set; }

        public int GoldChange { get; set; }

        public int ExpChange { get; set; }

        public int DynamicalTotalCharge { get; set; }

        public int RecentWL { get; set; }

        /// <summary>
        /// Field ID 9, a list of structs in which each element reads and writes itself. It must be
        /// non-null when Write is called.
        /// </summary>
        public List<FightPlayerRecordDTO> FightRecord { get; set; }

        public int PropNum { get; set; }

        public int WinFactor { get; set; }

        public int LoanChoiceTimes { get; set; }

        public int GoldLoanTimes { get; set; }

        public int DiamondLoanTimes { get; set; }

        /// <summary>
        /// Fills this instance from iprot by dispatching on field ID until the stop marker. A value
        /// is stored only when its wire type matches the type Write uses for that ID; a known ID
        /// with another type, or an unknown ID, is skipped. If a field appears twice, the later
        /// value overwrites the earlier one. After the struct ends, a TProtocolException with
        /// INVALID_DATA is thrown if any field was not stored, and properties assigned before the
        /// throw stay set.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            // There is one flag per required field, set only after a successful read of the
            // expected type and checked after the loop.
            bool isset_roomType = false;
            bool isset_battleConfigId = false;
            bool isset_mapConfigId = false;
            bool isset_win = false;
            bool isset_goldChange = false;
            bool isset_expChange = false;
            bool isset_dynamicalTotalCharge = false;
            bool isset_recentWL = false;
            bool isset_fightRecord = false;
            bool isset_propNum = false;
            bool isset_winFactor = false;
            bool isset_loanChoiceTimes = false;
            bool isset_goldLoanTimes = false;
            bool isset_diamondLoanTimes = false;
            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                // Stop is the marker Write emits with WriteFieldStop. It ends the field sequence,
                // and no ReadFieldEnd follows it.
                if (field.Type == TType.Stop)
                {
                    break;
                }
                // Fields may arrive in any order, because each case is chosen by ID and not by
                // position.
                switch (field.ID)
                {
                    case 1:
                        // If a peer sends ID 1 with another type, reading it as I32 would misalign
                        // the stream. The field is skipped instead and isset_roomType stays false,
                        // which makes Read throw after the loop.
                        if (field.Type == TType.I32)
                        {
                            // Example: a wire value of 7 becomes (RoomType)7 whether or not
                            // RoomType defines 7.
                            RoomType = (RoomType)iprot.ReadI32();
                            isset_roomType = true;
                        }
                        else
                        {
                            // Skip consumes the whole value of the given type, so the next
                            // ReadFieldBegin starts at the following field.
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String)
                        {
                            BattleConfigId = iprot.ReadString();
                            isset_battleConfigId = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String)
                        {
                            MapConfigId = iprot.ReadString();
                            isset_mapConfigId = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.Bool)
                        {
                            Win = iprot.ReadBool();
                            isset_win = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.I32)
                        {
                            GoldChange = iprot.ReadI32();
                            isset_goldChange = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I32)
                        {
                            ExpChange = iprot.ReadI32();
                            isset_expChange = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.I32)
                        {
                            DynamicalTotalCharge = iprot.ReadI32();
                            isset_dynamicalTotalCharge = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.I32)
                        {
                            RecentWL = iprot.ReadI32();
                            isset_recentWL = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == TType.List)
                        {
                            {
                                // A fresh list replaces any earlier FightRecord, so a repeated
                                // field 9 keeps only the last list and does not append to it.
                                FightRecord = new List<FightPlayerRecordDTO>();
                                // Only the count from the list header is used, and every element
                                // is read as a FightPlayerRecordDTO struct.
                                TList _list54 = iprot.ReadListBegin();
                                // Example: a count of 3 runs the loop three times and leaves three
                                // records in wire order. A count of 0 yields an empty, non-null
                                // list that still counts as set.
                                for (int _i55 = 0; _i55 < _list54.Count; ++_i55)
                                {
                                    FightPlayerRecordDTO _elem56;
                                    _elem56 = new FightPlayerRecordDTO();
                                    _elem56 = new FightPlayerRecordDTO();
                                    // Each record reads its own fields from the same stream, which
                                    // leaves the stream positioned at the next element.
                                    _elem56.Read(iprot);
                                    FightRecord.Add(_elem56);
                                }
                                iprot.ReadListEnd();
                            }
                            isset_fightRecord = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.I32)
                        {
                            PropNum = iprot.ReadI32();
                            isset_propNum = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.I32)
                        {
                            WinFactor = iprot.ReadI32();
                            isset_winFactor = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.I32)
                        {
                            LoanChoiceTimes = iprot.ReadI32();
                            isset_loanChoiceTimes = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == TType.I32)
                        {
                            GoldLoanTimes = iprot.ReadI32();
                            isset_goldLoanTimes = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 14:
                        if (field.Type == TType.I32)
                        {
                            DiamondLoanTimes = iprot.ReadI32();
                            isset_diamondLoanTimes = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown field IDs are skipped whole, so a message carrying extra fields
                    // still reads.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Every non-stop field is closed with ReadFieldEnd, including fields that were
                // skipped.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // The checks run in field-ID order but all throw the same exception, so the exception
            // does not say which field was absent.
            if (!isset_roomType)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_battleConfigId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_mapConfigId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_win)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_goldChange)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_expChange)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_dynamicalTotalCharge)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_recentWL)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_fightRecord)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_propNum)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_winFactor)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_loanChoiceTimes)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_goldLoanTimes)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_diamondLoanTimes)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Writes all fourteen properties as fields 1 to 14 in ascending order, then the stop
        /// marker. No field is treated as optional: each property is written whatever its value.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("R2GPlayerSettle");
            oprot.WriteStructBegin(struc);
            // A single TField is reused, with its Name, Type and ID overwritten before each
            // WriteFieldBegin. Each block must therefore set all three, or it would inherit values
            // from the previous field.
            TField field = new TField();
            field.Name = "roomType";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The enum is written as its underlying integer, which matches the I32 read and cast
            // in Read.
            oprot.WriteI32((int)RoomType);
            oprot.WriteFieldEnd();
            field.Name = "battleConfigId";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BattleConfigId);
            oprot.WriteFieldEnd();
            field.Name = "mapConfigId";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(MapConfigId);
            oprot.WriteFieldEnd();
            field.Name = "win";
            field.Type = TType.Bool;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Win);
            oprot.WriteFieldEnd();
            field.Name = "goldChange";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GoldChange);
            oprot.WriteFieldEnd();
            field.Name = "expChange";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ExpChange);
            oprot.WriteFieldEnd();
            field.Name = "dynamicalTotalCharge";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DynamicalTotalCharge);
            oprot.WriteFieldEnd();
            field.Name = "recentWL";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RecentWL);
            oprot.WriteFieldEnd();
            field.Name = "fightRecord";
            field.Type = TType.List;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            {
                // The list header declares Struct elements and the current count, so the foreach
                // must write exactly that many elements. The list must not change while Write
                // runs, and a null FightRecord throws NullReferenceException here.
                oprot.WriteListBegin(new TList(TType.Struct, FightRecord.Count));
                foreach (FightPlayerRecordDTO _iter57 in FightRecord)
                {
                    // Each record writes its own struct begin, fields and end, which matches the
                    // per-element Read call.
                    _iter57.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
            field.Name = "propNum";
            field.Type = TType.I32;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PropNum);
            oprot.WriteFieldEnd();
            field.Name = "winFactor";
            field.Type = TType.I32;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(WinFactor);
            oprot.WriteFieldEnd();
            field.Name = "loanChoiceTimes";
            field.Type = TType.I32;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LoanChoiceTimes);
            oprot.WriteFieldEnd();
            field.Name = "goldLoanTimes";
            field.Type = TType.I32;
            field.ID = 13;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GoldLoanTimes);
            oprot.WriteFieldEnd();
            field.Name = "diamondLoanTimes";
            field.Type = TType.I32;
            field.ID = 14;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DiamondLoanTimes);
            oprot.WriteFieldEnd();
            // Terminates the struct; Read's loop relies on this marker to stop.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Lists every property as "Name: value" in field order, comma-separated, inside
        /// R2GPlayerSettle(...). A null string appends nothing, so a null BattleConfigId shows as
        /// an empty value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder __sb = new StringBuilder("R2GPlayerSettle(");
            __sb.Append("RoomType: ");
            // An enum appends its member name when the value is defined and its number otherwise;
            // Win appends True or False.
            __sb.Append(RoomType);
            __sb.Append(",BattleConfigId: ");
            __sb.Append(BattleConfigId);
            __sb.Append(",MapConfigId: ");
            __sb.Append(MapConfigId);
            __sb.Append(",Win: ");
            __sb.Append(Win);
            __sb.Append(",GoldChange: ");
            __sb.Append(GoldChange);
            __sb.Append(",ExpChange: ");
            __sb.Append(ExpChange);
            __sb.Append(",DynamicalTotalCharge: ");
            __sb.Append(DynamicalTotalCharge);
            __sb.Append(",RecentWL: ");
            __sb.Append(RecentWL);
            __sb.Append(",FightRecord: ");
            // StringBuilder.Append(object) uses List<T>.ToString, which gives the list's type name
            // and not its records.
            __sb.Append(FightRecord);
            __sb.Append(",PropNum: ");
            __sb.Append(PropNum);
            __sb.Append(",WinFactor: ");
            __sb.Append(WinFactor);
            __sb.Append(",LoanChoiceTimes: ");
            __sb.Append(LoanChoiceTimes);
            __sb.Append(",GoldLoanTimes: ");
            __sb.Append(GoldLoanTimes);
            __sb.Append(",DiamondLoanTimes: ");
            __sb.Append(DiamondLoanTimes);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
