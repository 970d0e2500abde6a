/*
 * Bundles a HeroDTO, an ItemDTO and two integer amounts into a Thrift struct whose four fields are
 * all required. Read creates a new nested object for each struct field and lets it consume its own
 * bytes from the same protocol. It then rejects the message if any field is absent. Write emits
 * fields 1 to 4 in order and hands each nested struct to its own Write. Nothing is optional, so
 * the only presence tracking is the local flags in Read.
 */
namespace protocol
{
  /// <summary>
  /// S -> C 首充奖励
/// </summary>
[System.Serializable]
  public class S2CFirstChargeReward : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public S2CFirstChargeReward()
    {
    }

    /// <summary>
    /// Sets all four required fields at once, which is the state Write expects.
    /// </summary>
    public S2CFirstChargeReward(HeroDTO hero, ItemDTO item, int gold, int diamond) : this()
    {
      this.Hero = hero;
      this.Item = item;
      this.Gold = gold;
      this.Diamond = diamond;
    }

    public static int GetProtocolType()
    {
      return 93461;
    }
    public HeroDTO Hero { get; set;}

    public ItemDTO Item { get; set;}

    public int Gold { get; set;}

    public int Diamond { get; set;}

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_hero = false;
      bool isset_item = false;
      bool isset_gold = false;
      bool isset_diamond = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // The nested Read must consume exactly its own struct, so that the outer loop resumes
            // at the next field header.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new HeroDTO is created on every read, so an object obtained from an earlier read
              // is not modified.
              Hero = new HeroDTO();
              Hero.Read(iprot);
              isset_hero = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Item = new ItemDTO();
              Item.Read(iprot);
              isset_item = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
              isset_gold = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Diamond = iprot.ReadI32();
              isset_diamond = true;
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
      // The flags are checked in field order, so the first missing field decides which check
      // throws. All four checks use the same INVALID_DATA code.
      if (!isset_hero)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_item)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_gold)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_diamond)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CFirstChargeReward");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "hero";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Hero and Item are dereferenced without a null test, so both must be assigned before Write
      // is called.
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "item";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Item.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "gold";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold);
      oprot.WriteFieldEnd();
      field.Name = "diamond";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Diamond);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CFirstChargeReward(");
      __sb.Append("Hero: ");
      // Unlike the integer fields, the nested objects are guarded here and print <null> when
      // unset.
      __sb.Append(this.Hero== null ? "<null>" : Hero.ToString());
      __sb.Append(",Item: ");
      __sb.Append(this.Item== null ? "<null>" : Item.ToString());
      __sb.Append(",Gold: ");
      __sb.Append(this.Gold);
      __sb.Append(",Diamond: ");
      __sb.Append(this.Diamond);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
