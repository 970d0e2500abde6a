/*
 * Moves a HeroDTO and a gold amount through a Thrift protocol stream. Each property setter records
 * in __isset that the field was assigned. Write checks those flags to choose which fields to emit.
 * Read assigns through the same setters, so a decoded message re-encodes with the same fields
 * present. Both directions wrap the fields in struct begin and end calls, and a stop marker ends
 * the field sequence.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CUpgradeHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private HeroDTO _hero;
    private int _gold;

    public HeroDTO Hero
    {
      get
      {
        return _hero;
      }
      set
      {
        __isset.hero = true;
        this._hero = value;
      }
    }

    public int Gold
    {
      get
      {
        return _gold;
      }
      set
      {
        __isset.gold = true;
        this._gold = value;
      }
    }


    /// <summary>
    /// One flag per field, raised by the setters and never cleared by this class. Setting a flag to
    /// false by hand makes Write omit that field while its value stays in place.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool hero;
      public bool gold;
    }

    public S2CUpgradeHero() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order and the loop runs until the stop marker. Fields missing
      // from the input keep whatever value and flag this instance already had, because nothing is
      // reset first.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh HeroDTO is created before each read, so a repeated field 1 replaces the
              // earlier hero instead of merging into it.
              Hero = new HeroDTO();
              Hero.Read(iprot);
            } else { 
              // A wrong wire type is consumed and discarded so the stream stays aligned for the
              // next field.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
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
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CUpgradeHero");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A hero that is marked set but null is left out rather than written.
      if (Hero != null && __isset.hero) {
        field.Name = "hero";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Hero.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Gold is emitted whenever it was assigned, including a value of 0; it is left out only when
      // never assigned.
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      // The stop marker must precede WriteStructEnd, because it is what ends the reader's field
      // loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CUpgradeHero(");
      __sb.Append("Hero: ");
      __sb.Append(Hero== null ? "<null>" : Hero.ToString());
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100353;
    }

  }

}
