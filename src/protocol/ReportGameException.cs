/*
 * Carries one required string, a game error notice, and reads it from or writes it to a Thrift
 * protocol as field 1. Write emits the field and then the stop marker. Read skips unknown or
 * mistyped fields and throws a TProtocolException if field 1 was never read as a string.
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
    ///报告游戏错误
    /// </summary>
    [Serializable]
    public class ReportGameException : TAbstractBase, TBase
    {
        public ReportGameException()
        {
        }

        public ReportGameException(string exceptionNotice) : this()
        {
            this.ExceptionNotice = exceptionNotice;
        }

        /// <summary>
        /// Returns this class's fixed message number.
        /// </summary>
        public static int GetProtocolType()
        {
            return 21275;
        }

        public string ExceptionNotice { get; set; }

        /// <summary>
        /// Fills ExceptionNotice in place. A field 1 of another type is skipped and does not count
        /// as present, and a repeated field 1 keeps the last value.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            bool isset_exceptionNotice = false;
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
                        if (field.Type == TType.String)
                        {
                            ExceptionNotice = iprot.ReadString();
                            isset_exceptionNotice = true;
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
            // The check runs only after the stop marker, once the whole struct has been consumed.
            if (!isset_exceptionNotice)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Always writes field 1 with whatever ExceptionNotice currently holds.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("ReportGameException");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "exceptionNotice";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(ExceptionNotice);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            StringBuilder __sb = new StringBuilder("ReportGameException(");
            __sb.Append("ExceptionNotice: ");
            __sb.Append(ExceptionNotice);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
