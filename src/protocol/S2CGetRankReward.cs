/*
 * Holds one server reply carrying a result code, a list of mail entries, an index flag, a rank and
 * a population count, and moves it to and from a Thrift protocol stream. Each property setter
 * raises a matching flag in __isset. Read fills the properties through those setters, so every
 * field it decodes is marked present, while Write emits only the fields whose flag is set. A
 * caller either assigns properties and then calls Write, or creates an empty instance and calls
 * Read on a stream positioned at the start of the struct.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CGetRankReward : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _resultCode;
    private List<MailDTO> _mail;
    private bool _isIndex;
    private int _rank;
    private int _population;

    public ResponseCode ResultCode
    {
      get
      {
        return _resultCode;
      }
      set
      {
        __isset.resultCode = true;
        this._resultCode = value;
      }
    }

    public List<MailDTO> Mail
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

    public bool IsIndex
    {
      get
      {
        return _isIndex;
      }
      set
      {
        __isset.isIndex = true;
        this._isIndex = value;
      }
    }

    public int Rank
    {
      get
      {
        return _rank;
      }
      set
      {
        __isset.rank = true;
        this._rank = value;
      }
    }

    public int Population
    {
      get
      {
        return _population;
      }
      set
      {
        __isset.population = true;
        this._population = value;
      }
    }


    /// <summary>
    /// Presence flags, all false after construction. The field is a value type, so a caller can
    /// clear one flag directly to drop that field from Write without changing the stored value.
    /// Rank reads 0 both when unset and when sent as 0, so these flags are the only way to tell the
    /// two apart.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool resultCode;
      public bool mail;
      public bool isIndex;
      public bool rank;
      public bool population;
    }

    public S2CGetRankReward() {
    }

    /// <summary>
    /// Reads field headers until a Stop marker and matches each one by numeric ID and expected wire
    /// type. A known ID with a different wire type, or an unknown ID, is skipped whole so the
    /// stream stays aligned for the next header. Fields absent from the stream keep their current
    /// values and flags.
    /// </summary>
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
              // Any 32-bit value is cast into ResponseCode without a range check, so an unknown
              // code is kept as a plain number.
              ResultCode = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if field 2 arrives twice only the last
                // list survives. A list with zero elements still leaves Mail non-null and flagged.
                Mail = new List<MailDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  MailDTO _elem3;
                  _elem3 = new MailDTO();
                  // Each MailDTO reads its own nested struct and must consume it entirely, or the
                  // next pass of this loop starts in the middle of an element.
                  _elem3.Read(iprot);
                  Mail.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsIndex = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Rank = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Population = iprot.ReadI32();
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

    /// <summary>
    /// Writes fields in ID order 1 to 5, each behind its own flag. For example, with only
    /// ResultCode and Rank assigned, the output holds fields 1 and 4 followed by the stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetRankReward");
      oprot.WriteStructBegin(struc);
      // A single TField instance is reused, and every block overwrites Name, Type and ID before
      // writing its header.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.resultCode) {
        field.Name = "resultCode";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ResultCode);
        oprot.WriteFieldEnd();
      }
      // A Mail that is flagged but null is left out rather than written as an empty list.
      if (Mail != null && __isset.mail) {
        field.Name = "mail";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Mail.Count));
          foreach (MailDTO _iter4 in Mail)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.isIndex) {
        field.Name = "isIndex";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.rank) {
        field.Name = "rank";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Rank);
        oprot.WriteFieldEnd();
      }
      if (__isset.population) {
        field.Name = "population";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Population);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct, and Read on the receiving side relies on it to leave its
      // loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value whether or not its flag is set, so unset numbers show as 0 and an unset
    /// IsIndex shows as False. A null Mail prints as &lt;null&gt;.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetRankReward(");
      __sb.Append("ResultCode: ");
      __sb.Append(ResultCode);
      __sb.Append(",Mail: ");
      __sb.Append(Mail == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Mail, __x => __x.ToString())) + "}");
      __sb.Append(",IsIndex: ");
      __sb.Append(IsIndex);
      __sb.Append(",Rank: ");
      __sb.Append(Rank);
      __sb.Append(",Population: ");
      __sb.Append(Population);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed identifier for this message type, distinct from the values returned by the other
    /// message classes here.
    /// </summary>
    public static int GetProtocolType() {
      return 100020;
    }

  }

}
