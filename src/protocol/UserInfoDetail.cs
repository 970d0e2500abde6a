/*
 * Describes a user's dice setup and fight record as a Thrift struct with IDs 1 to 8. The fields
 * are an id string, a list of DiceDTO entries, a unique id, win and fight counts, two maximum cup
 * values and a comment. Setters raise __isset flags that Write uses to pick fields, and
 * reference-typed fields also need a non-null value. For the nested list, Read builds a fresh List
 * and lets each DiceDTO read itself. Write emits a list header, then has each element write
 * itself.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class UserInfoDetail : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _userDiceId;
    private List<DiceDTO> _diceList;
    private string _uniqueId;
    private int _totalFightWin;
    private int _totalFightNum;
    private int _maxTotalCup;
    private int _maxSingleCup;
    private string _comment;

    public string UserDiceId
    {
      get
      {
        return _userDiceId;
      }
      set
      {
        __isset.userDiceId = true;
        this._userDiceId = value;
      }
    }

    public List<DiceDTO> DiceList
    {
      get
      {
        return _diceList;
      }
      set
      {
        // The list reference is stored as given, not copied, so later changes to the caller's list
        // show up in the next Write.
        __isset.diceList = true;
        this._diceList = value;
      }
    }

    public string UniqueId
    {
      get
      {
        return _uniqueId;
      }
      set
      {
        __isset.uniqueId = true;
        this._uniqueId = value;
      }
    }

    public int TotalFightWin
    {
      get
      {
        return _totalFightWin;
      }
      set
      {
        __isset.totalFightWin = true;
        this._totalFightWin = value;
      }
    }

    public int TotalFightNum
    {
      get
      {
        return _totalFightNum;
      }
      set
      {
        __isset.totalFightNum = true;
        this._totalFightNum = value;
      }
    }

    public int MaxTotalCup
    {
      get
      {
        return _maxTotalCup;
      }
      set
      {
        __isset.maxTotalCup = true;
        this._maxTotalCup = value;
      }
    }

    public int MaxSingleCup
    {
      get
      {
        return _maxSingleCup;
      }
      set
      {
        __isset.maxSingleCup = true;
        this._maxSingleCup = value;
      }
    }

    public string Comment
    {
      get
      {
        return _comment;
      }
      set
      {
        __isset.comment = true;
        this._comment = value;
      }
    }


    /// <summary>
    /// All flags start false. After a Read, the raised flags show which IDs the input carried with
    /// the expected type.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool userDiceId;
      public bool diceList;
      public bool uniqueId;
      public bool totalFightWin;
      public bool totalFightNum;
      public bool maxTotalCup;
      public bool maxSingleCup;
      public bool comment;
    }

    public UserInfoDetail() {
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
            if (field.Type == Thrift.Protocol.TType.String) {
              UserDiceId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so reading into a reused instance does not
                // append to the previous dice.
                DiceList = new List<DiceDTO>();
                // The header supplies the element count, and the loop reads exactly that many. A
                // count of 0 yields an empty, non-null list with its flag set.
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DiceDTO _elem3;
                  _elem3 = new DiceDTO();
                  // Each element decodes itself from the same protocol. DiceList.Add keeps the
                  // wire order.
                  _elem3.Read(iprot);
                  DiceList.Add(_elem3);
                }
                // The list is closed before ReadFieldEnd closes the field, mirroring the order
                // Write uses.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              UniqueId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The four counters, IDs 4 to 7, are plain 32-bit ints. Nothing here relates
              // TotalFightWin to TotalFightNum, so values are stored as received.
              TotalFightWin = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TotalFightNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxTotalCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxSingleCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Comment = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, including any above 8, are skipped whole so reading continues at the next
          // field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UserInfoDetail");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field; each branch resets Name, Type and ID before
      // writing.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (UserDiceId != null && __isset.userDiceId) {
        field.Name = "userDiceId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserDiceId);
        oprot.WriteFieldEnd();
      }
      // An empty but non-null DiceList with its flag raised still writes field 2, as a list header
      // with count 0 and no elements.
      if (DiceList != null && __isset.diceList) {
        field.Name = "diceList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count, and the loop must then
          // write exactly that many. The list must not change size during Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DiceList.Count));
          foreach (DiceDTO _iter4 in DiceList)
          {
            // Every element must be non-null, since Write is called on each one in turn.
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (UniqueId != null && __isset.uniqueId) {
        field.Name = "uniqueId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UniqueId);
        oprot.WriteFieldEnd();
      }
      // The int fields are gated only by their flags, so TotalFightWin = 0 is written once
      // assigned.
      if (__isset.totalFightWin) {
        field.Name = "totalFightWin";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalFightWin);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalFightNum) {
        field.Name = "totalFightNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalFightNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxTotalCup) {
        field.Name = "maxTotalCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxTotalCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxSingleCup) {
        field.Name = "maxSingleCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxSingleCup);
        oprot.WriteFieldEnd();
      }
      if (Comment != null && __isset.comment) {
        field.Name = "comment";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Comment);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the field sequence and is emitted even when no flag is raised.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows every field regardless of __isset; null strings append nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UserInfoDetail(");
      __sb.Append("UserDiceId: ");
      __sb.Append(UserDiceId);
      __sb.Append(",DiceList: ");
      // A null list prints as <null>. Otherwise element strings are joined with a comma and space
      // inside braces: elements printing a and b give {a, b}, and an empty list gives {}.
      __sb.Append(DiceList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(DiceList, __x => __x.ToString())) + "}");
      __sb.Append(",UniqueId: ");
      __sb.Append(UniqueId);
      __sb.Append(",TotalFightWin: ");
      __sb.Append(TotalFightWin);
      __sb.Append(",TotalFightNum: ");
      __sb.Append(TotalFightNum);
      __sb.Append(",MaxTotalCup: ");
      __sb.Append(MaxTotalCup);
      __sb.Append(",MaxSingleCup: ");
      __sb.Append(MaxSingleCup);
      __sb.Append(",Comment: ");
      __sb.Append(Comment);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
