/*
 * Carries a draw request with two fields: an enum Type as Thrift i32 field 1 and a bool ForFree as
 * bool field 2. It reads and writes them on a Thrift protocol. Setters record presence in __isset,
 * and Read sets values through those setters, so only fields found in the stream become marked.
 * Write emits each field only when its flag is set, since neither value can be null.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SDrawItem : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private DrawItemType _type;
    private bool _forFree;

    public DrawItemType Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public bool ForFree
    {
      get
      {
        return _forFree;
      }
      set
      {
        __isset.forFree = true;
        this._forFree = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool forFree;
    }

    public C2SDrawItem() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The raw integer is cast without a range check. A value outside DrawItemType's
              // members is kept, and ToString prints it as a number.
              Type = (DrawItemType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              ForFree = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SDrawItem");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, so Name, Type and ID are all reassigned before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      // An unset ForFree is left out rather than sent as false. Assigning ForFree = false
      // explicitly makes Write emit field 2 with false, so a reader can tell the two cases apart
      // through __isset.forFree.
      if (__isset.forFree) {
        field.Name = "forFree";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(ForFree);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SDrawItem(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",ForFree: ");
      __sb.Append(ForFree);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100034;
    }

  }

}
