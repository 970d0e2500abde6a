/*
 * Serializes a request holding one string, MainHero (field 1), and a set of strings,
 * AdditionalHero (field 2), to and from Thrift. Each setter raises its __isset flag, Read assigns
 * through the setters, and Write emits each field only when it is flagged and non-null. The set
 * travels as a header with a count, followed by that many strings, and is written back the same
 * way.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class C2SFusionHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _mainHero;
    /// <summary>
    /// A hash set, so repeated names collapse into one entry.
    /// </summary>
    private THashSet<string> _additionalHero;

    public string MainHero
    {
      get
      {
        return _mainHero;
      }
      set
      {
        __isset.mainHero = true;
        this._mainHero = value;
      }
    }

    public THashSet<string> AdditionalHero
    {
      get
      {
        return _additionalHero;
      }
      set
      {
        __isset.additionalHero = true;
        this._additionalHero = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool mainHero;
      public bool additionalHero;
    }

    public C2SFusionHero() {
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
              MainHero = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A fresh set replaces any earlier one, so a second field 2 in the stream discards
                // what the first one held.
                AdditionalHero = new THashSet<string>();
                Thrift.Protocol.TSet _set1 = iprot.ReadSetBegin();
                // The loop runs exactly the count read from the set header, and a count of zero
                // yields an empty but present set. For example, a header count of 3 with strings
                // "a", "b", "a" reads three strings and leaves a set of two.
                for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  AdditionalHero.Add(_elem3);
                }
                iprot.ReadSetEnd();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SFusionHero");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (MainHero != null && __isset.mainHero) {
        field.Name = "mainHero";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MainHero);
        oprot.WriteFieldEnd();
      }
      // An empty set is still written, as a header with count 0, since only null is excluded.
      if (AdditionalHero != null && __isset.additionalHero) {
        field.Name = "additionalHero";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The count written is the set's current size, so the set must not change between this
          // call and the loop below.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.String, AdditionalHero.Count));
          foreach (string _iter4 in AdditionalHero)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SFusionHero(");
      __sb.Append("MainHero: ");
      __sb.Append(MainHero);
      __sb.Append(",AdditionalHero: ");
      // A null set shows as <null>, otherwise its elements are listed inside braces; a null
      // MainHero appends nothing.
      __sb.Append(AdditionalHero == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(AdditionalHero, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100040;
    }

  }

}
