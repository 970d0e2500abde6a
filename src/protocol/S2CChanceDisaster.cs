/*
 * Holds a server-to-client message with an event id string and a list of ChanceDisasterDTO
 * entries, and moves it to and from a Thrift protocol stream. Property setters mark fields present
 * in __isset, and Write sends only marked, non-null fields. The list is read and written element
 * by element through each entry's own Read and Write. GetProtocolType returns this class's fixed
 * type number.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CChanceDisaster : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _eventId;
    private List<ChanceDisasterDTO> _disasterLandList;

    public string EventId
    {
      get
      {
        return _eventId;
      }
      set
      {
        __isset.eventId = true;
        this._eventId = value;
      }
    }

    public List<ChanceDisasterDTO> DisasterLandList
    {
      get
      {
        return _disasterLandList;
      }
      set
      {
        __isset.disasterLandList = true;
        this._disasterLandList = value;
      }
    }


    /// <summary>
    /// Presence flags, both false on construction. Write consults them together with a null check.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool eventId;
      public bool disasterLandList;
    }

    public S2CChanceDisaster() {
    }

    /// <summary>
    /// Consumes headers until Stop. Any field whose ID or wire type does not match is passed to
    /// Skip, so it cannot desynchronise the fields that follow.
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
            if (field.Type == Thrift.Protocol.TType.String) {
              EventId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list is built on each occurrence of field 2, replacing any list set
                // before. A count of 0 leaves an empty, non-null list.
                DisasterLandList = new List<ChanceDisasterDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop bound comes from the list header, and each iteration lets one
                // ChanceDisasterDTO read its own struct.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ChanceDisasterDTO _elem3;
                  _elem3 = new ChanceDisasterDTO();
                  _elem3.Read(iprot);
                  DisasterLandList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChanceDisaster");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null EventId is omitted even when flagged, because the setter raises the flag for null
      // too.
      if (EventId != null && __isset.eventId) {
        field.Name = "eventId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EventId);
        oprot.WriteFieldEnd();
      }
      // Sends the list only when it is flagged and non-null. An empty list is still sent, with
      // count 0.
      if (DisasterLandList != null && __isset.disasterLandList) {
        field.Name = "disasterLandList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count. For example, two entries
          // give a count of 2, followed by two element writes.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DisasterLandList.Count));
          foreach (ChanceDisasterDTO _iter4 in DisasterLandList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChanceDisaster(");
      __sb.Append("EventId: ");
      __sb.Append(EventId);
      __sb.Append(",DisasterLandList: ");
      // Prints "<null>" for a missing list; otherwise it prints each element's ToString joined by
      // ", " inside braces.
      __sb.Append(DisasterLandList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(DisasterLandList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100307;
    }

  }

}
