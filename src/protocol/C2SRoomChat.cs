/*
 * Holds one optional string, Content, and moves it to and from a Thrift protocol as field ID 1.
 * Assigning Content raises __isset.content, and Read assigns through the property, so a decoded
 * value is flagged too. Write emits the field only when the flag is raised and the value is
 * non-null, and ends the struct with a Stop marker either way.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SRoomChat : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _content;

    public string Content
    {
      get
      {
        return _content;
      }
      set
      {
        // Assigning null still raises the flag; the null test in Write then keeps the field out of
        // the output.
        __isset.content = true;
        this._content = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool content;
    }

    public C2SRoomChat() {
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
        // A string under ID 1 fills Content; any other ID, or ID 1 with a different wire type, is
        // skipped and leaves Content and its flag unchanged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SRoomChat");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both tests matter: the flag excludes a value never assigned, and the null test excludes an
      // explicitly assigned null.
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SRoomChat(");
      __sb.Append("Content: ");
      // StringBuilder appends nothing for a null string, so an empty instance prints as
      // C2SRoomChat(Content: ).
      __sb.Append(Content);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and never written by Write, so this constant stays outside the encoded struct.
    /// </summary>
    public static int GetProtocolType() {
      return 100365;
    }

  }

}
