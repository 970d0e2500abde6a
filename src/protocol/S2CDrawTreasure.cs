/*
 * Reports the result of opening treasure as a four-field Thrift struct: a key count, a diamond
 * amount, an optional MailDTO and an optional list of RewardDTO entries. Setters raise flags in
 * __isset, and Read assigns through them. Read builds a new MailDTO or a new list and fills each
 * element by calling its own Read. Write emits flagged fields in ID order, leaving out Mail or
 * MissRewards when they are null. ToString renders the list as braces around comma-separated
 * entries, and GetProtocolType returns a fixed number.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CDrawTreasure : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _keyNum;
    private int _diamond;
    private MailDTO _mail;
    /// <summary>
    /// A null list and an empty list differ on the wire. Null is left out entirely, while an empty
    /// list is written with a count of 0.
    /// </summary>
    private List<RewardDTO> _missRewards;

    public int KeyNum
    {
      get
      {
        return _keyNum;
      }
      set
      {
        __isset.keyNum = true;
        this._keyNum = value;
      }
    }

    public int Diamond
    {
      get
      {
        return _diamond;
      }
      set
      {
        __isset.diamond = true;
        this._diamond = value;
      }
    }

    public MailDTO Mail
    {
      get
      {
        return _mail;
      }
      set
      {
        __isset.mail = true;
        this._mail = value;
      }
    }

    public List<RewardDTO> MissRewards
    {
      get
      {
        return _missRewards;
      }
      set
      {
        // Only the reference is stored, and later changes to the list through that reference show
        // up in Write.
        __isset.missRewards = true;
        this._missRewards = value;
      }
    }


    /// <summary>
    /// Read raises these flags only for fields that arrived with the expected type, so Write on a
    /// decoded instance sends back just what was received.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool keyNum;
      public bool diamond;
      public bool mail;
      public bool missRewards;
    }

    public S2CDrawTreasure() {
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
              KeyNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Diamond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new MailDTO replaces any earlier one, and its own Read consumes the nested
              // struct through its stop marker.
              Mail = new MailDTO();
              Mail.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The old list is replaced, not appended to, so a repeated field 4 leaves only the
                // last list's entries.
                MissRewards = new List<RewardDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop runs for the count given in the list header. For example, a count of 3
                // reads three RewardDTO bodies in a row, and a count of 0 leaves an empty but
                // flagged list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  RewardDTO _elem3;
                  _elem3 = new RewardDTO();
                  _elem3.Read(iprot);
                  MissRewards.Add(_elem3);
                }
                // This closing call must follow the element loop so that decoding stays aligned
                // for the next field header.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CDrawTreasure");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.keyNum) {
        field.Name = "keyNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(KeyNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.diamond) {
        field.Name = "diamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Diamond);
        oprot.WriteFieldEnd();
      }
      if (Mail != null && __isset.mail) {
        field.Name = "mail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Mail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The list is sent only when it is flagged and non-null. Every element must be non-null,
      // because Write is called on each one.
      if (MissRewards != null && __isset.missRewards) {
        field.Name = "missRewards";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header gives the element type as Struct and the current count. Two entries produce
          // a header of (Struct, 2), followed by two struct bodies in list order.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, MissRewards.Count));
          foreach (RewardDTO _iter4 in MissRewards)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CDrawTreasure(");
      __sb.Append("KeyNum: ");
      __sb.Append(KeyNum);
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",Mail: ");
      __sb.Append(Mail== null ? "<null>" : Mail.ToString());
      __sb.Append(",MissRewards: ");
      // Entries are joined with a comma and a space inside braces. Two rewards give "{a, b}", an
      // empty list gives "{}", and a null list prints "<null>".
      __sb.Append(MissRewards == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(MissRewards, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100328;
    }

  }

}
