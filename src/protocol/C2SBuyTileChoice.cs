/*
 * Carries one optional bool, BuyTile, as Thrift field 1. Its setter records presence in __isset,
 * so a false that was sent on purpose differs from no answer. Write emits field 1 for an assigned
 * false but omits it when nothing was assigned, and Read assigns through the setter when the field
 * arrives as a bool.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SBuyTileChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private bool _buyTile;

    public bool BuyTile
    {
      get
      {
        return _buyTile;
      }
      set
      {
        __isset.buyTile = true;
        this._buyTile = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool buyTile;
    }

    public C2SBuyTileChoice() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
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
            // A field 1 sent with a type other than Bool is skipped, which leaves BuyTile unset
            // instead of misreading the bytes.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              BuyTile = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SBuyTileChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.buyTile) {
        field.Name = "buyTile";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(BuyTile);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints False both for an assigned false and for an unset value, because __isset is not
    /// consulted here.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SBuyTileChoice(");
      __sb.Append("BuyTile: ");
      __sb.Append(BuyTile);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100360;
    }

  }

}
