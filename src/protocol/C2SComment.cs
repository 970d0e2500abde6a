/*
 * Carries a single optional string, Comment, as Thrift field 1. The setter flags it in __isset,
 * and Read assigns it through that setter when field 1 arrives as a string. Write sends it only
 * when it is flagged and not null, so an unset or null Comment leaves just the stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SComment : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// No length or content limit is applied here; the string is passed to the protocol as it
    /// stands.
    /// </summary>
    private string _comment;

    public string Comment
    {
      get
      {
        return _comment;
      }
      set
      {
        __isset.comment = true;
        this._comment = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool comment;
    }

    public C2SComment() {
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
            if (field.Type == Thrift.Protocol.TType.String) {
              // A field 1 of another type, or any other ID, is skipped, so Comment keeps its
              // previous value.
              Comment = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SComment");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Comment != null && __isset.comment) {
        field.Name = "comment";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Comment);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SComment(");
      __sb.Append("Comment: ");
      // A null Comment appends nothing, so it prints the same as an empty string.
      __sb.Append(Comment);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100032;
    }

  }

}
