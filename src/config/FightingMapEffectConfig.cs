using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace config {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class FightingMapEffectConfig : TAbstractBase, TBase {
    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool id;
      public bool startPoint;
      public bool jail;
      public bool enterOlympic;
      public bool olympic_held;
      public bool olympicBuff1;
      public bool ollympicBuff2;
      public bool enterTransport;
      public bool leftTransport;
      public bool tax;
      public bool doubleTollTile;
      public bool doubleToll;
      public bool holdGroup;
      public bool payCash;
      public bool monoLineWin;
      public bool monoColorWin;
      public bool monoScenicWin;
      public bool monoLineLose;
      public bool monoColorLose;
      public bool monoScenicLose;
      public bool chanceProtection;
      public bool chanceDefense;
      public bool chanceForceSell;
      public bool chanceExchangeTile;
      public bool chancePowerCut;
      public bool chanceDestroy;
      public bool chanceHaze;
      public bool chancePoisonIcon;
      public bool chancePoison;
      public bool chanceBomb;
      public bool baseAreaBuild;
      public bool landmarkBuild;
      public bool destroy;
      public bool forceSell;
      public bool holdScenic;
      public bool buildScenicLv1;
      public bool buildScenicLv2;
      public bool buildScenicLv3;
      public bool bonusSucceed;
      public bool bonusFail;
    }

    public FightingMapEffectConfig() {
    }

    private string _id;
    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    private string _startPoint;
    public string StartPoint {
      get {
        return _startPoint;
      }
      set {
        __isset.startPoint = true;
        this._startPoint = value;
      }
    }

    private string _jail;
    public string Jail {
      get {
        return _jail;
      }
      set {
        __isset.jail = true;
        this._jail = value;
      }
    }

    private string _enterOlympic;
    public string EnterOlympic {
      get {
        return _enterOlympic;
      }
      set {
        __isset.enterOlympic = true;
        this._enterOlympic = value;
      }
    }

    private string _olympic_held;
    public string Olympic_held {
      get {
        return _olympic_held;
      }
      set {
        __isset.olympic_held = true;
        this._olympic_held = value;
      }
    }

    private string _olympicBuff1;
    public string OlympicBuff1 {
      get {
        return _olympicBuff1;
      }
      set {
        __isset.olympicBuff1 = true;
        this._olympicBuff1 = value;
      }
    }

    private string _ollympicBuff2;
    public string OllympicBuff2 {
      get {
        return _ollympicBuff2;
      }
      set {
        __isset.ollympicBuff2 = true;
        this._ollympicBuff2 = value;
      }
    }

    private string _enterTransport;
    public string EnterTransport {
      get {
        return _enterTransport;
      }
      set {
        __isset.enterTransport = true;
        this._enterTransport = value;
      }
    }

    private string _leftTransport;
    public string LeftTransport {
      get {
        return _leftTransport;
      }
      set {
        __isset.leftTransport = true;
        this._leftTransport = value;
      }
    }

    private string _tax;
    public string Tax {
      get {
        return _tax;
      }
      set {
        __isset.tax = true;
        this._tax = value;
      }
    }

    private string _doubleTollTile;
    public string DoubleTollTile {
      get {
        return _doubleTollTile;
      }
      set {
        __isset.doubleTollTile = true;
        this._doubleTollTile = value;
      }
    }

    private string _doubleToll;
    public string DoubleToll {
      get {
        return _doubleToll;
      }
      set {
        __isset.doubleToll = true;
        this._doubleToll = value;
      }
    }

    private string _holdGroup;
    public string HoldGroup {
      get {
        return _holdGroup;
      }
      set {
        __isset.holdGroup = true;
        this._holdGroup = value;
      }
    }

    private string _payCash;
    public string PayCash {
      get {
        return _payCash;
      }
      set {
        __isset.payCash = true;
        this._payCash = value;
      }
    }

    private string _monoLineWin;
    public string MonoLineWin {
      get {
        return _monoLineWin;
      }
      set {
        __isset.monoLineWin = true;
        this._monoLineWin = value;
      }
    }

    private string _monoColorWin;
    public string MonoColorWin {
      get {
        return _monoColorWin;
      }
      set {
        __isset.monoColorWin = true;
        this._monoColorWin = value;
      }
    }

    private string _monoScenicWin;
    public string MonoScenicWin {
      get {
        return _monoScenicWin;
      }
      set {
        __isset.monoScenicWin = true;
        this._monoScenicWin = value;
      }
    }

    private string _monoLineLose;
    public string MonoLineLose {
      get {
        return _monoLineLose;
      }
      set {
        __isset.monoLineLose = true;
        this._monoLineLose = value;
      }
    }

    private string _monoColorLose;
    public string MonoColorLose {
      get {
        return _monoColorLose;
      }
      set {
        __isset.monoColorLose = true;
        this._monoColorLose = value;
      }
    }

    private string _monoScenicLose;
    public string MonoScenicLose {
      get {
        return _monoScenicLose;
      }
      set {
        __isset.monoScenicLose = true;
        this._monoScenicLose = value;
      }
    }

    private string _chanceProtection;
    public string ChanceProtection {
      get {
        return _chanceProtection;
      }
      set {
        __isset.chanceProtection = true;
        this._chanceProtection = value;
      }
    }

    private string _chanceDefense;
    public string ChanceDefense {
      get {
        return _chanceDefense;
      }
      set {
        __isset.chanceDefense = true;
        this._chanceDefense = value;
      }
    }

    private string _chanceForceSell;
    public string ChanceForceSell {
      get {
        return _chanceForceSell;
      }
      set {
        __isset.chanceForceSell = true;
        this._chanceForceSell = value;
      }
    }

    private string _chanceExchangeTile;
    public string ChanceExchangeTile {
      get {
        return _chanceExchangeTile;
      }
      set {
        __isset.chanceExchangeTile = true;
        this._chanceExchangeTile = value;
      }
    }

    private string _chancePowerCut;
    public string ChancePowerCut {
      get {
        return _chancePowerCut;
      }
      set {
        __isset.chancePowerCut = true;
        this._chancePowerCut = value;
      }
    }

    private string _chanceDestroy;
    public string ChanceDestroy {
      get {
        return _chanceDestroy;
      }
      set {
        __isset.chanceDestroy = true;
        this._chanceDestroy = value;
      }
    }

    private string _chanceHaze;
    public string ChanceHaze {
      get {
        return _chanceHaze;
      }
      set {
        __isset.chanceHaze = true;
        this._chanceHaze = value;
      }
    }

    private string _chancePoisonIcon;
    public string ChancePoisonIcon {
      get {
        return _chancePoisonIcon;
      }
      set {
        __isset.chancePoisonIcon = true;
        this._chancePoisonIcon = value;
      }
    }

    private string _chancePoison;
    public string ChancePoison {
      get {
        return _chancePoison;
      }
      set {
        __isset.chancePoison = true;
        this._chancePoison = value;
      }
    }

    private string _chanceBomb;
    public string ChanceBomb {
      get {
        return _chanceBomb;
      }
      set {
        __isset.chanceBomb = true;
        this._chanceBomb = value;
      }
    }

    private string _baseAreaBuild;
    public string BaseAreaBuild {
      get {
        return _baseAreaBuild;
      }
      set {
        __isset.baseAreaBuild = true;
        this._baseAreaBuild = value;
      }
    }

    private string _landmarkBuild;
    public string LandmarkBuild {
      get {
        return _landmarkBuild;
      }
      set {
        __isset.landmarkBuild = true;
        this._landmarkBuild = value;
      }
    }

    private string _destroy;
    public string Destroy {
      get {
        return _destroy;
      }
      set {
        __isset.destroy = true;
        this._destroy = value;
      }
    }

    private string _forceSell;
    public string ForceSell {
      get {
        return _forceSell;
      }
      set {
        __isset.forceSell = true;
        this._forceSell = value;
      }
    }

    private string _holdScenic;
    public string HoldScenic {
      get {
        return _holdScenic;
      }
      set {
        __isset.holdScenic = true;
        this._holdScenic = value;
      }
    }

    private string _buildScenicLv1;
    public string BuildScenicLv1 {
      get {
        return _buildScenicLv1;
      }
      set {
        __isset.buildScenicLv1 = true;
        this._buildScenicLv1 = value;
      }
    }

    private string _buildScenicLv2;
    public string BuildScenicLv2 {
      get {
        return _buildScenicLv2;
      }
      set {
        __isset.buildScenicLv2 = true;
        this._buildScenicLv2 = value;
      }
    }

    private string _buildScenicLv3;
    public string BuildScenicLv3 {
      get {
        return _buildScenicLv3;
      }
      set {
        __isset.buildScenicLv3 = true;
        this._buildScenicLv3 = value;
      }
    }

    private string _bonusSucceed;
    public string BonusSucceed {
      get {
        return _bonusSucceed;
      }
      set {
        __isset.bonusSucceed = true;
        this._bonusSucceed = value;
      }
    }

    private string _bonusFail;
    public string BonusFail {
      get {
        return _bonusFail;
      }
      set {
        __isset.bonusFail = true;
        this._bonusFail = value;
      }
    }

    public void Read (TProtocol iprot)
    {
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
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              StartPoint = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Jail = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              EnterOlympic = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Olympic_held = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              OlympicBuff1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              OllympicBuff2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              EnterTransport = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              LeftTransport = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Tax = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              DoubleTollTile = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              DoubleToll = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              HoldGroup = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              PayCash = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              MonoLineWin = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              MonoColorWin = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              MonoScenicWin = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              MonoLineLose = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.String) {
              MonoColorLose = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              MonoScenicLose = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              ChanceProtection = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              ChanceDefense = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.String) {
              ChanceForceSell = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.String) {
              ChanceExchangeTile = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.String) {
              ChancePowerCut = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.String) {
              ChanceDestroy = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.String) {
              ChanceHaze = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.String) {
              ChancePoisonIcon = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.String) {
              ChancePoison = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              ChanceBomb = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.String) {
              BaseAreaBuild = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.String) {
              LandmarkBuild = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.String) {
              Destroy = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.String) {
              ForceSell = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.String) {
              HoldScenic = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.String) {
              BuildScenicLv1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == TType.String) {
              BuildScenicLv2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 38:
            if (field.Type == TType.String) {
              BuildScenicLv3 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 39:
            if (field.Type == TType.String) {
              BonusSucceed = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.String) {
              BonusFail = iprot.ReadString();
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("FightingMapEffectConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (StartPoint != null && __isset.startPoint) {
        field.Name = "startPoint";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StartPoint);
        oprot.WriteFieldEnd();
      }
      if (Jail != null && __isset.jail) {
        field.Name = "jail";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Jail);
        oprot.WriteFieldEnd();
      }
      if (EnterOlympic != null && __isset.enterOlympic) {
        field.Name = "enterOlympic";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EnterOlympic);
        oprot.WriteFieldEnd();
      }
      if (Olympic_held != null && __isset.olympic_held) {
        field.Name = "olympic_held";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Olympic_held);
        oprot.WriteFieldEnd();
      }
      if (OlympicBuff1 != null && __isset.olympicBuff1) {
        field.Name = "olympicBuff1";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OlympicBuff1);
        oprot.WriteFieldEnd();
      }
      if (OllympicBuff2 != null && __isset.ollympicBuff2) {
        field.Name = "ollympicBuff2";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OllympicBuff2);
        oprot.WriteFieldEnd();
      }
      if (EnterTransport != null && __isset.enterTransport) {
        field.Name = "enterTransport";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EnterTransport);
        oprot.WriteFieldEnd();
      }
      if (LeftTransport != null && __isset.leftTransport) {
        field.Name = "leftTransport";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LeftTransport);
        oprot.WriteFieldEnd();
      }
      if (Tax != null && __isset.tax) {
        field.Name = "tax";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tax);
        oprot.WriteFieldEnd();
      }
      if (DoubleTollTile != null && __isset.doubleTollTile) {
        field.Name = "doubleTollTile";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DoubleTollTile);
        oprot.WriteFieldEnd();
      }
      if (DoubleToll != null && __isset.doubleToll) {
        field.Name = "doubleToll";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DoubleToll);
        oprot.WriteFieldEnd();
      }
      if (HoldGroup != null && __isset.holdGroup) {
        field.Name = "holdGroup";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HoldGroup);
        oprot.WriteFieldEnd();
      }
      if (PayCash != null && __isset.payCash) {
        field.Name = "payCash";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PayCash);
        oprot.WriteFieldEnd();
      }
      if (MonoLineWin != null && __isset.monoLineWin) {
        field.Name = "monoLineWin";
        field.Type = TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MonoLineWin);
        oprot.WriteFieldEnd();
      }
      if (MonoColorWin != null && __isset.monoColorWin) {
        field.Name = "monoColorWin";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MonoColorWin);
        oprot.WriteFieldEnd();
      }
      if (MonoScenicWin != null && __isset.monoScenicWin) {
        field.Name = "monoScenicWin";
        field.Type = TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MonoScenicWin);
        oprot.WriteFieldEnd();
      }
      if (MonoLineLose != null && __isset.monoLineLose) {
        field.Name = "monoLineLose";
        field.Type = TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MonoLineLose);
        oprot.WriteFieldEnd();
      }
      if (MonoColorLose != null && __isset.monoColorLose) {
        field.Name = "monoColorLose";
        field.Type = TType.String;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MonoColorLose);
        oprot.WriteFieldEnd();
      }
      if (MonoScenicLose != null && __isset.monoScenicLose) {
        field.Name = "monoScenicLose";
        field.Type = TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MonoScenicLose);
        oprot.WriteFieldEnd();
      }
      if (ChanceProtection != null && __isset.chanceProtection) {
        field.Name = "chanceProtection";
        field.Type = TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceProtection);
        oprot.WriteFieldEnd();
      }
      if (ChanceDefense != null && __isset.chanceDefense) {
        field.Name = "chanceDefense";
        field.Type = TType.String;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceDefense);
        oprot.WriteFieldEnd();
      }
      if (ChanceForceSell != null && __isset.chanceForceSell) {
        field.Name = "chanceForceSell";
        field.Type = TType.String;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceForceSell);
        oprot.WriteFieldEnd();
      }
      if (ChanceExchangeTile != null && __isset.chanceExchangeTile) {
        field.Name = "chanceExchangeTile";
        field.Type = TType.String;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceExchangeTile);
        oprot.WriteFieldEnd();
      }
      if (ChancePowerCut != null && __isset.chancePowerCut) {
        field.Name = "chancePowerCut";
        field.Type = TType.String;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChancePowerCut);
        oprot.WriteFieldEnd();
      }
      if (ChanceDestroy != null && __isset.chanceDestroy) {
        field.Name = "chanceDestroy";
        field.Type = TType.String;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceDestroy);
        oprot.WriteFieldEnd();
      }
      if (ChanceHaze != null && __isset.chanceHaze) {
        field.Name = "chanceHaze";
        field.Type = TType.String;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceHaze);
        oprot.WriteFieldEnd();
      }
      if (ChancePoisonIcon != null && __isset.chancePoisonIcon) {
        field.Name = "chancePoisonIcon";
        field.Type = TType.String;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChancePoisonIcon);
        oprot.WriteFieldEnd();
      }
      if (ChancePoison != null && __isset.chancePoison) {
        field.Name = "chancePoison";
        field.Type = TType.String;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChancePoison);
        oprot.WriteFieldEnd();
      }
      if (ChanceBomb != null && __isset.chanceBomb) {
        field.Name = "chanceBomb";
        field.Type = TType.String;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceBomb);
        oprot.WriteFieldEnd();
      }
      if (BaseAreaBuild != null && __isset.baseAreaBuild) {
        field.Name = "baseAreaBuild";
        field.Type = TType.String;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BaseAreaBuild);
        oprot.WriteFieldEnd();
      }
      if (LandmarkBuild != null && __isset.landmarkBuild) {
        field.Name = "landmarkBuild";
        field.Type = TType.String;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LandmarkBuild);
        oprot.WriteFieldEnd();
      }
      if (Destroy != null && __isset.destroy) {
        field.Name = "destroy";
        field.Type = TType.String;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Destroy);
        oprot.WriteFieldEnd();
      }
      if (ForceSell != null && __isset.forceSell) {
        field.Name = "forceSell";
        field.Type = TType.String;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ForceSell);
        oprot.WriteFieldEnd();
      }
      if (HoldScenic != null && __isset.holdScenic) {
        field.Name = "holdScenic";
        field.Type = TType.String;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HoldScenic);
        oprot.WriteFieldEnd();
      }
      if (BuildScenicLv1 != null && __isset.buildScenicLv1) {
        field.Name = "buildScenicLv1";
        field.Type = TType.String;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BuildScenicLv1);
        oprot.WriteFieldEnd();
      }
      if (BuildScenicLv2 != null && __isset.buildScenicLv2) {
        field.Name = "buildScenicLv2";
        field.Type = TType.String;
        field.ID = 37;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BuildScenicLv2);
        oprot.WriteFieldEnd();
      }
      if (BuildScenicLv3 != null && __isset.buildScenicLv3) {
        field.Name = "buildScenicLv3";
        field.Type = TType.String;
        field.ID = 38;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BuildScenicLv3);
        oprot.WriteFieldEnd();
      }
      if (BonusSucceed != null && __isset.bonusSucceed) {
        field.Name = "bonusSucceed";
        field.Type = TType.String;
        field.ID = 39;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BonusSucceed);
        oprot.WriteFieldEnd();
      }
      if (BonusFail != null && __isset.bonusFail) {
        field.Name = "bonusFail";
        field.Type = TType.String;
        field.ID = 40;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BonusFail);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("FightingMapEffectConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",StartPoint: ");
      __sb.Append(StartPoint);
      __sb.Append(",Jail: ");
      __sb.Append(Jail);
      __sb.Append(",EnterOlympic: ");
      __sb.Append(EnterOlympic);
      __sb.Append(",Olympic_held: ");
      __sb.Append(Olympic_held);
      __sb.Append(",OlympicBuff1: ");
      __sb.Append(OlympicBuff1);
      __sb.Append(",OllympicBuff2: ");
      __sb.Append(OllympicBuff2);
      __sb.Append(",EnterTransport: ");
      __sb.Append(EnterTransport);
      __sb.Append(",LeftTransport: ");
      __sb.Append(LeftTransport);
      __sb.Append(",Tax: ");
      __sb.Append(Tax);
      __sb.Append(",DoubleTollTile: ");
      __sb.Append(DoubleTollTile);
      __sb.Append(",DoubleToll: ");
      __sb.Append(DoubleToll);
      __sb.Append(",HoldGroup: ");
      __sb.Append(HoldGroup);
      __sb.Append(",PayCash: ");
      __sb.Append(PayCash);
      __sb.Append(",MonoLineWin: ");
      __sb.Append(MonoLineWin);
      __sb.Append(",MonoColorWin: ");
      __sb.Append(MonoColorWin);
      __sb.Append(",MonoScenicWin: ");
      __sb.Append(MonoScenicWin);
      __sb.Append(",MonoLineLose: ");
      __sb.Append(MonoLineLose);
      __sb.Append(",MonoColorLose: ");
      __sb.Append(MonoColorLose);
      __sb.Append(",MonoScenicLose: ");
      __sb.Append(MonoScenicLose);
      __sb.Append(",ChanceProtection: ");
      __sb.Append(ChanceProtection);
      __sb.Append(",ChanceDefense: ");
      __sb.Append(ChanceDefense);
      __sb.Append(",ChanceForceSell: ");
      __sb.Append(ChanceForceSell);
      __sb.Append(",ChanceExchangeTile: ");
      __sb.Append(ChanceExchangeTile);
      __sb.Append(",ChancePowerCut: ");
      __sb.Append(ChancePowerCut);
      __sb.Append(",ChanceDestroy: ");
      __sb.Append(ChanceDestroy);
      __sb.Append(",ChanceHaze: ");
      __sb.Append(ChanceHaze);
      __sb.Append(",ChancePoisonIcon: ");
      __sb.Append(ChancePoisonIcon);
      __sb.Append(",ChancePoison: ");
      __sb.Append(ChancePoison);
      __sb.Append(",ChanceBomb: ");
      __sb.Append(ChanceBomb);
      __sb.Append(",BaseAreaBuild: ");
      __sb.Append(BaseAreaBuild);
      __sb.Append(",LandmarkBuild: ");
      __sb.Append(LandmarkBuild);
      __sb.Append(",Destroy: ");
      __sb.Append(Destroy);
      __sb.Append(",ForceSell: ");
      __sb.Append(ForceSell);
      __sb.Append(",HoldScenic: ");
      __sb.Append(HoldScenic);
      __sb.Append(",BuildScenicLv1: ");
      __sb.Append(BuildScenicLv1);
      __sb.Append(",BuildScenicLv2: ");
      __sb.Append(BuildScenicLv2);
      __sb.Append(",BuildScenicLv3: ");
      __sb.Append(BuildScenicLv3);
      __sb.Append(",BonusSucceed: ");
      __sb.Append(BonusSucceed);
      __sb.Append(",BonusFail: ");
      __sb.Append(BonusFail);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
