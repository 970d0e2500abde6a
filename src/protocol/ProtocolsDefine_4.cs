/*
 * Defines two Thrift messages that each carry one required string in field 1: C2SGetReward with
 * MailId and C2SGetSerialGiftBag with ServerEventId. In both, Write always emits the string field.
 * Read keeps a String-typed field 1, skips every other field by type, and throws after
 * ReadStructEnd when none was seen. The two classes differ only in the property name, the struct
 * and ToString name, and the value GetProtocolType returns.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	/// <summary>
	/// A message holding a MailId string, which is required on decode.
	/// </summary>
	[Serializable]
	public class C2SGetReward : TAbstractBase, TBase
	{
		public C2SGetReward()
		{
		}

		public C2SGetReward(string mailId) : this()
		{
			this.MailId = mailId;
		}

		public string MailId { get; set; }

		public void Read(TProtocol iprot)
		{
			bool flag = false;
			iprot.ReadStructBegin();
			for (;;)
			{
				TField tfield = iprot.ReadFieldBegin();
				bool flag2 = tfield.Type == TType.Stop;
				if (flag2)
				{
					break;
				}
				switch (tfield.ID)
				{
					case 1:
						// A field 1 carrying any non-String type is skipped, leaving MailId unset
						// so the check after the loop throws.
						if (tfield.Type == TType.String)
						{
							this.MailId = iprot.ReadString();
							flag = true;
						}
						else
						{
							TProtocolUtil.Skip(iprot, tfield.Type);
						}
						break;
					default:
						TProtocolUtil.Skip(iprot, tfield.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Checked after ReadStructEnd, so the full struct is consumed even when the exception
			// is raised.
			bool flag3 = !flag;
			if (flag3)
			{
				throw new TProtocolException(1);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SGetReward");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "mailId";
			tfield.Type = TType.String;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteString(this.MailId);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGetReward(");
			stringBuilder.Append("MailId: ");
			stringBuilder.Append(this.MailId);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 65863;
		}
	}
	/// <summary>
	/// Same layout as C2SGetReward, with ServerEventId in field 1 and its own struct name and
	/// GetProtocolType value.
	/// </summary>
	[Serializable]
	public class C2SGetSerialGiftBag : TAbstractBase, TBase
	{
		public C2SGetSerialGiftBag()
		{
		}

		public C2SGetSerialGiftBag(string serverEventId) : this()
		{
			this.ServerEventId = serverEventId;
		}

		public string ServerEventId { get; set; }

		public void Read(TProtocol iprot)
		{
			bool flag = false;
			iprot.ReadStructBegin();
			for (;;)
			{
				TField tfield = iprot.ReadFieldBegin();
				bool flag2 = tfield.Type == TType.Stop;
				if (flag2)
				{
					break;
				}
				switch (tfield.ID)
				{
					case 1:
						if (tfield.Type == TType.String)
						{
							// A repeated field 1 overwrites the earlier value, so the last
							// String-typed one wins.
							this.ServerEventId = iprot.ReadString();
							flag = true;
						}
						else
						{
							TProtocolUtil.Skip(iprot, tfield.Type);
						}
						break;
					default:
						TProtocolUtil.Skip(iprot, tfield.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			bool flag3 = !flag;
			if (flag3)
			{
				throw new TProtocolException(1);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SGetSerialGiftBag");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "serverEventId";
			tfield.Type = TType.String;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteString(this.ServerEventId);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGetSerialGiftBag(");
			stringBuilder.Append("ServerEventId: ");
			stringBuilder.Append(this.ServerEventId);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Static, so the value is available without an instance; it differs from the one
		/// C2SGetReward returns.
		/// </summary>
		public static int GetProtocolType()
		{
			return 69354;
		}
	}
}
