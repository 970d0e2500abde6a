/*
 * Carries FriendId (string, field 1) and Position (int, field 2). Write always emits both in ID
 * order. Read matches each by ID and wire type in any arrival order, skips the rest, and throws
 * after ReadStructEnd unless both were read.
 */
using System;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SInviteFriendGame : TAbstractBase, TBase
	{
		public C2SInviteFriendGame()
		{
		}

		public C2SInviteFriendGame(string friendId, int position) : this()
		{
			this.FriendId = friendId;
			this.Position = position;
		}

		/// <summary>
		/// 好友的UserId
		/// </summary>
		public string FriendId { get; set; }

		public int Position { get; set; }

		public void Read(TProtocol iprot)
		{
			// flag records FriendId and flag2 records Position; each becomes true only on a
			// type-matched read, and a duplicate field simply overwrites the value.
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
						if (tfield.Type == TType.String)
						{
							this.FriendId = iprot.ReadString();
							flag = true;
						}
						else
						{
							TProtocolUtil.Skip(iprot, tfield.Type);
						}
						break;
					case 2:
						// Position is taken as read with no range check, so negative or large
						// values pass through unchanged.
						if (tfield.Type == TType.I32)
						{
							this.Position = iprot.ReadI32();
							flag2 = true;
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
			// Both checks throw the same exception, so a caller cannot tell which field was
			// missing.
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

		/// <summary>
		/// The field IDs and types here must match the cases in Read, or the reading side skips the
		/// field and then throws for it as missing.
		/// </summary>
		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("C2SInviteFriendGame");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "friendId";
			tfield.Type = TType.String;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteString(this.FriendId);
			oprot.WriteFieldEnd();
			tfield.Name = "position";
			tfield.Type = TType.I32;
			tfield.ID = 2;
			oprot.WriteFieldBegin(tfield);
			oprot.WriteI32(this.Position);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SInviteFriendGame(");
			stringBuilder.Append("FriendId: ");
			stringBuilder.Append(this.FriendId);
			stringBuilder.Append(",Position: ");
			stringBuilder.Append(this.Position);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 787;
		}
	}
}
