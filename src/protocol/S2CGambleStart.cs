/*
 * Moves a player value and a list of 32-bit integers between objects and a Thrift protocol.
 * Setters flag each field in __isset. Write emits the player under id 1 if it is flagged, and the
 * list under id 2 only if it is both flagged and non-null, as a header with the element count
 * followed by each integer. Read builds a fresh list from the header's count, so the list and its
 * flag exist only after a list field arrives. Ids it has no case for are skipped, which lets extra
 * fields from a peer pass without breaking the read.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CGambleStart : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    /// <summary>
    /// Null until it is assigned or read. An empty list is a different case, because Write still
    /// sends it with a count of zero.
    /// </summary>
    private List<int> _previousResult;

    public PlayerEnum PlayerIndex
    {
      get
      {
        return _playerIndex;
      }
      set
      {
        __isset.playerIndex = true;
        this._playerIndex = value;
      }
    }

    public List<int> PreviousResult
    {
      get
      {
        return _previousResult;
      }
      set
      {
        // Assigning null still sets the flag, but the null check in Write keeps the field out.
        __isset.previousResult = true;
        this._previousResult = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool previousResult;
    }

    public S2CGambleStart() {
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
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any previous one, so reading into a reused object does not
                // append to old results.
                PreviousResult = new List<int>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Reads exactly the count given in the list header. For example, a header of 3
                // consumes three I32 values and then ReadListEnd.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  PreviousResult.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGambleStart");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      // Both conditions are needed, because the flag alone would let a null list reach .Count and
      // throw.
      if (PreviousResult != null && __isset.previousResult) {
        field.Name = "previousResult";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The count is taken before iterating. Changing the list while foreach runs throws
          // InvalidOperationException, so it must stay unchanged during Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, PreviousResult.Count));
          foreach (int _iter4 in PreviousResult)
          {
            oprot.WriteI32(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGambleStart(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",PreviousResult: ");
      // Lists print as braces around comma-separated values, so [4, 7] gives "{4, 7}". A null list
      // prints as "<null>".
      __sb.Append(PreviousResult == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(PreviousResult, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Constant number for this class, distinct from the other message classes shown.
      return 100372;
    }

  }

}
