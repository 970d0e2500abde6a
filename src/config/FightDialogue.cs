/*
 * Groups an id with an ordered list of DialogueConfig entries and serialises the group over a
 * Thrift protocol. Read builds the list by creating a DialogueConfig for each element and letting
 * it read its own nested struct from the same protocol. Write calls each element's own Write in
 * list order, so the element's field layout is embedded inside this struct. Presence flags in
 * __isset, raised by the setters, decide which of the two fields are written.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class FightDialogue : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private List<DialogueConfig> _dialogueList;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public List<DialogueConfig> DialogueList
    {
      get
      {
        return _dialogueList;
      }
      set
      {
        __isset.dialogueList = true;
        this._dialogueList = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool dialogueList;
    }

    public FightDialogue() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Read does not reset the instance. A field missing from the input keeps its earlier value
      // and flag.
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
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list is assigned before any element arrives, so a reused instance starts
                // its list from scratch.
                DialogueList = new List<DialogueConfig>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count in the list header sets the number of nested structs to read. A count
                // of 0 leaves an empty, flagged list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DialogueConfig _elem3;
                  // Each element is a new instance, so flags from one entry never carry into the
                  // next. Its Read consumes the nested struct up to and including its Stop marker
                  // before this loop continues.
                  _elem3 = new DialogueConfig();
                  _elem3.Read(iprot);
                  DialogueList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightDialogue");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (DialogueList != null && __isset.dialogueList) {
        field.Name = "dialogueList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Declares the element type as Struct and gives the count up front. A reader relies on
          // that count, so the list must not change during the loop. Every element must be
          // non-null, because Write is called on each one.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DialogueList.Count));
          foreach (DialogueConfig _iter4 in DialogueList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightDialogue(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",DialogueList: ");
      // Each entry prints through DialogueConfig.ToString. A one-item list prints as
      // "{DialogueConfig(Id: a,Context: b)}".
      __sb.Append(DialogueList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(DialogueList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
