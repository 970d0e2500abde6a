/*
 * Carries one optional string, ShopId, as Thrift field 1. Setting ShopId, directly or from Read,
 * marks it in __isset. Write sends it only when it is marked and non-null, then always closes with
 * a stop marker so the reader's loop ends.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SBuyHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _shopId;

    public string ShopId
    {
      get
      {
        return _shopId;
      }
      set
      {
        // The flag, not the value, decides presence: a ShopId assigned an empty string is still
        // written, while one never assigned is not.
        __isset.shopId = true;
        this._shopId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool shopId;
    }

    public C2SBuyHero() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header and the stop type ends the loop. An ID other than 1, or
        // field 1 with a non-string type, is skipped so the reader stays aligned with the stream.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              ShopId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SBuyHero");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ShopId != null && __isset.shopId) {
        field.Name = "shopId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ShopId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SBuyHero(");
      __sb.Append("ShopId: ");
      __sb.Append(ShopId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100902;
    }

  }

}
