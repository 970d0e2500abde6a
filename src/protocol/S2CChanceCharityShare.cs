/*
 * Holds a server-to-client message naming a target player and a list of CharitySharePlayerDTO
 * entries, and moves it to and from a Thrift protocol stream. Setters raise the __isset flags that
 * Write checks. The list travels as a Thrift list of structs, and each element reads and writes
 * itself through its own Read and Write. GetProtocolType returns this class's fixed type number.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CChanceCharityShare : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _targetPlayerIndex;
    private List<CharitySharePlayerDTO> _sharePlayerList;

    public PlayerEnum TargetPlayerIndex
    {
      get
      {
        return _targetPlayerIndex;
      }
      set
      {
        __isset.targetPlayerIndex = true;
        this._targetPlayerIndex = value;
      }
    }

    public List<CharitySharePlayerDTO> SharePlayerList
    {
      get
      {
        return _sharePlayerList;
      }
      set
      {
        __isset.sharePlayerList = true;
        this._sharePlayerList = value;
      }
    }


    /// <summary>
    /// Presence flags. Both start false, so an untouched instance writes no fields at all.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool targetPlayerIndex;
      public bool sharePlayerList;
    }

    public S2CChanceCharityShare() {
    }

    /// <summary>
    /// Reads headers until Stop. A field is skipped whole when its ID is unknown or its wire type
    /// differs from the one expected.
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
              TargetPlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if field 2 arrives twice only the
                // later list survives. A header count of 0 yields an empty list rather than null.
                SharePlayerList = new List<CharitySharePlayerDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Runs exactly the header's count of times. Each element's Read consumes its whole
                // struct before the next element starts.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  CharitySharePlayerDTO _elem3;
                  _elem3 = new CharitySharePlayerDTO();
                  _elem3.Read(iprot);
                  SharePlayerList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChanceCharityShare");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.targetPlayerIndex) {
        field.Name = "targetPlayerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)TargetPlayerIndex);
        oprot.WriteFieldEnd();
      }
      // The list is sent only when it is flagged and non-null. An empty list still goes out, as a
      // list header with count 0.
      if (SharePlayerList != null && __isset.sharePlayerList) {
        field.Name = "sharePlayerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The declared count must match the elements that follow. With three entries, the header
          // reads Struct, 3, and three element writes come after it.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, SharePlayerList.Count));
          foreach (CharitySharePlayerDTO _iter4 in SharePlayerList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChanceCharityShare(");
      __sb.Append("TargetPlayerIndex: ");
      __sb.Append(TargetPlayerIndex);
      __sb.Append(",SharePlayerList: ");
      // The list prints as "{a, b}" using each element's ToString, or as "<null>" when absent.
      __sb.Append(SharePlayerList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(SharePlayerList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100305;
    }

  }

}
