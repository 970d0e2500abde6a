/*
 * Response holding one optional nested UserDTO as field 1. Read and Write each hand the nested
 * struct's bytes to UserDTO's own Read and Write on the same protocol, between this struct's field
 * markers.
 */
namespace protocol
{

  [System.Serializable]
  public class LoadUserInfoRsp : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private UserDTO _userDTO;

    public UserDTO UserDTO
    {
      get
      {
        return _userDTO;
      }
      set
      {
        // Assigning null still marks the field as set, and Write then leaves it out because Write
        // also tests for null.
        __isset.userDTO = true;
        this._userDTO = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool userDTO;
    }

    public LoadUserInfoRsp() {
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Each read builds a fresh object that replaces any earlier one rather than merging
              // into it. A field 1 of a non-struct type is skipped and leaves the flag as it was.
              UserDTO = new UserDTO();
              UserDTO.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoadUserInfoRsp");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both tests are kept because __isset is public, so clearing the flag drops a non-null value
      // from the output.
      if (UserDTO != null && __isset.userDTO) {
        field.Name = "userDTO";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        UserDTO.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LoadUserInfoRsp(");
      __sb.Append("UserDTO: ");
      __sb.Append(UserDTO== null ? "<null>" : UserDTO.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100061;
    }

  }

}
