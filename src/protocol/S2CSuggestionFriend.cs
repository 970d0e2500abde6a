/*
 * Carries friend suggestions as a list of nested user records plus a long count-down value,
 * encoded as Thrift fields 1 (list of structs) and 2 (I64). Setters raise the matching __isset
 * flags. Write emits the list only when it is flagged and non-null, and emits the long whenever it
 * is flagged. Read rebuilds the list element by element through UserInfoDTO.Read on the shared
 * stream and assigns both values through the setters.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CSuggestionFriend : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private List<UserInfoDTO> _suggestions;
    /// <summary>
    /// A 64-bit value, so Read and Write must use I64 for field 2.
    /// </summary>
    private long _reflushSuggestionLeftCD;

    public List<UserInfoDTO> Suggestions
    {
      get
      {
        return _suggestions;
      }
      set
      {
        __isset.suggestions = true;
        this._suggestions = value;
      }
    }

    public long ReflushSuggestionLeftCD
    {
      get
      {
        return _reflushSuggestionLeftCD;
      }
      set
      {
        __isset.reflushSuggestionLeftCD = true;
        // Like the other setters, assigning 0 here still raises the flag, so an explicit zero is
        // sent.
        this._reflushSuggestionLeftCD = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool suggestions;
      public bool reflushSuggestionLeftCD;
    }

    public S2CSuggestionFriend() {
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
                // A fresh list replaces any earlier one, so suggestions from a previous decode are
                // not kept.
                Suggestions = new List<UserInfoDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count comes from the list header; for 0 the loop body never runs, and
                // Suggestions is an empty but flagged list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  UserInfoDTO _elem3;
                  _elem3 = new UserInfoDTO();
                  _elem3.Read(iprot);
                  Suggestions.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I64) {
              // A value sent as I32 instead of I64 falls to the skip branch, leaving the field
              // unset.
              ReflushSuggestionLeftCD = iprot.ReadI64();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CSuggestionFriend");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A non-null empty list is still written, as a header with count 0, so the receiver gets an
      // empty list rather than no field.
      if (Suggestions != null && __isset.suggestions) {
        field.Name = "suggestions";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Suggestions.Count));
          foreach (UserInfoDTO _iter4 in Suggestions)
          {
            // Each element must be non-null, since its own Write is called.
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.reflushSuggestionLeftCD) {
        field.Name = "reflushSuggestionLeftCD";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(ReflushSuggestionLeftCD);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CSuggestionFriend(");
      __sb.Append("Suggestions: ");
      // Entries are joined by ", " in braces, and a null list prints "<null>".
      __sb.Append(Suggestions == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Suggestions, __x => __x.ToString())) + "}");
      __sb.Append(",ReflushSuggestionLeftCD: ");
      __sb.Append(ReflushSuggestionLeftCD);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100619;
    }

  }

}
