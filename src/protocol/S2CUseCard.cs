/*
 * Moves a player index, a card id string and a list of integer tile indexes through a Thrift
 * protocol. Setters flag each field in __isset. Write emits only flagged fields and drops flagged
 * references that are null. Read fills fields through the setters, so the flags follow what was
 * decoded. On the wire the tile list is a header giving element type and count, followed by the
 * elements in order.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CUseCard : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private string _cardId;
    private List<int> _tileIndexList;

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

    public string CardId
    {
      get
      {
        return _cardId;
      }
      set
      {
        __isset.cardId = true;
        this._cardId = value;
      }
    }

    public List<int> TileIndexList
    {
      get
      {
        return _tileIndexList;
      }
      set
      {
        __isset.tileIndexList = true;
        this._tileIndexList = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool cardId;
      public bool tileIndexList;
    }

    public S2CUseCard() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. Unknown ids and mismatched types are skipped, and
        // ReadFieldEnd closes every field, skipped or not.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The wire int is cast straight to PlayerEnum. C# accepts any int in this cast, so a
              // number with no named member still ends up in PlayerIndex.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              CardId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list is made each time field 3 is read, so a repeated field replaces the
                // list rather than appending to it. A header count of 0 yields an empty list that
                // is non-null and marked set.
                TileIndexList = new List<int>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Exactly the header's count of I32 values is read. A count of 3 followed by 5, 7
                // and 9 gives TileIndexList [5, 7, 9].
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  TileIndexList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CUseCard");
      oprot.WriteStructBegin(struc);
      // A single TField is reused, with its name, type and id overwritten before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (CardId != null && __isset.cardId) {
        field.Name = "cardId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardId);
        oprot.WriteFieldEnd();
      }
      if (TileIndexList != null && __isset.tileIndexList) {
        field.Name = "tileIndexList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header count is the list's current Count, and the foreach writes exactly that many
          // values. This matches the reader, which loops on that count.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, TileIndexList.Count));
          foreach (int _iter4 in TileIndexList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CUseCard(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",CardId: ");
      __sb.Append(CardId);
      __sb.Append(",TileIndexList: ");
      // A null list prints as <null>. Otherwise the elements are joined in braces: [5, 7, 9]
      // prints as {5, 7, 9}. A null CardId appends nothing after its label.
      __sb.Append(TileIndexList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(TileIndexList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100354;
    }

  }

}
