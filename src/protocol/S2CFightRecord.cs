/*
 * Holds a list of FightRecordDTO entries and ten 32-bit integer counters, and converts them to and
 * from a Thrift protocol stream. Each property setter also raises a matching flag in __isset.
 * Write consults those flags, so only assigned fields reach the wire. Read fills the object
 * through the same setters, so after a read the flags show which fields the stream contained.
 * Field IDs 1 to 11 tie each value to its slot in the message and must match on both sides.
 * ToString gives a debug view of every value whatever the flags say, and GetProtocolType returns a
 * fixed number for this class.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CFightRecord : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Stays null until it is assigned or until Read meets field 1; Write skips the field while it
    /// is null, even if its flag is set.
    /// </summary>
    private List<FightRecordDTO> _fightRecords;
    /// <summary>
    /// The ten counters start at 0. A zero can mean a real zero or a value that was never set, and
    /// only the matching __isset flag tells the two apart.
    /// </summary>
    private int _maxSingleCup;
    private int _maxTotalCup;
    private int _totalFightNum;
    private int _totalFightWin;
    private int _weekCup;
    private int _weekSingleCup;
    private int _weekSingleFightNum;
    private int _weekSingleFightWin;
    private int _weekTeamFightNum;
    private int _weekTeamFightWin;

    /// <summary>
    /// Assigning null still sets __isset.fightRecords, but Write also checks for null, so a null
    /// list is simply left out; an empty list is written as a list of count 0.
    /// </summary>
    public List<FightRecordDTO> FightRecords
    {
      get
      {
        return _fightRecords;
      }
      set
      {
        __isset.fightRecords = true;
        this._fightRecords = value;
      }
    }

    /// <summary>
    /// Like every setter here, this one marks the field as set before storing the value. Writing
    /// MaxSingleCup = 0 makes Write emit field 2 with value 0, while a MaxSingleCup that was never
    /// assigned also reads 0 but is left out of the message.
    /// </summary>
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

    public int WeekCup
    {
      get
      {
        return _weekCup;
      }
      set
      {
        __isset.weekCup = true;
        this._weekCup = value;
      }
    }

    public int WeekSingleCup
    {
      get
      {
        return _weekSingleCup;
      }
      set
      {
        __isset.weekSingleCup = true;
        this._weekSingleCup = value;
      }
    }

    public int WeekSingleFightNum
    {
      get
      {
        return _weekSingleFightNum;
      }
      set
      {
        __isset.weekSingleFightNum = true;
        this._weekSingleFightNum = value;
      }
    }

    public int WeekSingleFightWin
    {
      get
      {
        return _weekSingleFightWin;
      }
      set
      {
        __isset.weekSingleFightWin = true;
        this._weekSingleFightWin = value;
      }
    }

    public int WeekTeamFightNum
    {
      get
      {
        return _weekTeamFightNum;
      }
      set
      {
        __isset.weekTeamFightNum = true;
        this._weekTeamFightNum = value;
      }
    }

    public int WeekTeamFightWin
    {
      get
      {
        return _weekTeamFightWin;
      }
      set
      {
        __isset.weekTeamFightWin = true;
        this._weekTeamFightWin = value;
      }
    }


    /// <summary>
    /// Holds one flag per field. It is public, so callers can clear a flag to drop a field from
    /// Write without touching the stored value. The setters only ever set flags to true, and
    /// nothing in this class clears them.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool fightRecords;
      public bool maxSingleCup;
      public bool maxTotalCup;
      public bool totalFightNum;
      public bool totalFightWin;
      public bool weekCup;
      public bool weekSingleCup;
      public bool weekSingleFightNum;
      public bool weekSingleFightWin;
      public bool weekTeamFightNum;
      public bool weekTeamFightWin;
    }

    /// <summary>
    /// A new instance has every counter at 0, FightRecords null and every flag false, so writing it
    /// untouched yields an empty struct containing only the stop marker.
    /// </summary>
    public S2CFightRecord() {
    }

    /// <summary>
    /// Decodes one struct from iprot, looping field by field until the stop marker. Values go
    /// through the property setters, so each field read sets its flag. Nothing is reset first:
    /// reading into a reused instance keeps the earlier values and flags for any field the stream
    /// leaves out.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop field ends the struct. Write emits it last through WriteFieldStop, so this
        // break pairs with that call.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Fields are matched by numeric ID, not by name or position, so they may arrive in any
        // order.
        switch (field.ID)
        {
          case 1:
            // A field whose ID matches but whose wire type differs is skipped rather than decoded,
            // which leaves the property and its flag as they were.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The new list replaces any earlier one and is assigned before its elements are
                // read. If an element read throws, FightRecords holds only the entries decoded so
                // far.
                FightRecords = new List<FightRecordDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Runs once per element announced by the list header. A header count of 3 gives
                // iterations 0, 1 and 2, each creating a fresh FightRecordDTO that reads its own
                // struct from the same stream.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  FightRecordDTO _elem3;
                  _elem3 = new FightRecordDTO();
                  _elem3.Read(iprot);
                  FightRecords.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // Skip consumes the whole value of the given type, which keeps the stream aligned
              // for the next field header.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxSingleCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxTotalCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TotalFightNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TotalFightWin = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekSingleCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekSingleFightNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekSingleFightWin = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekTeamFightNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekTeamFightWin = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 11 are skipped, so a message that carries extra fields still decodes.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called once per field, after its value has been read or skipped.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Encodes the struct to oprot: a begin marker, then each flagged field in ID order 1 to 11,
    /// then the stop and end markers that Read relies on to leave its loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CFightRecord");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all fields. Each block sets Name, Type and ID before
      // WriteFieldBegin, so nothing carries over from one field to the next.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (FightRecords != null && __isset.fightRecords) {
        field.Name = "fightRecords";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type Struct and the current count, then each entry writes
          // itself. With 2 records this writes a header of count 2 followed by two structs. The
          // list must not change size while the foreach runs, or List<T> throws.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, FightRecords.Count));
          foreach (FightRecordDTO _iter4 in FightRecords)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The counters have no null case, so the flag alone decides whether each one is written.
      if (__isset.maxSingleCup) {
        field.Name = "maxSingleCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxSingleCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxTotalCup) {
        field.Name = "maxTotalCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxTotalCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalFightNum) {
        field.Name = "totalFightNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalFightNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalFightWin) {
        field.Name = "totalFightWin";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalFightWin);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekCup) {
        field.Name = "weekCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekSingleCup) {
        field.Name = "weekSingleCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekSingleCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekSingleFightNum) {
        field.Name = "weekSingleFightNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekSingleFightNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekSingleFightWin) {
        field.Name = "weekSingleFightWin";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekSingleFightWin);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekTeamFightNum) {
        field.Name = "weekTeamFightNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekTeamFightNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekTeamFightWin) {
        field.Name = "weekTeamFightWin";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekTeamFightWin);
        oprot.WriteFieldEnd();
      }
      // Without the stop marker, the field loop in Read would not find the end of the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value regardless of the __isset flags, so an unset counter shows as 0 and
    /// cannot be told apart here from a zero that was set.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CFightRecord(");
      __sb.Append("FightRecords: ");
      // A null list prints as <null>. Otherwise each record's own ToString is joined with commas
      // inside braces, giving {a, b} for two records.
      __sb.Append(FightRecords == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(FightRecords, __x => __x.ToString())) + "}");
      __sb.Append(",MaxSingleCup: ");
      __sb.Append(MaxSingleCup);
      __sb.Append(",MaxTotalCup: ");
      __sb.Append(MaxTotalCup);
      __sb.Append(",TotalFightNum: ");
      __sb.Append(TotalFightNum);
      __sb.Append(",TotalFightWin: ");
      __sb.Append(TotalFightWin);
      __sb.Append(",WeekCup: ");
      __sb.Append(WeekCup);
      __sb.Append(",WeekSingleCup: ");
      __sb.Append(WeekSingleCup);
      __sb.Append(",WeekSingleFightNum: ");
      __sb.Append(WeekSingleFightNum);
      __sb.Append(",WeekSingleFightWin: ");
      __sb.Append(WeekSingleFightWin);
      __sb.Append(",WeekTeamFightNum: ");
      __sb.Append(WeekTeamFightNum);
      __sb.Append(",WeekTeamFightWin: ");
      __sb.Append(WeekTeamFightWin);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Returns a constant that differs from the value returned by every other message class in this
    /// document; it does not depend on instance state.
    /// </summary>
    public static int GetProtocolType() {
      return 100332;
    }

  }

}
