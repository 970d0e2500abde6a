/*
 * Carries an optional ResponseCode (id 1) and an optional list of MailDTO structs (id 2) over a
 * Thrift protocol stream. Read fills a new list by constructing each MailDTO and letting it read
 * its own fields from the same stream. Write mirrors this by calling each element's Write in list
 * order. Setters flag presence in __isset, and Write sends only flagged fields; the list must also
 * be non-null.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CRewardCode : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _result;
    private List<MailDTO> _mailDTO;

    public ResponseCode Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }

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
      public bool result;
      public bool mailDTO;
    }

    public S2CRewardCode() {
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
              Result = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The setter runs before any element is read, so the list is flagged even if the
                // stream declares 0 elements. Any previous list is replaced, not appended to.
                MailDTO = new List<MailDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  MailDTO _elem3;
                  // A fresh MailDTO per element keeps the entries independent, and element order
                  // in the list matches stream order.
                  _elem3 = new MailDTO();
                  _elem3.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CRewardCode");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Result);
        oprot.WriteFieldEnd();
      }
      if (MailDTO != null && __isset.mailDTO) {
        field.Name = "mailDTO";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The declared count is taken from MailDTO.Count before iterating, so the list must not
          // change while it is being written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, MailDTO.Count));
          foreach (MailDTO _iter4 in MailDTO)
          {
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CRewardCode(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",MailDTO: ");
      // Elements print through MailDTO's own ToString inside braces, so two mails give {m1, m2},
      // where m1 and m2 are their strings. A null list prints <null>.
      __sb.Append(MailDTO == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(MailDTO, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100027;
    }

  }

}
