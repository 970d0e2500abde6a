/*
 * Carries an ordered list of hero strings through a Thrift protocol. Assigning Heros marks it
 * present in __isset. Write sends it as field 1 only when it is non-null and marked. Read rebuilds
 * the list from a Thrift list of strings and skips other fields. ToString lists the entries in
 * braces, or prints <null>.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class C2SUpgradeHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private List<string> _heros;

    public List<string> Heros
    {
      get
      {
        return _heros;
      }
      set
      {
        // Marked even for null; Write also tests for null, so a null list is never sent.
        __isset.heros = true;
        this._heros = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool heros;
    }

    public C2SUpgradeHero() {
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so repeated reads do not append to old
                // contents.
                Heros = new List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  // Order and duplicates are kept as they arrive, unlike a set; a list of "a", "a"
                  // reads back as two entries.
                  Heros.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 of the wrong wire type is skipped and leaves Heros unchanged.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SUpgradeHero");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Heros != null && __isset.heros) {
        field.Name = "heros";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header holds the element type and the count; the reader uses that count to know
          // how many strings follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Heros.Count));
          foreach (string _iter4 in Heros)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SUpgradeHero(");
      __sb.Append("Heros: ");
      __sb.Append(Heros == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Heros, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100055;
    }

  }

}
