/*
 * Carries a list of mail records as one optional Thrift list field with ID 1, whose elements are
 * nested MailDTO structs. The setter raises __isset.mailDTO. Write emits the list only when that
 * flag is set and the list is non-null. Read rebuilds the list element by element, letting each
 * MailDTO decode itself from the shared stream.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CSendGiftNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private List<MailDTO> _mailDTO;

    public List<MailDTO> MailDTO
    {
      get
      {
        return _mailDTO;
      }
      set
      {
        __isset.mailDTO = true;
        this._mailDTO = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool mailDTO;
    }

    public S2CSendGiftNotice() {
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so decoding never appends to mail from a
                // previous message.
                MailDTO = new List<MailDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The header's count fixes how many elements are read; a count of 0 yields an
                // empty list whose flag is still set.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  MailDTO _elem3;
                  _elem3 = new MailDTO();
                  _elem3.Read(iprot);
                  // Elements keep stream order, and duplicates are kept, since List.Add does no
                  // checking.
                  MailDTO.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CSendGiftNotice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An empty but non-null list is still written, as a list header with count 0.
      if (MailDTO != null && __isset.mailDTO) {
        field.Name = "mailDTO";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, MailDTO.Count));
          foreach (MailDTO _iter4 in MailDTO)
          {
            // Every element must be non-null, because each one is serialized by its own Write.
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CSendGiftNotice(");
      __sb.Append("MailDTO: ");
      // Elements are joined by ", " inside braces; an empty list prints "{}".
      __sb.Append(MailDTO == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(MailDTO, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100344;
    }

  }

}
