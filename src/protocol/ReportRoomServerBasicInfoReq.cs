/*
 * Carries one nested server-info structure as a Thrift struct. Read fills ServerBasicInfo from a
 * protocol stream and rejects input that lacks field 1. Write emits the structure as field 1
 * followed by the stop marker, and ToString renders it as text. The nested object does its own
 * encoding through its Read and Write, so this class only frames it.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;


namespace protocol
{
  /// <summary>
  /// 报告房间服务器基本信息
  /// </summary>
  [Serializable]
  public class ReportRoomServerBasicInfoReq : TAbstractBase, TBase
  {
    /// <summary>
    /// 服务器基本信息
    /// </summary>
    public ServerBasicInfoDTO ServerBasicInfo { get; set; }

    public ReportRoomServerBasicInfoReq() {
    }

    public ReportRoomServerBasicInfoReq(ServerBasicInfoDTO serverBasicInfo) : this() {
      this.ServerBasicInfo = serverBasicInfo;
    }

    /// <summary>
    /// Static, so the constant can be fetched without an instance; each class in this set returns a
    /// different value.
    /// </summary>
    public static int GetProtocolType()
    {
      return 85148;
    }


    public void Read (TProtocol iprot)
    {
      bool isset_serverBasicInfo = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field 1 of any other type is skipped rather than parsed, so isset_serverBasicInfo
            // stays false and the check after the loop throws.
            if (field.Type == TType.Struct) {
              ServerBasicInfo = new ServerBasicInfoDTO();
              ServerBasicInfo.Read (iprot);
              isset_serverBasicInfo = true;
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
      // The check runs only after ReadStructEnd, so the whole struct has been consumed even when
      // it is rejected.
      if (!isset_serverBasicInfo)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ReportRoomServerBasicInfoReq");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "serverBasicInfo";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // ServerBasicInfo must be set before Write is called; if it is null, this call throws after
      // the field header has already been written.
      ServerBasicInfo.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ReportRoomServerBasicInfoReq(");
      __sb.Append("ServerBasicInfo: ");
      __sb.Append(this.ServerBasicInfo== null ? "<null>" : this.ServerBasicInfo.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
