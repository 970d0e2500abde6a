/*
 * Carries one required ServerBasicInfoDTO as Thrift struct field 1 and moves it to and from a
 * TProtocol stream. Read loops over incoming fields until the Stop marker and hands the nested
 * struct to ServerBasicInfoDTO.Read. Write emits the same id and type, so both sides must agree
 * that field 1 is a struct.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
	[System.Serializable]
	public class ReportGameServerBasicInfoReq : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{
	
		public ReportGameServerBasicInfoReq() {
		}
	
		public ReportGameServerBasicInfoReq(ServerBasicInfoDTO serverBasicInfo) : this() {
			this.ServerBasicInfo = serverBasicInfo;
		}
	
		/// <summary>
		/// Fixed message-type id for this class; it is separate from the Thrift field ids used in
		/// Read and Write.
		/// </summary>
		public static int GetProtocolType() {
			return 55343;
		}
	
		public ServerBasicInfoDTO ServerBasicInfo { get; set; }
	
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_serverBasicInfo = false;
			iprot.ReadStructBegin();
			for (;;)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.Struct) {
							// A fresh DTO is created for each occurrence of field 1, so if the
							// field repeats in the stream the last copy wins.
							ServerBasicInfo = new ServerBasicInfoDTO();
							ServerBasicInfo.Read(iprot);
							isset_serverBasicInfo = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Checked only after the whole struct is consumed. A missing or wrongly typed field 1
			// therefore leaves the stream positioned past the struct when the exception is thrown.
			if (!isset_serverBasicInfo)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReportGameServerBasicInfoReq");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "serverBasicInfo";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			// There is no null check, so ServerBasicInfo must be set before Write. Otherwise the
			// dereference throws NullReferenceException after the field header has already gone
			// out.
			ServerBasicInfo.Write(oprot);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
	
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("ReportGameServerBasicInfoReq(");
			__sb.Append("ServerBasicInfo: ");
			__sb.Append(this.ServerBasicInfo== null ? "<null>" : this.ServerBasicInfo.ToString());
			__sb.Append(")");
			return __sb.ToString();
		}
	
	}

}
