/*
 * Carries a ResponseCode, gold and diamond amounts, and a list of HeroDTO structs as Thrift fields
 * 1 to 4. Setters mark presence in __isset. Read decodes through them and hands each list element
 * to HeroDTO's own Read; Write emits flagged fields and hands each element to its own Write. The
 * list is sent only when flagged and non-null, with a Struct-typed header sized from its Count.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CBuyHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _result;
    private int _gold;
    private int _diamond;
    /// <summary>
    /// Null until assigned or read; Read replaces it with a new list, so elements never accumulate
    /// across reads.
    /// </summary>
    private List<HeroDTO> _heros;

    public ResponseCode Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }

    public int Gold
    {
      get
      {
        return _gold;
      }
      set
      {
        __isset.gold = true;
        this._gold = value;
      }
    }

    public int Diamond
    {
      get
      {
        return _diamond;
      }
      set
      {
        __isset.diamond = true;
        this._diamond = value;
      }
    }

    public List<HeroDTO> Heros
    {
      get
      {
        return _heros;
      }
      set
      {
        __isset.heros = true;
        this._heros = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool result;
      public bool gold;
      public bool diamond;
      public bool heros;
    }

    public S2CBuyHero() {
    }

    /// <summary>
    /// Fields 1 to 3 expect I32 and field 4 expects a List; anything else is skipped via
    /// TProtocolUtil.Skip, and fields the input omits keep their earlier values.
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
              Result = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Diamond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Heros = new List<HeroDTO>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Each iteration creates a fresh HeroDTO and lets it consume its own nested struct
                // from the same protocol. Elements are therefore read in stream order, and the
                // list keeps that order along with any duplicates.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  HeroDTO _elem3;
                  _elem3 = new HeroDTO();
                  _elem3.Read(iprot);
                  Heros.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CBuyHero");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Result);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.diamond) {
        field.Name = "diamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Diamond);
        oprot.WriteFieldEnd();
      }
      // Requiring a non-null list as well as the flag keeps Count and the foreach from running on
      // null. An empty list is still written, as a header with count 0.
      if (Heros != null && __isset.heros) {
        field.Name = "heros";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // Declares Struct elements and the list's Count; each element's Write then emits one
          // nested struct, so the count matches what Read's loop will consume.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Heros.Count));
          foreach (HeroDTO _iter4 in Heros)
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

    /// <summary>
    /// Lists the heroes inside braces using each element's ToString, or prints &lt;null&gt; when
    /// the list is null.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CBuyHero(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",Heros: ");
      __sb.Append(Heros == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Heros, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed constant for this class, distinct from the others shown.
    /// </summary>
    public static int GetProtocolType() {
      return 100903;
    }

  }

}
