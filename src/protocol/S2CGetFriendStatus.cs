/*
 * Carries a single list of strings, OnlineUserList, under field id 1 between objects and a Thrift
 * protocol. Assigning the list flags it. Write sends it only when it is flagged and non-null, so
 * an unset or null list yields a struct holding just the stop marker. Read rebuilds the list from
 * the header's count and skips any other field.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CGetFriendStatus : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Null until it is assigned or read. The setter stores the given reference as it is.
    /// </summary>
    private List<string> _onlineUserList;

    public List<string> OnlineUserList
    {
      get
      {
        return _onlineUserList;
      }
      set
      {
        // Assigning null still flags the field, but Write leaves it out because of its null check.
        __isset.onlineUserList = true;
        this._onlineUserList = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool onlineUserList;
    }

    public S2CGetFriendStatus() {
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
                // Each read replaces the list instead of adding to the old one.
                OnlineUserList = new List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Reads the header's count of strings. A count of 0, for example, gives an empty
                // non-null list with its flag set.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  OnlineUserList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetFriendStatus");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Needs both the flag and a non-null list before it touches Count.
      if (OnlineUserList != null && __isset.onlineUserList) {
        field.Name = "onlineUserList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares String elements and the count, followed by each string in list
          // order.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, OnlineUserList.Count));
          foreach (string _iter4 in OnlineUserList)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetFriendStatus(");
      __sb.Append("OnlineUserList: ");
      // The list ["a", "b"] prints "S2CGetFriendStatus(OnlineUserList: {a, b})", and a null list
      // prints "<null>".
      __sb.Append(OnlineUserList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(OnlineUserList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Static constant for this class.
      return 100018;
    }

  }

}
