/*
 * Carries an integer Clover count and a list of strings between objects and a Thrift protocol.
 * Each setter flags its field. Write sends Clover under id 1 when it is flagged, and Received
 * under id 2 when it is flagged and non-null, as a string-typed list header followed by each
 * string. Read loops until the stop marker and rebuilds Received from the header's count. It skips
 * anything it has no case for, so the message still reads when a peer sends extra fields.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CGetAllClover : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Zero until it is set. Write checks the flag, not the value, so a zero that was assigned is
    /// sent, while a zero that never was is not.
    /// </summary>
    private int _clover;
    private List<string> _received;

    public int Clover
    {
      get
      {
        return _clover;
      }
      set
      {
        __isset.clover = true;
        this._clover = value;
      }
    }

    public List<string> Received
    {
      get
      {
        return _received;
      }
      set
      {
        // Stores the caller's list reference itself, so later changes to that list show up when
        // Write runs.
        __isset.received = true;
        this._received = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool clover;
      public bool received;
    }

    public S2CGetAllClover() {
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
              Clover = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list is made on each read. If this id appears twice in one stream, the
                // second list replaces the first instead of merging with it.
                Received = new List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Runs the header's count of times. A count of 0 yields an empty but non-null list
                // whose flag is set.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  Received.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetAllClover");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.clover) {
        field.Name = "clover";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clover);
        oprot.WriteFieldEnd();
      }
      // Guards the flagged-but-null case: after Received = null the flag is true, yet nothing is
      // written for id 2.
      if (Received != null && __isset.received) {
        field.Name = "received";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares String elements and the count. Two names, for example, produce a
          // header of (String, 2) followed by two strings.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Received.Count));
          foreach (string _iter4 in Received)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetAllClover(");
      __sb.Append("Clover: ");
      __sb.Append(Clover);
      __sb.Append(",Received: ");
      // Strings are joined as they are inside braces, so ["a", "b"] prints "{a, b}".
      __sb.Append(Received == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Received, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Static constant for this class, readable without an instance.
      return 100013;
    }

  }

}
