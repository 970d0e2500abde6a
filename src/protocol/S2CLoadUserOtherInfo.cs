/*
 * Carries a nested UserOtherDTO struct together with a population count, a reward number, a
 * boolean and a 64-bit value, and serializes them over a Thrift protocol. The field IDs are 1, 2,
 * 4, 5 and 6, shared by Read and Write, so an incoming field with ID 3 falls to the default case
 * and is skipped. Read builds a new UserOtherDTO, lets it consume its own fields, and then
 * requires all five fields. Write hands field 1 to the nested object's own Write, so UserOtherDTO
 * must be set first.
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
    ///服务器推送初次载入用户信息
    /// </summary>
    [Serializable]
    public class S2CLoadUserOtherInfo : TAbstractBase, TBase
    {
        public S2CLoadUserOtherInfo()
        {
        }

        /// <summary>
        /// Keeps the given UserOtherDTO reference, so later changes to that object show up in what
        /// Write sends.
        /// </summary>
        public S2CLoadUserOtherInfo(UserOtherDTO userOtherDTO, int population, int rewardNumber, bool isIndex, long nextRecordLeftTime) : this()
        {
            this.UserOtherDTO = userOtherDTO;
            this.Population = population;
            this.RewardNumber = rewardNumber;
            this.IsIndex = isIndex;
            this.NextRecordLeftTime = nextRecordLeftTime;
        }

        public static int GetProtocolType()
        {
            return 43627;
        }

        public UserOtherDTO UserOtherDTO { get; set; }

        public int Population { get; set; }

        public int RewardNumber { get; set; }

        public bool IsIndex { get; set; }

        /// <summary>
        /// The only 64-bit field in this message; it is read and written with the I64 calls.
        /// </summary>
        public long NextRecordLeftTime { get; set; }

        /// <summary>
        /// Fills this instance in place. A field is stored only when its ID and wire type match,
        /// and a repeated ID overwrites the earlier value.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            bool isset_userOtherDTO = false;
            bool isset_population = false;
            bool isset_rewardNumber = false;
            bool isset_isIndex = false;
            bool isset_nextRecordLeftTime = false;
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
                        if (field.Type == TType.Struct)
                        {
                            // A new UserOtherDTO is created each time field 1 is met, so a
                            // repeated field replaces the earlier object instead of merging into
                            // it.
                            this.UserOtherDTO = new UserOtherDTO();
                            this.UserOtherDTO.Read(iprot);
                            isset_userOtherDTO = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.I32)
                        {
                            Population = iprot.ReadI32();
                            isset_population = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // The IDs jump from 2 to 4, and this case must keep the same number as Write's
                    // field 4.
                    case 4:
                        if (field.Type == TType.I32)
                        {
                            RewardNumber = iprot.ReadI32();
                            isset_rewardNumber = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.Bool)
                        {
                            IsIndex = iprot.ReadBool();
                            isset_isIndex = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        // Reading this field as I32 would misread the stream, so only I64 is
                        // accepted.
                        if (field.Type == TType.I64)
                        {
                            NextRecordLeftTime = iprot.ReadI64();
                            isset_nextRecordLeftTime = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Handles ID 3 and any other unknown ID.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // All five fields are required; if any one is absent, the same INVALID_DATA exception
            // is thrown after the whole struct has been read.
            if (!isset_userOtherDTO)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_population)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_rewardNumber)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_isIndex)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_nextRecordLeftTime)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Writes fields 1, 2, 4, 5 and 6 in that order, then the stop marker.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("S2CLoadUserOtherInfo");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "userOtherDTO";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The nested struct writes its own begin, fields and end. A null UserOtherDTO throws
            // NullReferenceException here.
            this.UserOtherDTO.Write(oprot);
            oprot.WriteFieldEnd();
            field.Name = "population";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Population);
            oprot.WriteFieldEnd();
            field.Name = "rewardNumber";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RewardNumber);
            // A single TField is reused across blocks, so each block sets its Name, Type and ID
            // before writing.
            oprot.WriteFieldEnd();
            field.Name = "isIndex";
            field.Type = TType.Bool;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(IsIndex);
            oprot.WriteFieldEnd();
            field.Name = "nextRecordLeftTime";
            field.Type = TType.I64;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(NextRecordLeftTime);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Lists the five properties as "Name: value" in field order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder __sb = new StringBuilder("S2CLoadUserOtherInfo(");
            __sb.Append("UserOtherDTO: ");
            // Only this property is guarded against null and prints <null>; the remaining fields
            // are value types and cannot be null.
            __sb.Append(this.UserOtherDTO == null ? "<null>" : this.UserOtherDTO.ToString());
            __sb.Append(",Population: ");
            __sb.Append(Population);
            __sb.Append(",RewardNumber: ");
            __sb.Append(RewardNumber);
            __sb.Append(",IsIndex: ");
            __sb.Append(IsIndex);
            __sb.Append(",NextRecordLeftTime: ");
            __sb.Append(NextRecordLeftTime);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
