/*
 * Carries one optional list of strings as field 1. Assigning the property marks it present in
 * __isset. Write emits the list only when it is both marked and non-null, writing the element
 * count first and then each string. Read rebuilds the list from that count and assigns it through
 * the property, so a round trip keeps it marked. Fields with other IDs, or field 1 with a non-list
 * type, are skipped.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CEmbedStar : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private List<string> _finishedTaskConfigIds;

    public List<string> FinishedTaskConfigIds
    {
      get
      {
        return _finishedTaskConfigIds;
      }
      set
      {
        __isset.finishedTaskConfigIds = true;
        this._finishedTaskConfigIds = value;
      }
    }


    /// <summary>
    /// Presence flags set by the property setter. Read never clears them, so a reused instance
    /// keeps an earlier list if a later message lacks field 1.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool finishedTaskConfigIds;
    }

    public S2CEmbedStar() {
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
                // A fresh list replaces any earlier one, so if field 1 arrives twice only the last
                // list survives. Duplicate strings within one list are all kept.
                FinishedTaskConfigIds = new List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  FinishedTaskConfigIds.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CEmbedStar");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null list is skipped even when flagged, so the receiver sees no field rather than an
      // empty list. An empty list is still written, with count 0.
      if (FinishedTaskConfigIds != null && __isset.finishedTaskConfigIds) {
        field.Name = "finishedTaskConfigIds";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, FinishedTaskConfigIds.Count));
          foreach (string _iter4 in FinishedTaskConfigIds)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CEmbedStar(");
      __sb.Append("FinishedTaskConfigIds: ");
      // Null prints as <null>; otherwise elements are joined, e.g. a list holding a and b prints
      // {a, b}.
      __sb.Append(FinishedTaskConfigIds == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(FinishedTaskConfigIds, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100012;
    }

  }

}
