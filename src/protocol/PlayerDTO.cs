/*
 * PlayerDTO holds one player's game state as a Thrift struct and converts it to and from a Thrift
 * protocol stream. The state covers identity, team, money, board position, loan counts, discount
 * rates, an item map and a prop list. Read walks the incoming fields until a Stop marker and picks
 * a property by each field's numeric ID. After the loop it throws TProtocolException
 * (INVALID_DATA) if any of the 23 required fields never arrived with the expected type. Four
 * optional fields (dice, curTileIndex, buildingList, chanceCard) are tracked in the shared __isset
 * struct, whose flags the property setters raise and Write checks before emitting them; ToString
 * gives a readable dump.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  /// <summary>
  /// Implements TBase so other Thrift structs can nest it and call Read/Write on it. [Serializable]
  /// lets .NET binary serialization copy it together with its nested Isset struct.
  /// </summary>
  [Serializable]
  public class PlayerDTO : TAbstractBase, TBase {
    /// <summary>
    /// Sent on the wire as an I32. Read casts whatever integer arrives straight to PlayerEnum, so
    /// the stored value is whatever number the writer sent.
    /// </summary>
    public PlayerEnum PlayerIndex { get; set; }
    public string UserID { get; set; }
    public string NickName { get; set; }
    /// <summary>
    /// Backing field for optional field 4. The setter below raises __isset.dice even when assigning
    /// null; Write also needs a non-null value before it emits the field.
    /// </summary>
    private DiceDTO _dice;
    public DiceDTO Dice {
      get {
        return _dice;
      }
      set {
        __isset.dice = true;
        this._dice = value;
      }
    }

    /// <summary>
    /// Optional field 5. Being a value type it is never null, so the __isset.curTileIndex flag
    /// alone decides whether Write sends it. A default 0 that was never assigned through the setter
    /// is not sent.
    /// </summary>
    private int _curTileIndex;
    public int CurTileIndex {
      get {
        return _curTileIndex;
      }
      set {
        __isset.curTileIndex = true;
        this._curTileIndex = value;
      }
    }

    /// <summary>
    /// Optional field 6. Assigning through the setter marks it for writing; mutating the list in
    /// place does not touch the flag.
    /// </summary>
    private List<int> _buildingList;
    public List<int> BuildingList {
      get {
        return _buildingList;
      }
      set {
        __isset.buildingList = true;
        this._buildingList = value;
      }
    }

    /// <summary>
    /// TeamIndex and every property up to PropList, apart from ChanceCard, are required: Write
    /// always emits them and Read rejects a struct that lacks any of them.
    /// </summary>
    public TeamEnum TeamIndex { get; set; }
    public int Asset { get; set; }
    public int Cash { get; set; }
    public int CurRing { get; set; }
    public HeroDTO Hero { get; set; }
    public int GoldLoanTimes { get; set; }
    public int DiamondLoanTimes { get; set; }
    /// <summary>
    /// Optional field 14, handled like Dice: the setter raises the flag, and Write needs both the
    /// flag and a non-null string.
    /// </summary>
    private string _chanceCard;
    public string ChanceCard {
      get {
        return _chanceCard;
      }
      set {
        __isset.chanceCard = true;
        this._chanceCard = value;
      }
    }

    public bool IsDoubleTollBuff { get; set; }
    public bool IsAuto { get; set; }
    /// <summary>
    /// Required map field 17. Write dereferences it with no null check, so it must be assigned,
    /// even if empty, before Write is called.
    /// </summary>
    public Dictionary<int, ItemDTO> ItemList { get; set; }
    public PlayerStatus Status { get; set; }
    public int OddEvenTimes { get; set; }
    public double SpecialCostDiscount { get; set; }
    public double BuildDiscount { get; set; }
    public double PurchaseDiscount { get; set; }
    public double TollDiscount { get; set; }
    public int MaxCup { get; set; }
    public double LoanDiscount { get; set; }
    public bool IsVip { get; set; }
    /// <summary>
    /// Required list field 27. Like ItemList, it must be non-null before Write, which reads its
    /// Count directly.
    /// </summary>
    public List<int> PropList { get; set; }

    /// <summary>
    /// Public and mutable, so callers can raise or clear a flag directly to control whether an
    /// optional field is written without changing its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool dice;
      public bool curTileIndex;
      public bool buildingList;
      public bool chanceCard;
    }

    /// <summary>
    /// Leaves every flag false and every reference property null. This is the starting state Read
    /// expects before it fills the object from the stream.
    /// </summary>
    public PlayerDTO() {
    }

    /// <summary>
    /// Takes only the required fields. The optional ones are left unflagged, so Write omits them
    /// until their setters run. Chaining to this() keeps the Isset flags at their default false.
    /// </summary>
    public PlayerDTO(PlayerEnum playerIndex, string userID, string nickName, TeamEnum teamIndex, int asset, int cash, int curRing, HeroDTO hero, int goldLoanTimes, int diamondLoanTimes, bool isDoubleTollBuff, bool isAuto, Dictionary<int, ItemDTO> itemList, PlayerStatus status, int oddEvenTimes, double specialCostDiscount, double buildDiscount, double purchaseDiscount, double tollDiscount, int maxCup, double loanDiscount, bool isVip, List<int> propList) : this() {
      this.PlayerIndex = playerIndex;
      this.UserID = userID;
      this.NickName = nickName;
      this.TeamIndex = teamIndex;
      this.Asset = asset;
      this.Cash = cash;
      this.CurRing = curRing;
      this.Hero = hero;
      this.GoldLoanTimes = goldLoanTimes;
      this.DiamondLoanTimes = diamondLoanTimes;
      this.IsDoubleTollBuff = isDoubleTollBuff;
      this.IsAuto = isAuto;
      this.ItemList = itemList;
      this.Status = status;
      this.OddEvenTimes = oddEvenTimes;
      this.SpecialCostDiscount = specialCostDiscount;
      this.BuildDiscount = buildDiscount;
      this.PurchaseDiscount = purchaseDiscount;
      this.TollDiscount = tollDiscount;
      this.MaxCup = maxCup;
      this.LoanDiscount = loanDiscount;
      this.IsVip = isVip;
      this.PropList = propList;
    }

    /// <summary>
    /// Fills this object from iprot and stops at the first Stop field. It throws INVALID_DATA if a
    /// required field was absent or had the wrong wire type; properties assigned before the throw
    /// stay on the object.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These local flags live only for this call and record which required fields were read. The
      // optional fields need none, because their setters raise __isset.
      bool isset_playerIndex = false;
      bool isset_userID = false;
      bool isset_nickName = false;
      bool isset_teamIndex = false;
      bool isset_asset = false;
      bool isset_cash = false;
      bool isset_curRing = false;
      bool isset_hero = false;
      bool isset_goldLoanTimes = false;
      bool isset_diamondLoanTimes = false;
      bool isset_isDoubleTollBuff = false;
      bool isset_isAuto = false;
      bool isset_itemList = false;
      bool isset_status = false;
      bool isset_oddEvenTimes = false;
      bool isset_specialCostDiscount = false;
      bool isset_buildDiscount = false;
      bool isset_purchaseDiscount = false;
      bool isset_tollDiscount = false;
      bool isset_maxCup = false;
      bool isset_loanDiscount = false;
      bool isset_isVip = false;
      bool isset_propList = false;
      TField field;
      // ReadStructBegin must come before the field loop and ReadStructEnd after it, so that
      // protocols that track nesting stay balanced.
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop marker written by WriteFieldStop is the only exit from the loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Fields are matched by ID rather than position, so they may arrive in any order. If an ID
        // appears twice, the later value overwrites the earlier one.
        switch (field.ID)
        {
          case 1:
            // A field whose wire type does not match is skipped instead of read. Its local flag
            // therefore stays false, and for a required field the checks after the loop then
            // throw.
            if (field.Type == TType.I32) {
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              UserID = iprot.ReadString();
              isset_userID = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              NickName = iprot.ReadString();
              isset_nickName = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              // Assigning through the Dice property raises __isset.dice, so a Dice that was read
              // is emitted again by a later Write.
              Dice = new DiceDTO();
              Dice.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              // Going through the CurTileIndex setter marks the field as present, so it survives a
              // Read-then-Write round trip.
              CurTileIndex = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one, and elements are appended in wire order.
                // For example, a header count of 3 followed by 5, 9 and 12 yields [5, 9, 12].
                BuildingList = new List<int>();
                TList _list20 = iprot.ReadListBegin();
                for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
                {
                  int _elem22 = 0;
                  _elem22 = iprot.ReadI32();
                  BuildingList.Add(_elem22);
                }
                // ReadListEnd must pair with ReadListBegin even though the loop already consumed
                // exactly Count elements.
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              TeamIndex = (TeamEnum)iprot.ReadI32();
              isset_teamIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              Asset = iprot.ReadI32();
              isset_asset = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              Cash = iprot.ReadI32();
              isset_cash = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              CurRing = iprot.ReadI32();
              isset_curRing = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Struct) {
              // The nested HeroDTO reads its own fields from the same stream. If it throws
              // INVALID_DATA, the exception propagates out of this Read.
              Hero = new HeroDTO();
              Hero.Read(iprot);
              isset_hero = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              GoldLoanTimes = iprot.ReadI32();
              isset_goldLoanTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              DiamondLoanTimes = iprot.ReadI32();
              isset_diamondLoanTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              // Goes through the ChanceCard setter, so __isset.chanceCard becomes true and a later
              // Write sends the string back out.
              ChanceCard = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Bool) {
              IsDoubleTollBuff = iprot.ReadBool();
              isset_isDoubleTollBuff = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Bool) {
              IsAuto = iprot.ReadBool();
              isset_isAuto = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Map) {
              {
                // Entries are stored with the indexer, so a key repeated on the wire keeps its
                // last value. For example, keys 4 and 4 leave a single entry holding the second
                // ItemDTO.
                ItemList = new Dictionary<int, ItemDTO>();
                TMap _map23 = iprot.ReadMapBegin();
                for( int _i24 = 0; _i24 < _map23.Count; ++_i24)
                {
                  int _key25 = 0;
                  ItemDTO _val26 = new ItemDTO();
                  _key25 = iprot.ReadI32();
                  _val26 = new ItemDTO();
                  _val26.Read(iprot);
                  ItemList[_key25] = _val26;
                }
                iprot.ReadMapEnd();
              }
              // The flag is raised once the whole map has been read. A map header with count 0
              // still counts as present and leaves an empty Dictionary.
              isset_itemList = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              Status = (PlayerStatus)iprot.ReadI32();
              isset_status = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              OddEvenTimes = iprot.ReadI32();
              isset_oddEvenTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Double) {
              SpecialCostDiscount = iprot.ReadDouble();
              isset_specialCostDiscount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Double) {
              BuildDiscount = iprot.ReadDouble();
              isset_buildDiscount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.Double) {
              PurchaseDiscount = iprot.ReadDouble();
              isset_purchaseDiscount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.Double) {
              TollDiscount = iprot.ReadDouble();
              isset_tollDiscount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              MaxCup = iprot.ReadI32();
              isset_maxCup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.Double) {
              LoanDiscount = iprot.ReadDouble();
              isset_loanDiscount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.Bool) {
              IsVip = iprot.ReadBool();
              isset_isVip = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.List) {
              {
                // Read like BuildingList, but because PropList is required, a missing or mistyped
                // field 27 makes the final check throw.
                PropList = new List<int>();
                TList _list27 = iprot.ReadListBegin();
                for( int _i28 = 0; _i28 < _list27.Count; ++_i28)
                {
                  int _elem29 = 0;
                  _elem29 = iprot.ReadI32();
                  PropList.Add(_elem29);
                }
                iprot.ReadListEnd();
              }
              isset_propList = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a writer with extra fields can still be read by this
          // code.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, including skipped ones, is closed with ReadFieldEnd before the next
        // ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run in ID order, and each one throws the same INVALID_DATA code. The exception
      // therefore does not say which field was missing.
      if (!isset_playerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_userID)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_nickName)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_teamIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_asset)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_cash)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_curRing)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hero)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_goldLoanTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_diamondLoanTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isDoubleTollBuff)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isAuto)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_itemList)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_status)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_oddEvenTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_specialCostDiscount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_buildDiscount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_purchaseDiscount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_tollDiscount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxCup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_loanDiscount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isVip)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_propList)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits required fields unconditionally and optional ones only when their flag is set and, for
    /// reference types, the value is non-null. Fields go out in ID order and end with a Stop marker
    /// that Read relies on.
    /// </summary>
    public void Write(TProtocol oprot) {
      // The struct name is passed to the protocol, which may or may not put it on the wire.
      TStruct struc = new TStruct("PlayerDTO");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, with Name, Type and ID overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "playerIndex";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "userID";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(UserID);
      oprot.WriteFieldEnd();
      field.Name = "nickName";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NickName);
      oprot.WriteFieldEnd();
      // Both conditions must hold: a Dice that is set but whose flag was cleared through __isset
      // is not written.
      if (Dice != null && __isset.dice) {
        field.Name = "dice";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Dice.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Only the flag is tested, since an int cannot be null.
      if (__isset.curTileIndex) {
        field.Name = "curTileIndex";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurTileIndex);
        oprot.WriteFieldEnd();
      }
      if (BuildingList != null && __isset.buildingList) {
        field.Name = "buildingList";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The list header records element type I32 and the current Count. Read uses that count
          // to know how many integers follow.
          oprot.WriteListBegin(new TList(TType.I32, BuildingList.Count));
          foreach (int _iter30 in BuildingList)
          {
            oprot.WriteI32(_iter30);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "teamIndex";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)TeamIndex);
      oprot.WriteFieldEnd();
      field.Name = "asset";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Asset);
      oprot.WriteFieldEnd();
      field.Name = "cash";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Cash);
      oprot.WriteFieldEnd();
      field.Name = "curRing";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CurRing);
      oprot.WriteFieldEnd();
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      // Hero is written with no null check, so a required Hero must be assigned before Write is
      // called.
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "goldLoanTimes";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GoldLoanTimes);
      oprot.WriteFieldEnd();
      field.Name = "diamondLoanTimes";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DiamondLoanTimes);
      oprot.WriteFieldEnd();
      // A ChanceCard that is null is skipped even when its flag is true.
      if (ChanceCard != null && __isset.chanceCard) {
        field.Name = "chanceCard";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceCard);
        oprot.WriteFieldEnd();
      }
      field.Name = "isDoubleTollBuff";
      field.Type = TType.Bool;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsDoubleTollBuff);
      oprot.WriteFieldEnd();
      field.Name = "isAuto";
      field.Type = TType.Bool;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsAuto);
      oprot.WriteFieldEnd();
      field.Name = "itemList";
      field.Type = TType.Map;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      {
        // The map header states key type I32, value type Struct and the entry count. Read relies
        // on these to decode each key followed by an ItemDTO.
        oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, ItemList.Count));
        // Entries are written in the Dictionary's own enumeration order, and each value is fetched
        // by its key to write it.
        foreach (int _iter31 in ItemList.Keys)
        {
          oprot.WriteI32(_iter31);
          ItemList[_iter31].Write(oprot);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "status";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Status);
      oprot.WriteFieldEnd();
      field.Name = "oddEvenTimes";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OddEvenTimes);
      oprot.WriteFieldEnd();
      field.Name = "specialCostDiscount";
      field.Type = TType.Double;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(SpecialCostDiscount);
      oprot.WriteFieldEnd();
      field.Name = "buildDiscount";
      field.Type = TType.Double;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(BuildDiscount);
      oprot.WriteFieldEnd();
      field.Name = "purchaseDiscount";
      field.Type = TType.Double;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(PurchaseDiscount);
      oprot.WriteFieldEnd();
      field.Name = "tollDiscount";
      field.Type = TType.Double;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TollDiscount);
      oprot.WriteFieldEnd();
      field.Name = "maxCup";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxCup);
      oprot.WriteFieldEnd();
      field.Name = "loanDiscount";
      field.Type = TType.Double;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(LoanDiscount);
      oprot.WriteFieldEnd();
      field.Name = "isVip";
      field.Type = TType.Bool;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsVip);
      oprot.WriteFieldEnd();
      field.Name = "propList";
      field.Type = TType.List;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      {
        // PropList.Count is read directly, so PropList must be non-null here, even when it is an
        // empty list.
        oprot.WriteListBegin(new TList(TType.I32, PropList.Count));
        foreach (int _iter32 in PropList)
        {
          oprot.WriteI32(_iter32);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // The Stop marker is what ends the loop in Read. Without it a reader would keep consuming
      // bytes that belong to whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property regardless of the __isset flags. Dice and Hero show "&lt;null&gt;"
    /// when absent. The lists and the map go through StringBuilder.Append(object), which writes the
    /// collection type's ToString rather than its elements, and nothing at all for a null
    /// collection.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerDTO(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",UserID: ");
      __sb.Append(UserID);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",Dice: ");
      __sb.Append(Dice== null ? "<null>" : Dice.ToString());
      __sb.Append(",CurTileIndex: ");
      __sb.Append(CurTileIndex);
      __sb.Append(",BuildingList: ");
      __sb.Append(BuildingList);
      __sb.Append(",TeamIndex: ");
      __sb.Append(TeamIndex);
      __sb.Append(",Asset: ");
      __sb.Append(Asset);
      __sb.Append(",Cash: ");
      __sb.Append(Cash);
      __sb.Append(",CurRing: ");
      __sb.Append(CurRing);
      __sb.Append(",Hero: ");
      __sb.Append(Hero== null ? "<null>" : Hero.ToString());
      __sb.Append(",GoldLoanTimes: ");
      __sb.Append(GoldLoanTimes);
      __sb.Append(",DiamondLoanTimes: ");
      __sb.Append(DiamondLoanTimes);
      __sb.Append(",ChanceCard: ");
      __sb.Append(ChanceCard);
      __sb.Append(",IsDoubleTollBuff: ");
      __sb.Append(IsDoubleTollBuff);
      __sb.Append(",IsAuto: ");
      __sb.Append(IsAuto);
      __sb.Append(",ItemList: ");
      __sb.Append(ItemList);
      __sb.Append(",Status: ");
      __sb.Append(Status);
      __sb.Append(",OddEvenTimes: ");
      __sb.Append(OddEvenTimes);
      __sb.Append(",SpecialCostDiscount: ");
      __sb.Append(SpecialCostDiscount);
      __sb.Append(",BuildDiscount: ");
      __sb.Append(BuildDiscount);
      __sb.Append(",PurchaseDiscount: ");
      __sb.Append(PurchaseDiscount);
      __sb.Append(",TollDiscount: ");
      __sb.Append(TollDiscount);
      __sb.Append(",MaxCup: ");
      __sb.Append(MaxCup);
      __sb.Append(",LoanDiscount: ");
      __sb.Append(LoanDiscount);
      __sb.Append(",IsVip: ");
      __sb.Append(IsVip);
      __sb.Append(",PropList: ");
      __sb.Append(PropList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
