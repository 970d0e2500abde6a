/*
 * Serializes a reward message made of three optional lists of item, hero and dice structs under
 * IDs 1 to 3, and eleven required scalars under IDs 4 to 14: eight i32 values and three strings.
 * The list setters record in the public __isset struct whether each list was assigned. Write sends
 * a list only when it is both non-null and flagged, so an unassigned list is left out of the
 * message entirely. Read fills the lists through those same setters, which sets their flags. After
 * the stop marker Read checks only the eleven scalar flags, so a message without any list is
 * accepted.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  [Serializable]
  public class S2CGetReward : TAbstractBase, TBase {

    /// <summary>
    /// There is one flag per optional list. The required scalars have no flag here because Read
    /// tracks them in locals and Write always sends them.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool items;
      public bool heros;
      public bool dices;
    }

    public S2CGetReward() {
    }

    /// <summary>
    /// Fills only the eleven required values. The three lists stay null with their flags false, so
    /// Write omits them until they are assigned.
    /// </summary>
    public S2CGetReward(int diamond, int gold, int clover, int blueTicketNum, int redTicketNum, int leftActivity, string lowChanceCardId, string mediumChanceCardId, string highChanceCardId, int keyNum, int cheapDrawMoney) : this() {
      this.Diamond = diamond;
      this.Gold = gold;
      this.Clover = clover;
      this.BlueTicketNum = blueTicketNum;
      this.RedTicketNum = redTicketNum;
      this.LeftActivity = leftActivity;
      this.LowChanceCardId = lowChanceCardId;
      this.MediumChanceCardId = mediumChanceCardId;
      this.HighChanceCardId = highChanceCardId;
      this.KeyNum = keyNum;
      this.CheapDrawMoney = cheapDrawMoney;
    }

    public static int GetProtocolType() {
      return 99527;
    }

    /// <summary>
    /// This is the backing field for Items; assign through the property so the isset flag follows
    /// the value.
    /// </summary>
    private List<ItemDTO> _items;
    public List<ItemDTO> Items {
      get {
        return _items;
      }
      set {
        // The flag is set on any assignment, null included, but Write still skips a null list
        // because it also checks for null. Clearing the flag takes a direct write to
        // __isset.items.
        __isset.items = true;
        this._items = value;
      }
    }

    private List<HeroDTO> _heros;
    public List<HeroDTO> Heros {
      get {
        return _heros;
      }
      set {
        __isset.heros = true;
        this._heros = value;
      }
    }

    private List<DiceDTO> _dices;
    public List<DiceDTO> Dices {
      get {
        return _dices;
      }
      set {
        __isset.dices = true;
        this._dices = value;
      }
    }

    public int Diamond { get; set; }

    public int Gold { get; set; }

    public int Clover { get; set; }

    public int BlueTicketNum { get; set; }

    public int RedTicketNum { get; set; }

    public int LeftActivity { get; set; }

    public string LowChanceCardId { get; set; }

    public string MediumChanceCardId { get; set; }

    public string HighChanceCardId { get; set; }

    public int KeyNum { get; set; }

    public int CheapDrawMoney { get; set; }

    /// <summary>
    /// This is a public struct field, so it is held by value and starts with all three flags false.
    /// </summary>
    public Isset __isset;

    public void Read (TProtocol iprot)
    {
      // Only the eleven required fields get local flags; the lists are optional, and their absence
      // never causes a throw.
      bool isset_diamond = false;
      bool isset_gold = false;
      bool isset_clover = false;
      bool isset_blueTicketNum = false;
      bool isset_redTicketNum = false;
      bool isset_leftActivity = false;
      bool isset_lowChanceCardId = false;
      bool isset_mediumChanceCardId = false;
      bool isset_highChanceCardId = false;
      bool isset_keyNum = false;
      bool isset_cheapDrawMoney = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.List) {
              {
                // Assigning through the Items setter sets __isset.items, so a list read here is
                // sent again by Write. A repeated field 1 replaces the earlier list rather than
                // appending to it.
                Items = new List<ItemDTO>();
                TList _list72 = iprot.ReadListBegin();
                // The loop runs exactly the count given in the list header. For a header count of
                // 3, three ItemDTO structs are read back to back, each reading itself from the
                // same protocol.
                for( int _i73 = 0; _i73 < _list72.Count; ++_i73)
                {
                  ItemDTO _elem74 = new ItemDTO();
                  _elem74 = new ItemDTO();
                  _elem74.Read(iprot);
                  Items.Add(_elem74);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A list field with the wrong wire type is skipped and leaves the property and its
              // flag unchanged, and Read does not treat this as an error.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // This follows the same pattern as Items: the setter sets __isset.heros, and a
                // repeat of field 2 replaces the earlier list.
                Heros = new List<HeroDTO>();
                TList _list75 = iprot.ReadListBegin();
                for( int _i76 = 0; _i76 < _list75.Count; ++_i76)
                {
                  HeroDTO _elem77 = new HeroDTO();
                  _elem77 = new HeroDTO();
                  _elem77.Read(iprot);
                  Heros.Add(_elem77);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // The Dices setter sets __isset.dices, and elements are read for the count in the
                // header.
                Dices = new List<DiceDTO>();
                TList _list78 = iprot.ReadListBegin();
                for( int _i79 = 0; _i79 < _list78.Count; ++_i79)
                {
                  DiceDTO _elem80 = new DiceDTO();
                  _elem80 = new DiceDTO();
                  _elem80.Read(iprot);
                  Dices.Add(_elem80);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Diamond = iprot.ReadI32();
              isset_diamond = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Gold = iprot.ReadI32();
              isset_gold = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Clover = iprot.ReadI32();
              isset_clover = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              BlueTicketNum = iprot.ReadI32();
              isset_blueTicketNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              RedTicketNum = iprot.ReadI32();
              isset_redTicketNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              LeftActivity = iprot.ReadI32();
              isset_leftActivity = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              LowChanceCardId = iprot.ReadString();
              isset_lowChanceCardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              MediumChanceCardId = iprot.ReadString();
              isset_mediumChanceCardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              HighChanceCardId = iprot.ReadString();
              isset_highChanceCardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              KeyNum = iprot.ReadI32();
              isset_keyNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              CheapDrawMoney = iprot.ReadI32();
              isset_cheapDrawMoney = true;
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
      // The required checks cover IDs 4 to 14 only. A missing one throws INVALID_DATA, and the
      // lists and scalars already read stay assigned on this object.
      if (!isset_diamond)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gold)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_clover)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_blueTicketNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_redTicketNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leftActivity)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_lowChanceCardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_mediumChanceCardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_highChanceCardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_keyNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_cheapDrawMoney)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CGetReward");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An assigned empty list is still sent, as a list header with count 0. Only a null or
      // never-assigned list is omitted.
      if (Items != null && __isset.items) {
        field.Name = "items";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The element type is declared as Struct, and the count comes from Items.Count, which
          // must equal the number of elements the loop writes.
          oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
          foreach (ItemDTO _iter81 in Items)
          {
            _iter81.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Heros != null && __isset.heros) {
        field.Name = "heros";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Heros.Count));
          foreach (HeroDTO _iter82 in Heros)
          {
            _iter82.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Dices != null && __isset.dices) {
        field.Name = "dices";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Dices.Count));
          foreach (DiceDTO _iter83 in Dices)
          {
            _iter83.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // From here every field is sent unconditionally in ID order. Required ints left at their
      // defaults go out as 0, and the string fields go out as whatever the properties hold.
      field.Name = "diamond";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Diamond);
      oprot.WriteFieldEnd();
      field.Name = "gold";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold);
      oprot.WriteFieldEnd();
      field.Name = "clover";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Clover);
      oprot.WriteFieldEnd();
      field.Name = "blueTicketNum";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BlueTicketNum);
      oprot.WriteFieldEnd();
      field.Name = "redTicketNum";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RedTicketNum);
      oprot.WriteFieldEnd();
      field.Name = "leftActivity";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeftActivity);
      oprot.WriteFieldEnd();
      field.Name = "lowChanceCardId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LowChanceCardId);
      oprot.WriteFieldEnd();
      field.Name = "mediumChanceCardId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MediumChanceCardId);
      oprot.WriteFieldEnd();
      field.Name = "highChanceCardId";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HighChanceCardId);
      oprot.WriteFieldEnd();
      field.Name = "keyNum";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(KeyNum);
      oprot.WriteFieldEnd();
      field.Name = "cheapDrawMoney";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CheapDrawMoney);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CGetReward(");
      __sb.Append("Items: ");
      // A list appends its own ToString, which gives the type name, not the elements; a null list
      // appends nothing.
      __sb.Append(Items);
      __sb.Append(",Heros: ");
      __sb.Append(Heros);
      __sb.Append(",Dices: ");
      __sb.Append(Dices);
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Clover: ");
      __sb.Append(Clover);
      __sb.Append(",BlueTicketNum: ");
      __sb.Append(BlueTicketNum);
      __sb.Append(",RedTicketNum: ");
      __sb.Append(RedTicketNum);
      __sb.Append(",LeftActivity: ");
      __sb.Append(LeftActivity);
      __sb.Append(",LowChanceCardId: ");
      __sb.Append(LowChanceCardId);
      __sb.Append(",MediumChanceCardId: ");
      __sb.Append(MediumChanceCardId);
      __sb.Append(",HighChanceCardId: ");
      __sb.Append(HighChanceCardId);
      __sb.Append(",KeyNum: ");
      __sb.Append(KeyNum);
      __sb.Append(",CheapDrawMoney: ");
      __sb.Append(CheapDrawMoney);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
