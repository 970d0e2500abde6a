/*
 * Reports a toll payment as a seven-field Thrift struct. It holds the paying player, CostCash, an
 * optional target player, remaining cash, a set of tile indices, an optional card ID and remaining
 * assets. The five required fields are checked by local flags in Read. The two optional ones are
 * tracked instead in the public __isset struct, which their property setters switch on. Write
 * emits the required fields unconditionally and the optional ones only when flagged, so whether an
 * optional field reaches the wire depends on whether it was assigned, not on its value. ToString
 * prints every property, flagged or not.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;


namespace protocol
{
  /// <summary>
  /// 买过地产
  /// </summary>
  [Serializable]
  public class S2CPayTollBySaleTile : TAbstractBase, TBase
  {
    /// <summary>
    /// 交租玩家
    /// </summary>
    public PlayerEnum PlayerIndex { get; set; }

    /// <summary>
    /// 消耗钱数
    /// </summary>
    public int CostCash { get; set; }

    /// <summary>
    /// 对象玩家ID
    /// </summary>
    public PlayerEnum TargetIndex
    {
      get
      {
        return _targetIndex;
      }
      // Any assignment, even of the default value, marks the field as present, and nothing in this
      // class clears the flag again.
      set
      {
        __isset.targetIndex = true;
        this._targetIndex = value;
      }
    }

    /// <summary>
    /// 剩余现金
    /// </summary>
    public int CurCash { get; set; }

    /// <summary>
    /// 已买的地产IDSET
    /// </summary>
    public THashSet<int> SoldTileIndexSet { get; set; }

    /// <summary>
    /// 激活的卡
    /// </summary>
    public string CardID
    {
      get
      {
        return _cardID;
      }
      set
      {
        __isset.cardID = true;
        this._cardID = value;
      }
    }

    /// <summary>
    /// 剩余资产
    /// </summary>
    public int CurAsset { get; set; }

    /// <summary>
    /// Presence flags for the two optional fields; as a struct field of the class, both start false
    /// on a new instance.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool targetIndex;
      public bool cardID;
    }

    public S2CPayTollBySaleTile() {
    }

    /// <summary>
    /// This constructor leaves TargetIndex and CardID untouched, so an object built here writes
    /// neither field 3 nor field 6 until they are assigned.
    /// </summary>
    public S2CPayTollBySaleTile(PlayerEnum playerIndex, int costCash, int curCash, THashSet<int> soldTileIndexSet, int curAsset) : this() {
      this.PlayerIndex = playerIndex;
      this.CostCash = costCash;
      this.CurCash = curCash;
      this.SoldTileIndexSet = soldTileIndexSet;
      this.CurAsset = curAsset;
    }

    public static int GetProtocolType()
    {
      return 77381;
    }

    private PlayerEnum _targetIndex;
    private string _cardID;

    public Isset __isset;

    public void Read (TProtocol iprot)
    {
      bool isset_playerIndex = false;
      bool isset_costCash = false;
      bool isset_curCash = false;
      bool isset_soldTileIndexSet = false;
      bool isset_curAsset = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              CostCash = iprot.ReadI32();
              isset_costCash = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // Assigned through the property, so reading field 3 also sets __isset.targetIndex
              // and a later Write emits it again; no local flag is kept because the field is
              // optional.
              TargetIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              CurCash = iprot.ReadI32();
              isset_curCash = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Set) {
              {
                // A fresh set is created each time field 5 is read, so a repeated field 5 replaces
                // the earlier elements instead of adding to them.
                SoldTileIndexSet = new THashSet<int>();
                TSet _set95 = iprot.ReadSetBegin();
                // The loop runs exactly the count given in the set header. A count of 0 yields an
                // empty but present set, which still passes the required check.
                for( int _i96 = 0; _i96 < _set95.Count; ++_i96)
                {
                  int _elem97;
                  _elem97 = iprot.ReadI32();
                  SoldTileIndexSet.Add(_elem97);
                }
                iprot.ReadSetEnd();
              }
              isset_soldTileIndexSet = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              // Like field 3, this goes through the setter, so __isset.cardID becomes true on
              // read.
              CardID = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              CurAsset = iprot.ReadI32();
              isset_curAsset = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // There is one check for each of the five required fields; a message missing only field 7
      // gets through the loop and fails here.
      if (!isset_playerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_costCash)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_curCash)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_soldTileIndexSet)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_curAsset)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CPayTollBySaleTile");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "playerIndex";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "costCash";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CostCash);
      oprot.WriteFieldEnd();
      // With the flag off, field 3 is left out entirely, and a reader then sees TargetIndex at its
      // default value.
      if (__isset.targetIndex) {
        field.Name = "targetIndex";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)TargetIndex);
        oprot.WriteFieldEnd();
      }
      field.Name = "curCash";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CurCash);
      oprot.WriteFieldEnd();
      field.Name = "soldTileIndexSet";
      field.Type = TType.Set;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // SoldTileIndexSet must be non-null here; the set header records Count first, and exactly
        // that many I32 values follow.
        oprot.WriteSetBegin(new TSet(TType.I32, SoldTileIndexSet.Count));
        foreach (int _iter98 in SoldTileIndexSet)
        {
          oprot.WriteI32(_iter98);
        }
        oprot.WriteSetEnd();
      }
      oprot.WriteFieldEnd();
      // Both tests are needed because the flag is true even when null was assigned to CardID; in
      // that case field 6 is omitted rather than written.
      if (CardID != null && __isset.cardID) {
        field.Name = "cardID";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardID);
        oprot.WriteFieldEnd();
      }
      field.Name = "curAsset";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CurAsset);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CPayTollBySaleTile(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(this.PlayerIndex);
      __sb.Append(",CostCash: ");
      __sb.Append(this.CostCash);
      // Printed even when __isset.targetIndex is false, so an unset target shows the enum's
      // default value.
      __sb.Append(",TargetIndex: ");
      __sb.Append(this.TargetIndex);
      __sb.Append(",CurCash: ");
      __sb.Append(this.CurCash);
      __sb.Append(",SoldTileIndexSet: ");
      __sb.Append(this.SoldTileIndexSet);
      __sb.Append(",CardID: ");
      __sb.Append(this.CardID);
      __sb.Append(",CurAsset: ");
      __sb.Append(this.CurAsset);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
