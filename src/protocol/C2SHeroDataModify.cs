/*
 * Sends a list of strings, HeroIds, as Thrift field 1 of type List. Write emits the list header
 * with the String element type and the count, then each element in list order. Read rebuilds a
 * fresh list from the same layout and throws after the struct ends if field 1 never arrived as a
 * List.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class C2SHeroDataModify : TAbstractBase, TBase
	{
		public C2SHeroDataModify()
		{
		}

		public C2SHeroDataModify(List<string> heroIds) : this()
		{
			this.HeroIds = heroIds;
		}

		/// <summary>
		/// 要变成的皮肤列表
		/// </summary>
		public List<string> HeroIds { get; set; }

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
				short id = tfield.ID;
				if (id != 1)
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				else
				{
					if (tfield.Type == TType.List)
					{
						// A new list is made for each field 1, so a repeated field replaces the
						// earlier one rather than extending it; a zero-count list yields an empty
						// but non-null HeroIds and still counts as present.
						this.HeroIds = new List<string>();
						TList tlist = iprot.ReadListBegin();
						for (int i = 0; i < tlist.Count; i++)
						{
							string item = null;
							item = iprot.ReadString();
							this.HeroIds.Add(item);
						}
						iprot.ReadListEnd();
						flag = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tfield.Type);
					}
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
			TStruct struc = new TStruct("C2SHeroDataModify");
			oprot.WriteStructBegin(struc);
			TField tfield = default(TField);
			tfield.Name = "heroIds";
			tfield.Type = TType.List;
			tfield.ID = 1;
			oprot.WriteFieldBegin(tfield);
			// HeroIds must not be null here: reading Count on a null list throws
			// NullReferenceException after the field header has already been written.
			oprot.WriteListBegin(new TList(TType.String, this.HeroIds.Count));
			using (List<string>.Enumerator enumerator = this.HeroIds.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string str = enumerator.Current;
					oprot.WriteString(str);
				}
			}
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("C2SHeroDataModify(");
			stringBuilder.Append("HeroIds: ");
			stringBuilder.Append(this.HeroIds);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public static int GetProtocolType()
		{
			return 29904;
		}
	}
}
