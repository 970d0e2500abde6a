/*
 * Carries a required ResponseCode plus three optional fields: a list of UserInfoDTO records and
 * two integers. The optional fields live in private backing fields whose setters raise matching
 * __isset flags. Write uses those flags to decide which of fields 1 to 3 to emit, while field 4 is
 * always written. Read decodes the list through UserInfoDTO.Read and assigns through the setters,
 * so a decoded instance re-serializes the same optional fields it received. The constructor takes
 * only the result code and leaves the optional fields unset.
 */
using System.Collections.Generic;
namespace protocol
{
  /// <summary>
  /// S -> C 获取排名
/// </summary>
[System.Serializable]
  public class S2CGetUserRank : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private List<UserInfoDTO> _users;
    private int _from;
    private int _population;

  /// <summary>
  /// Holds one flag per optional field. No code here resets them, so a flag that is set once stays
  /// set.
  /// </summary>
  public Isset __isset;
  [System.Serializable]
  public struct Isset {
    public bool users;
    public bool from;
    public bool population;
  }

    public S2CGetUserRank()
    {
    }

    public S2CGetUserRank(ResponseCode resultCode) : this()
    {
      this.ResultCode = resultCode;
    }

    public static int GetProtocolType()
    {
      return 95137;
    }
    /// <summary>
    /// The setter marks the list present even when it is assigned null. Write then skips the list
    /// because of its own null test.
    /// </summary>
    public List<UserInfoDTO> Users
    {
      get
      {
        return _users;
      }
      set
      {
        __isset.users = true;
        this._users = value;
      }
    }

    public int From
    {
      get
      {
        return _from;
      }
      set
      {
        __isset.from = true;
        this._from = value;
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

    public ResponseCode ResultCode { get; set;}

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_resultCode = false;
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
                // The setter receives an empty list before any element is added, which marks the
                // field present even when the count is zero.
                Users = new List<UserInfoDTO>();
                Thrift.Protocol.TList _list148 = iprot.ReadListBegin();
                for( int _i149 = 0; _i149 < _list148.Count; ++_i149)
                {
                  UserInfoDTO _elem150 = new UserInfoDTO();
                  _elem150 = new UserInfoDTO();
                  _elem150.Read(iprot);
                  Users.Add(_elem150);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              From = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Population = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // ResultCode arrives as field ID 4, after the optional fields, yet it is the only
              // field Read requires.
              ResultCode = (ResponseCode)iprot.ReadI32();
              isset_resultCode = true;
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
      if (!isset_resultCode)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetUserRank");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The null test guards Users.Count when the setter was given null. The flag test skips a
      // list that was never assigned.
      if (Users != null && __isset.users) {
        field.Name = "users";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Users.Count));
          foreach (UserInfoDTO _iter151 in Users)
          {
            _iter151.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // From and Population have no null state, so only their flags decide. An explicitly assigned
      // 0 is still written.
      if (__isset.from) {
        field.Name = "from";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(From);
        oprot.WriteFieldEnd();
      }
      if (__isset.population) {
        field.Name = "population";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Population);
        oprot.WriteFieldEnd();
      }
      // ResultCode is written without any flag check, so an unassigned one goes out as the enum's
      // default value.
      field.Name = "resultCode";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)ResultCode);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetUserRank(");
      __sb.Append("Users: ");
      __sb.Append(this.Users);
      __sb.Append(",From: ");
      __sb.Append(this.From);
      __sb.Append(",Population: ");
      __sb.Append(this.Population);
      __sb.Append(",ResultCode: ");
      __sb.Append(this.ResultCode);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
