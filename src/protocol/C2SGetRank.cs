/*
 * Carries an int From and a bool Up as Thrift fields 1 and 2. Write always emits both. Read
 * matches fields by ID and wire type, skips anything else, and throws once the struct ends if
 * either field never arrived, so a decoded instance always has both set.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SGetRank : TAbstractBase, TBase
	{
		public C2SGetRank()
		{
		}

		public C2SGetRank(int from, bool up) : this()
		{
			this.From = from;
			this.Up = up;
		}

		/// <summary>
		/// 第几名开始
		/// </summary>
		public int From { get; set; }

		public bool Up { get; set; }

		public void Read(TProtocol iprot)
		{
			// flag tracks From (field 1) and flag2 tracks Up (field 2); they are checked only
			// after ReadStructEnd, so the whole struct is consumed first.
			bool flag = false;
			bool flag2 = false;
			iprot.ReadStructBegin();
			for (;;)
			{
				TField tfield = iprot.ReadFieldBegin();
				bool flag3 = tfield.Type == TType.Stop;
				if (flag3)
				{
					break;
				}
				switch (tfield.ID)
				{
					case 1:
						// A field 1 with any type other than I32 is skipped rather than read, and
						// then counts as missing.
						if (tfield.Type == TType.I32)
						{
							this.From = iprot.ReadI32();
							flag = true;
						}
						else
						{
							TProtocolUtil.Skip(iprot, tfield.Type);
						}
						break;
					case 2:
						if (tfield.Type == TType.Bool)
						{
							this.Up = iprot.ReadBool();
							flag2 = true;
						}
						else
						{
							TProtocolUtil.Skip(iprot, tfield.Type);
						}
						break;
					default:
						// Unknown IDs are skipped by type so the stream stays aligned on the next
						// field header.
						TProtocolUtil.Skip(iprot, tfield.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			bool flag4 = !flag;
			if (flag4)
			{
				throw new TProtocolException(1);
			}
			bool flag5 = !flag2;
			if (flag5)
			{
				throw new TProtocolException(1);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SGetRank");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "from";
			tfield.Type = TType.I32;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteI32(this.From);
			oprot.WriteFieldEnd();
			tfield.Name = "up";
			tfield.Type = TType.Bool;
			tfield.ID = 2;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteBool(this.Up);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SGetRank(");
			stringBuilder.Append("From: ");
			stringBuilder.Append(this.From);
			stringBuilder.Append(",Up: ");
			stringBuilder.Append(this.Up);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 7320;
		}
	}
}
