/*
 * Carries a result code, two integers From and Population, and a list of UserInfoDTO structures
 * between objects and a Thrift protocol, under field ids 1 to 4. Each setter flags its field in
 * __isset. Write emits the flagged fields in id order, and the user list only when it is also
 * non-null, with each element writing itself after a struct-typed list header. Read loops to the
 * stop marker, matching id and wire type, and creates a UserInfoDTO per list entry that consumes
 * its own bytes; anything else is skipped. The code places no check on how From, Population and
 * the number of users relate to one another.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CGetRank : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Keeps the enum's zero value when field 1 is missing, so __isset.resultCode shows whether it
    /// was really sent.
    /// </summary>
    private ResponseCode _resultCode;
    /// <summary>
    /// A plain integer with no range check on either side; negative values pass through unchanged.
    /// </summary>
    private int _from;
    private int _population;
    /// <summary>
    /// Null until assigned or read. The setter stores the caller's reference, so later edits to
    /// that list are what Write sends.
    /// </summary>
    private List<UserInfoDTO> _users;

    public ResponseCode ResultCode
    {
      get
      {
        return _resultCode;
      }
      set
      {
        // Flags the field on any assignment, including the enum's zero value.
        __isset.resultCode = true;
        this._resultCode = value;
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


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool resultCode;
      public bool from;
      public bool population;
      public bool users;
    }

    public S2CGetRank() {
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
              // The cast keeps unknown codes as raw numbers rather than rejecting them.
              ResultCode = (ResponseCode)iprot.ReadI32();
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replaces any previous list, so the users from an earlier read are dropped.
                Users = new List<UserInfoDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // A header count of 10 builds ten UserInfoDTOs in stream order, each read to its
                // end before the next one starts.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  UserInfoDTO _elem3;
                  _elem3 = new UserInfoDTO();
                  // The element consumes its own bytes here; the next iteration begins right after
                  // them.
                  _elem3.Read(iprot);
                  Users.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetRank");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in id order 1 to 4, each only if it is flagged.
      if (__isset.resultCode) {
        field.Name = "resultCode";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ResultCode);
        oprot.WriteFieldEnd();
      }
      // With ResultCode, From = 20 and Population = 500 set and Users left null, Write emits ids
      // 1, 2 and 3 and then the stop marker.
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
      // A flagged but null list is left out, so the receiver sees no field 4.
      if (Users != null && __isset.users) {
        field.Name = "users";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header's count is taken now, so the list must not change while its elements are
          // being written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Users.Count));
          foreach (UserInfoDTO _iter4 in Users)
          {
            // Each entry must be non-null, since its Write is called directly.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetRank(");
      __sb.Append("ResultCode: ");
      __sb.Append(ResultCode);
      __sb.Append(",From: ");
      __sb.Append(From);
      __sb.Append(",Population: ");
      __sb.Append(Population);
      __sb.Append(",Users: ");
      // Users print through their own ToString inside braces, or as "<null>" when the list is
      // missing.
      __sb.Append(Users == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Users, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Static constant for this class, readable without building a message.
      return 100019;
    }

  }

}
