/*
 * Holds one record of forty-one string values, the first of them named Id, and moves that record
 * to and from a Thrift protocol stream. Each property setter stores its value and raises the
 * matching flag in the public __isset struct. Read assigns through those setters as it decodes
 * fields 1 to 41, so every field it decodes ends up flagged, while fields absent from the stream
 * keep whatever the object already held. Write emits a field only when its value is non-null and
 * its flag is set, in ascending ID order, and closes with the stop marker that Read's loop waits
 * for. ToString prints every value whatever its flag.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace config
{
    /// <summary>
    /// Serializable lets .NET serializers that honor the attribute copy the whole object, __isset
    /// included; the Thrift Read and Write path is separate and carries only the string values,
    /// each tagged by its numeric ID.
    /// </summary>
    [Serializable]
    public class FightingMapSound : TAbstractBase, TBase
    {
        /// <summary>
        /// Backing store for Id, wire field 1. Every backing field starts as null, and Write never
        /// emits a null value even when its flag is raised.
        /// </summary>
        private string _id;
        /// <summary>
        /// The backing fields below follow Id in the same order as their wire IDs, 2 through 41.
        /// The Isset flags, the properties, the Read cases, the Write blocks and the ToString
        /// output all use that order, so a new field has to be added in each of those places with
        /// the next free ID.
        /// </summary>
        private string _clickFirstCard;
        private string _pickFirstCard;
        private string _celebrationDouble;
        private string _buildLand;
        private string _buildLandMark;
        private string _sellLand;
        private string _takeOver;
        /// <summary>
        /// Wire fields 9, 10 and 11 in that order; they are three independent strings, and no code
        /// here links or orders their values.
        /// </summary>
        private string _resortBuild1;
        private string _resortBuild2;
        private string _resortBuild3;
        private string _heartbeat;
        /// <summary>
        /// Wire field 13; despite the digit in its name it is a plain string, and nothing in this
        /// class parses any value as a number.
        /// </summary>
        private string _winBomb3Times;
        private string _bombExplode;
        private string _bombCut;
        private string _bombSound;
        private string _bombLose;
        private string _bombSuccess;
        private string _olympicSound;
        private string _arriveAirport;
        private string _flyInPlane;
        private string _stepIntoDesert;
        private string _payTax;
        private string _monopolyWarning;
        private string _monopolyTips;
        private string _moneyFly;
        /// <summary>
        /// Wire field 27, the one after _moneyFly at 26; each has its own flag and its own Write
        /// block.
        /// </summary>
        private string _moneyFall;
        private string _diceAbility;
        private string _gameLoseMusic;
        private string _gameWinMusic;
        private string _jump;
        private string _goBroke;
        private string _startPoint;
        /// <summary>
        /// Wire field 34, separate from _celebrationDouble at wire field 4 even though the names
        /// are close.
        /// </summary>
        private string _celebrationSound;
        private string _districtMonopoly;
        private string _useAttackCard;
        private string _selectCity;
        private string _wantCity;
        /// <summary>
        /// Wire field 39. It is a different field from _buildLandMark at wire field 6, and the two
        /// names also differ in the case of the M.
        /// </summary>
        private string _buildLandmarkVoice;
        private string _caughtInJail;
        /// <summary>
        /// Wire field 41, the highest ID that Read recognizes; any larger ID falls to Read's
        /// default branch and is skipped.
        /// </summary>
        private string _sportsOpen;

        /// <summary>
        /// One flag per field, named like the backing field without its underscore. As a struct
        /// member of the object, every flag starts false, and assigning __isset to another variable
        /// copies the flags by value rather than sharing them.
        /// </summary>
        [Serializable]
        public struct Isset {
            public bool id;
            public bool clickFirstCard;
            public bool pickFirstCard;
            public bool celebrationDouble;
            public bool buildLand;
            public bool buildLandMark;
            public bool sellLand;
            public bool takeOver;
            public bool resortBuild1;
            public bool resortBuild2;
            public bool resortBuild3;
            public bool heartbeat;
            public bool winBomb3Times;
            public bool bombExplode;
            public bool bombCut;
            public bool bombSound;
            public bool bombLose;
            public bool bombSuccess;
            public bool olympicSound;
            public bool arriveAirport;
            public bool flyInPlane;
            public bool stepIntoDesert;
            public bool payTax;
            public bool monopolyWarning;
            public bool monopolyTips;
            public bool moneyFly;
            public bool moneyFall;
            public bool diceAbility;
            public bool gameLoseMusic;
            public bool gameWinMusic;
            public bool jump;
            public bool goBroke;
            public bool startPoint;
            public bool celebrationSound;
            public bool districtMonopoly;
            public bool useAttackCard;
            public bool selectCity;
            public bool wantCity;
            public bool buildLandmarkVoice;
            public bool caughtInJail;
            public bool sportsOpen;
        }

        /// <summary>
        /// Public and mutable, so callers can raise or clear a flag without going through a
        /// property. Clearing a flag makes Write omit that field even when its value is non-null.
        /// Raising a flag for a null value changes nothing in Write's output, because Write needs
        /// both conditions.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// The setter raises __isset.id for any value, null included, and no property ever lowers
        /// it again. For example, Id = null leaves the flag true, yet Write still skips field 1
        /// because its null check fails first.
        /// </summary>
        public string Id {
            get {
                return _id;
            }
            set {
                __isset.id = true;
                this._id = value;
            }
        }

        /// <summary>
        /// Read fills this property only from a field with ID 2 whose wire type is String. Write
        /// sends it as ID 2 with the name clickFirstCard.
        /// </summary>
        public string ClickFirstCard {
            get {
                return _clickFirstCard;
            }
            set {
                __isset.clickFirstCard = true;
                this._clickFirstCard = value;
            }
        }

        public string PickFirstCard {
            get {
                return _pickFirstCard;
            }
            set {
                __isset.pickFirstCard = true;
                this._pickFirstCard = value;
            }
        }

        public string CelebrationDouble {
            get {
                return _celebrationDouble;
            }
            set {
                __isset.celebrationDouble = true;
                this._celebrationDouble = value;
            }
        }

        /// <summary>
        /// Wire field 5. Assigning it through Read or directly has the same effect: the value is
        /// stored and __isset.buildLand becomes true.
        /// </summary>
        public string BuildLand {
            get {
                return _buildLand;
            }
            set {
                __isset.buildLand = true;
                this._buildLand = value;
            }
        }

        /// <summary>
        /// Wire field 6, the same string role as every other property; it does not depend on
        /// BuildLand or on BuildLandmarkVoice.
        /// </summary>
        public string BuildLandMark {
            get {
                return _buildLandMark;
            }
            set {
                __isset.buildLandMark = true;
                this._buildLandMark = value;
            }
        }

        public string SellLand {
            get {
                return _sellLand;
            }
            set {
                __isset.sellLand = true;
                this._sellLand = value;
            }
        }

        public string TakeOver {
            get {
                return _takeOver;
            }
            set {
                __isset.takeOver = true;
                this._takeOver = value;
            }
        }

        /// <summary>
        /// Fields 9, 10 and 11 map to ResortBuild1, ResortBuild2 and ResortBuild3. Setting one
        /// leaves the other two flags false, so only the one that was set is written.
        /// </summary>
        public string ResortBuild1 {
            get {
                return _resortBuild1;
            }
            set {
                __isset.resortBuild1 = true;
                this._resortBuild1 = value;
            }
        }

        public string ResortBuild2 {
            get {
                return _resortBuild2;
            }
            set {
                __isset.resortBuild2 = true;
                this._resortBuild2 = value;
            }
        }

        public string ResortBuild3 {
            get {
                return _resortBuild3;
            }
            set {
                __isset.resortBuild3 = true;
                this._resortBuild3 = value;
            }
        }

        public string Heartbeat {
            get {
                return _heartbeat;
            }
            set {
                __isset.heartbeat = true;
                this._heartbeat = value;
            }
        }

        public string WinBomb3Times {
            get {
                return _winBomb3Times;
            }
            set {
                __isset.winBomb3Times = true;
                this._winBomb3Times = value;
            }
        }

        /// <summary>
        /// Wire fields 14 to 18 map, in order, to BombExplode, BombCut, BombSound, BombLose and
        /// BombSuccess; each is read and written on its own.
        /// </summary>
        public string BombExplode {
            get {
                return _bombExplode;
            }
            set {
                __isset.bombExplode = true;
                this._bombExplode = value;
            }
        }

        public string BombCut {
            get {
                return _bombCut;
            }
            set {
                __isset.bombCut = true;
                this._bombCut = value;
            }
        }

        public string BombSound {
            get {
                return _bombSound;
            }
            set {
                __isset.bombSound = true;
                this._bombSound = value;
            }
        }

        public string BombLose {
            get {
                return _bombLose;
            }
            set {
                __isset.bombLose = true;
                this._bombLose = value;
            }
        }

        public string BombSuccess {
            get {
                return _bombSuccess;
            }
            set {
                __isset.bombSuccess = true;
                this._bombSuccess = value;
            }
        }

        public string OlympicSound {
            get {
                return _olympicSound;
            }
            set {
                __isset.olympicSound = true;
                this._olympicSound = value;
            }
        }

        public string ArriveAirport {
            get {
                return _arriveAirport;
            }
            set {
                __isset.arriveAirport = true;
                this._arriveAirport = value;
            }
        }

        public string FlyInPlane {
            get {
                return _flyInPlane;
            }
            set {
                __isset.flyInPlane = true;
                this._flyInPlane = value;
            }
        }

        public string StepIntoDesert {
            get {
                return _stepIntoDesert;
            }
            set {
                __isset.stepIntoDesert = true;
                this._stepIntoDesert = value;
            }
        }

        public string PayTax {
            get {
                return _payTax;
            }
            set {
                __isset.payTax = true;
                this._payTax = value;
            }
        }

        public string MonopolyWarning {
            get {
                return _monopolyWarning;
            }
            set {
                __isset.monopolyWarning = true;
                this._monopolyWarning = value;
            }
        }

        public string MonopolyTips {
            get {
                return _monopolyTips;
            }
            set {
                __isset.monopolyTips = true;
                this._monopolyTips = value;
            }
        }

        public string MoneyFly {
            get {
                return _moneyFly;
            }
            set {
                __isset.moneyFly = true;
                this._moneyFly = value;
            }
        }

        public string MoneyFall {
            get {
                return _moneyFall;
            }
            set {
                __isset.moneyFall = true;
                this._moneyFall = value;
            }
        }

        public string DiceAbility {
            get {
                return _diceAbility;
            }
            set {
                __isset.diceAbility = true;
                this._diceAbility = value;
            }
        }

        /// <summary>
        /// Wire field 29; GameWinMusic follows at 30. Neither setter touches the other's flag.
        /// </summary>
        public string GameLoseMusic {
            get {
                return _gameLoseMusic;
            }
            set {
                __isset.gameLoseMusic = true;
                this._gameLoseMusic = value;
            }
        }

        public string GameWinMusic {
            get {
                return _gameWinMusic;
            }
            set {
                __isset.gameWinMusic = true;
                this._gameWinMusic = value;
            }
        }

        public string Jump {
            get {
                return _jump;
            }
            set {
                __isset.jump = true;
                this._jump = value;
            }
        }

        public string GoBroke {
            get {
                return _goBroke;
            }
            set {
                __isset.goBroke = true;
                this._goBroke = value;
            }
        }

        /// <summary>
        /// Wire field 33. As with every property here, the getter only returns the stored string,
        /// and an unset field reads as null.
        /// </summary>
        public string StartPoint {
            get {
                return _startPoint;
            }
            set {
                __isset.startPoint = true;
                this._startPoint = value;
            }
        }

        public string CelebrationSound {
            get {
                return _celebrationSound;
            }
            set {
                __isset.celebrationSound = true;
                this._celebrationSound = value;
            }
        }

        public string DistrictMonopoly {
            get {
                return _districtMonopoly;
            }
            set {
                __isset.districtMonopoly = true;
                this._districtMonopoly = value;
            }
        }

        public string UseAttackCard {
            get {
                return _useAttackCard;
            }
            set {
                __isset.useAttackCard = true;
                this._useAttackCard = value;
            }
        }

        public string SelectCity {
            get {
                return _selectCity;
            }
            set {
                __isset.selectCity = true;
                this._selectCity = value;
            }
        }

        public string WantCity {
            get {
                return _wantCity;
            }
            set {
                __isset.wantCity = true;
                this._wantCity = value;
            }
        }

        /// <summary>
        /// Wire field 39, which Write sends with the name buildLandmarkVoice; its flag is separate
        /// from the one used by BuildLandMark.
        /// </summary>
        public string BuildLandmarkVoice {
            get {
                return _buildLandmarkVoice;
            }
            set {
                __isset.buildLandmarkVoice = true;
                this._buildLandmarkVoice = value;
            }
        }

        public string CaughtInJail {
            get {
                return _caughtInJail;
            }
            set {
                __isset.caughtInJail = true;
                this._caughtInJail = value;
            }
        }

        /// <summary>
        /// Last property, wire field 41. It closes the ID sequence that Read's switch and Write's
        /// blocks both walk.
        /// </summary>
        public string SportsOpen {
            get {
                return _sportsOpen;
            }
            set {
                __isset.sportsOpen = true;
                this._sportsOpen = value;
            }
        }


        /// <summary>
        /// Decodes one struct from iprot into this object, with the stream at the start of a
        /// struct. It reads field headers until a Stop header and dispatches on each header's
        /// numeric ID. Values go through the properties, so each decoded field also raises its
        /// flag. The object is not reset first: a field missing from the stream keeps its earlier
        /// value and flag, and a field that appears twice keeps the later value.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            // Opens the struct before any field header is read; ReadStructEnd after the loop
            // closes it, and protocols that track nesting need the two to pair.
            iprot.ReadStructBegin();
            // The loop has no field count. It exits only on a Stop header or through an exception
            // raised by the protocol while reading.
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                // Stop is tested before the switch because a Stop header carries no ID or value,
                // and ReadFieldEnd is not called for it.
                if (field.Type == TType.Stop) { 
                    break;
                }
                // Matching is by numeric ID alone, so the names sent by Write play no part in
                // decoding here. Renaming a property or its wire name leaves decoding unchanged,
                // while changing an ID does not.
                switch (field.ID)
                {
                    case 1:
                        // The type test stops a header with ID 1 but a non-string type from being
                        // read as a string. That value is consumed with Skip instead, and Id keeps
                        // its earlier value and flag.
                        if (field.Type == TType.String) {
                            Id = iprot.ReadString();
                        } else { 
                            // Skip reads past the whole value of the given type, nested containers
                            // or structs included, so the next ReadFieldBegin lands on a real
                            // header.
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String) {
                            ClickFirstCard = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String) {
                            PickFirstCard = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.String) {
                            CelebrationDouble = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Example: a String header with ID 5 sets BuildLand and raises
                    // __isset.buildLand. The same ID with an I32 header is skipped and leaves both
                    // untouched.
                    case 5:
                        if (field.Type == TType.String) {
                            BuildLand = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.String) {
                            BuildLandMark = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.String) {
                            SellLand = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.String) {
                            TakeOver = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == TType.String) {
                            ResortBuild1 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Two-digit IDs are matched the same way. A String header with ID 10 fills
                    // ResortBuild2 and only that flag.
                    case 10:
                        if (field.Type == TType.String) {
                            ResortBuild2 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.String) {
                            ResortBuild3 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.String) {
                            Heartbeat = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == TType.String) {
                            WinBomb3Times = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 14:
                        if (field.Type == TType.String) {
                            BombExplode = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 15:
                        if (field.Type == TType.String) {
                            BombCut = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 16:
                        if (field.Type == TType.String) {
                            BombSound = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 17:
                        if (field.Type == TType.String) {
                            BombLose = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 18:
                        if (field.Type == TType.String) {
                            BombSuccess = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 19:
                        if (field.Type == TType.String) {
                            OlympicSound = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 20:
                        if (field.Type == TType.String) {
                            ArriveAirport = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 21:
                        if (field.Type == TType.String) {
                            FlyInPlane = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 22:
                        if (field.Type == TType.String) {
                            StepIntoDesert = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Wire field 23 fills PayTax. Like every case, it breaks out of the switch, so
                    // ReadFieldEnd below runs exactly once per field.
                    case 23:
                        if (field.Type == TType.String) {
                            PayTax = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 24:
                        if (field.Type == TType.String) {
                            MonopolyWarning = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 25:
                        if (field.Type == TType.String) {
                            MonopolyTips = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 26:
                        if (field.Type == TType.String) {
                            MoneyFly = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 27:
                        if (field.Type == TType.String) {
                            MoneyFall = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 28:
                        if (field.Type == TType.String) {
                            DiceAbility = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 29:
                        if (field.Type == TType.String) {
                            GameLoseMusic = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 30:
                        if (field.Type == TType.String) {
                            GameWinMusic = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 31:
                        if (field.Type == TType.String) {
                            Jump = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 32:
                        if (field.Type == TType.String) {
                            GoBroke = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 33:
                        if (field.Type == TType.String) {
                            StartPoint = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 34:
                        if (field.Type == TType.String) {
                            CelebrationSound = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 35:
                        if (field.Type == TType.String) {
                            DistrictMonopoly = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 36:
                        if (field.Type == TType.String) {
                            UseAttackCard = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 37:
                        if (field.Type == TType.String) {
                            SelectCity = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 38:
                        if (field.Type == TType.String) {
                            WantCity = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 39:
                        if (field.Type == TType.String) {
                            BuildLandmarkVoice = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 40:
                        if (field.Type == TType.String) {
                            CaughtInJail = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // The last known ID. A stream written with fewer fields simply never reaches
                    // some cases, and those properties stay as they were.
                    case 41:
                        if (field.Type == TType.String) {
                            SportsOpen = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Any ID outside 1 to 41, including zero or a negative value, is skipped by
                    // its declared type. Data that carries fields this class does not know still
                    // decodes without error.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Runs after every handled or skipped field, pairing each ReadFieldBegin that
                // returned a non-Stop header.
                iprot.ReadFieldEnd();
            }
            // Reached only after the Stop header, closing the struct opened at the top of the
            // method.
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Encodes this object as a struct named FightingMapSound. Fields go out in ascending ID
        /// order, and each is written only when its value is non-null and its flag is set. An
        /// object on which nothing was assigned writes just the struct begin, the stop marker and
        /// the struct end, and Read then leaves every property unchanged.
        /// </summary>
        public void Write(TProtocol oprot) {
            // The struct name given here is the one handed to WriteStructBegin; Read does not
            // compare it with anything.
            TStruct struc = new TStruct("FightingMapSound");
            oprot.WriteStructBegin(struc);
            // A single TField is reused for every field. Each block overwrites Name, Type and ID
            // before WriteFieldBegin, so a new block has to set all three, or it would carry over
            // values left from the previous block.
            TField field = new TField();
            // The null check comes first; Write never sends a null string, even for a raised flag.
            // Example: after Id = "a", this block sends ID 1, type String and the value a.
            if (Id != null && __isset.id) {
                field.Name = "id";
                field.Type = TType.String;
                field.ID = 1;
                // Header, value and WriteFieldEnd have to appear in this order for each field,
                // mirroring ReadFieldBegin, ReadString and ReadFieldEnd in Read.
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Id);
                oprot.WriteFieldEnd();
            }
            // Field 2 follows the same pattern. A block whose condition fails writes nothing at
            // all, not even a header, so the reader never sees that ID.
            if (ClickFirstCard != null && __isset.clickFirstCard) {
                field.Name = "clickFirstCard";
                field.Type = TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(ClickFirstCard);
                oprot.WriteFieldEnd();
            }
            if (PickFirstCard != null && __isset.pickFirstCard) {
                field.Name = "pickFirstCard";
                field.Type = TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(PickFirstCard);
                oprot.WriteFieldEnd();
            }
            if (CelebrationDouble != null && __isset.celebrationDouble) {
                field.Name = "celebrationDouble";
                field.Type = TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(CelebrationDouble);
                oprot.WriteFieldEnd();
            }
            if (BuildLand != null && __isset.buildLand) {
                field.Name = "buildLand";
                field.Type = TType.String;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(BuildLand);
                oprot.WriteFieldEnd();
            }
            if (BuildLandMark != null && __isset.buildLandMark) {
                field.Name = "buildLandMark";
                field.Type = TType.String;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(BuildLandMark);
                oprot.WriteFieldEnd();
            }
            if (SellLand != null && __isset.sellLand) {
                field.Name = "sellLand";
                field.Type = TType.String;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(SellLand);
                oprot.WriteFieldEnd();
            }
            if (TakeOver != null && __isset.takeOver) {
                field.Name = "takeOver";
                field.Type = TType.String;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(TakeOver);
                oprot.WriteFieldEnd();
            }
            // IDs 9 to 11 are written in turn, each guarded by its own flag. Setting only
            // ResortBuild3 produces a single field with ID 11.
            if (ResortBuild1 != null && __isset.resortBuild1) {
                field.Name = "resortBuild1";
                field.Type = TType.String;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(ResortBuild1);
                oprot.WriteFieldEnd();
            }
            if (ResortBuild2 != null && __isset.resortBuild2) {
                field.Name = "resortBuild2";
                field.Type = TType.String;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(ResortBuild2);
                oprot.WriteFieldEnd();
            }
            if (ResortBuild3 != null && __isset.resortBuild3) {
                field.Name = "resortBuild3";
                field.Type = TType.String;
                field.ID = 11;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(ResortBuild3);
                oprot.WriteFieldEnd();
            }
            if (Heartbeat != null && __isset.heartbeat) {
                field.Name = "heartbeat";
                field.Type = TType.String;
                field.ID = 12;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Heartbeat);
                oprot.WriteFieldEnd();
            }
            if (WinBomb3Times != null && __isset.winBomb3Times) {
                field.Name = "winBomb3Times";
                field.Type = TType.String;
                field.ID = 13;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(WinBomb3Times);
                oprot.WriteFieldEnd();
            }
            if (BombExplode != null && __isset.bombExplode) {
                field.Name = "bombExplode";
                field.Type = TType.String;
                field.ID = 14;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(BombExplode);
                oprot.WriteFieldEnd();
            }
            if (BombCut != null && __isset.bombCut) {
                field.Name = "bombCut";
                field.Type = TType.String;
                field.ID = 15;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(BombCut);
                oprot.WriteFieldEnd();
            }
            // ID 16. The type given here has to stay String, because Read skips any other type
            // under this ID instead of filling BombSound.
            if (BombSound != null && __isset.bombSound) {
                field.Name = "bombSound";
                field.Type = TType.String;
                field.ID = 16;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(BombSound);
                oprot.WriteFieldEnd();
            }
            if (BombLose != null && __isset.bombLose) {
                field.Name = "bombLose";
                field.Type = TType.String;
                field.ID = 17;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(BombLose);
                oprot.WriteFieldEnd();
            }
            if (BombSuccess != null && __isset.bombSuccess) {
                field.Name = "bombSuccess";
                field.Type = TType.String;
                field.ID = 18;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(BombSuccess);
                oprot.WriteFieldEnd();
            }
            if (OlympicSound != null && __isset.olympicSound) {
                field.Name = "olympicSound";
                field.Type = TType.String;
                field.ID = 19;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(OlympicSound);
                oprot.WriteFieldEnd();
            }
            if (ArriveAirport != null && __isset.arriveAirport) {
                field.Name = "arriveAirport";
                field.Type = TType.String;
                field.ID = 20;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(ArriveAirport);
                oprot.WriteFieldEnd();
            }
            if (FlyInPlane != null && __isset.flyInPlane) {
                field.Name = "flyInPlane";
                field.Type = TType.String;
                field.ID = 21;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(FlyInPlane);
                oprot.WriteFieldEnd();
            }
            if (StepIntoDesert != null && __isset.stepIntoDesert) {
                field.Name = "stepIntoDesert";
                field.Type = TType.String;
                field.ID = 22;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(StepIntoDesert);
                oprot.WriteFieldEnd();
            }
            if (PayTax != null && __isset.payTax) {
                field.Name = "payTax";
                field.Type = TType.String;
                field.ID = 23;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(PayTax);
                oprot.WriteFieldEnd();
            }
            if (MonopolyWarning != null && __isset.monopolyWarning) {
                field.Name = "monopolyWarning";
                field.Type = TType.String;
                field.ID = 24;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(MonopolyWarning);
                oprot.WriteFieldEnd();
            }
            if (MonopolyTips != null && __isset.monopolyTips) {
                field.Name = "monopolyTips";
                field.Type = TType.String;
                field.ID = 25;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(MonopolyTips);
                oprot.WriteFieldEnd();
            }
            if (MoneyFly != null && __isset.moneyFly) {
                field.Name = "moneyFly";
                field.Type = TType.String;
                field.ID = 26;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(MoneyFly);
                oprot.WriteFieldEnd();
            }
            if (MoneyFall != null && __isset.moneyFall) {
                field.Name = "moneyFall";
                field.Type = TType.String;
                field.ID = 27;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(MoneyFall);
                oprot.WriteFieldEnd();
            }
            if (DiceAbility != null && __isset.diceAbility) {
                field.Name = "diceAbility";
                field.Type = TType.String;
                field.ID = 28;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(DiceAbility);
                oprot.WriteFieldEnd();
            }
            // IDs 29 and 30 go out one after the other when both are set. Either can appear alone,
            // since their conditions do not depend on each other.
            if (GameLoseMusic != null && __isset.gameLoseMusic) {
                field.Name = "gameLoseMusic";
                field.Type = TType.String;
                field.ID = 29;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(GameLoseMusic);
                oprot.WriteFieldEnd();
            }
            if (GameWinMusic != null && __isset.gameWinMusic) {
                field.Name = "gameWinMusic";
                field.Type = TType.String;
                field.ID = 30;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(GameWinMusic);
                oprot.WriteFieldEnd();
            }
            if (Jump != null && __isset.jump) {
                field.Name = "jump";
                field.Type = TType.String;
                field.ID = 31;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Jump);
                oprot.WriteFieldEnd();
            }
            if (GoBroke != null && __isset.goBroke) {
                field.Name = "goBroke";
                field.Type = TType.String;
                field.ID = 32;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(GoBroke);
                oprot.WriteFieldEnd();
            }
            if (StartPoint != null && __isset.startPoint) {
                field.Name = "startPoint";
                field.Type = TType.String;
                field.ID = 33;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(StartPoint);
                oprot.WriteFieldEnd();
            }
            if (CelebrationSound != null && __isset.celebrationSound) {
                field.Name = "celebrationSound";
                field.Type = TType.String;
                field.ID = 34;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(CelebrationSound);
                oprot.WriteFieldEnd();
            }
            if (DistrictMonopoly != null && __isset.districtMonopoly) {
                field.Name = "districtMonopoly";
                field.Type = TType.String;
                field.ID = 35;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(DistrictMonopoly);
                oprot.WriteFieldEnd();
            }
            if (UseAttackCard != null && __isset.useAttackCard) {
                field.Name = "useAttackCard";
                field.Type = TType.String;
                field.ID = 36;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(UseAttackCard);
                oprot.WriteFieldEnd();
            }
            if (SelectCity != null && __isset.selectCity) {
                field.Name = "selectCity";
                field.Type = TType.String;
                field.ID = 37;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(SelectCity);
                oprot.WriteFieldEnd();
            }
            if (WantCity != null && __isset.wantCity) {
                field.Name = "wantCity";
                field.Type = TType.String;
                field.ID = 38;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(WantCity);
                oprot.WriteFieldEnd();
            }
            // ID 39 with the name buildLandmarkVoice. Its name differs from field 6's
            // buildLandMark, but only the ID matters to Read.
            if (BuildLandmarkVoice != null && __isset.buildLandmarkVoice) {
                field.Name = "buildLandmarkVoice";
                field.Type = TType.String;
                field.ID = 39;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(BuildLandmarkVoice);
                oprot.WriteFieldEnd();
            }
            if (CaughtInJail != null && __isset.caughtInJail) {
                field.Name = "caughtInJail";
                field.Type = TType.String;
                field.ID = 40;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(CaughtInJail);
                oprot.WriteFieldEnd();
            }
            // Last field block, ID 41. A new field would go after this block with ID 42, together
            // with a matching case in Read.
            if (SportsOpen != null && __isset.sportsOpen) {
                field.Name = "sportsOpen";
                field.Type = TType.String;
                field.ID = 41;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(SportsOpen);
                oprot.WriteFieldEnd();
            }
            // Emits the Stop header that ends Read's loop. Without it, a reader would take the
            // next bytes on the stream as another field header.
            oprot.WriteFieldStop();
            // Closes the struct begun at the top of the method, pairing with ReadStructEnd on the
            // reading side.
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Builds a one-line text form listing all forty-one properties in ID order. Unlike Write,
        /// it ignores __isset, so a value that is set but null, and a field never set at all, print
        /// the same way.
        /// </summary>
        public override string ToString() {
            // The type name and an opening parenthesis come first, and the closing parenthesis is
            // added after the last field.
            StringBuilder __sb = new StringBuilder("FightingMapSound(");
            __sb.Append("Id: ");
            // Appending a null string adds nothing, so an unset Id shows as "Id: " with an empty
            // value instead of throwing or printing a placeholder.
            __sb.Append(Id);
            // Each label after the first starts with a comma and no space. Example: with only Id =
            // "a" set, the text begins "FightingMapSound(Id: a,ClickFirstCard: ,PickFirstCard: ".
            __sb.Append(",ClickFirstCard: ");
            __sb.Append(ClickFirstCard);
            __sb.Append(",PickFirstCard: ");
            __sb.Append(PickFirstCard);
            __sb.Append(",CelebrationDouble: ");
            __sb.Append(CelebrationDouble);
            __sb.Append(",BuildLand: ");
            __sb.Append(BuildLand);
            __sb.Append(",BuildLandMark: ");
            __sb.Append(BuildLandMark);
            __sb.Append(",SellLand: ");
            __sb.Append(SellLand);
            __sb.Append(",TakeOver: ");
            __sb.Append(TakeOver);
            __sb.Append(",ResortBuild1: ");
            __sb.Append(ResortBuild1);
            __sb.Append(",ResortBuild2: ");
            __sb.Append(ResortBuild2);
            __sb.Append(",ResortBuild3: ");
            __sb.Append(ResortBuild3);
            __sb.Append(",Heartbeat: ");
            __sb.Append(Heartbeat);
            __sb.Append(",WinBomb3Times: ");
            __sb.Append(WinBomb3Times);
            __sb.Append(",BombExplode: ");
            __sb.Append(BombExplode);
            __sb.Append(",BombCut: ");
            __sb.Append(BombCut);
            __sb.Append(",BombSound: ");
            __sb.Append(BombSound);
            __sb.Append(",BombLose: ");
            __sb.Append(BombLose);
            __sb.Append(",BombSuccess: ");
            __sb.Append(BombSuccess);
            __sb.Append(",OlympicSound: ");
            __sb.Append(OlympicSound);
            __sb.Append(",ArriveAirport: ");
            __sb.Append(ArriveAirport);
            __sb.Append(",FlyInPlane: ");
            __sb.Append(FlyInPlane);
            __sb.Append(",StepIntoDesert: ");
            __sb.Append(StepIntoDesert);
            __sb.Append(",PayTax: ");
            __sb.Append(PayTax);
            __sb.Append(",MonopolyWarning: ");
            __sb.Append(MonopolyWarning);
            __sb.Append(",MonopolyTips: ");
            __sb.Append(MonopolyTips);
            __sb.Append(",MoneyFly: ");
            __sb.Append(MoneyFly);
            __sb.Append(",MoneyFall: ");
            __sb.Append(MoneyFall);
            __sb.Append(",DiceAbility: ");
            __sb.Append(DiceAbility);
            __sb.Append(",GameLoseMusic: ");
            __sb.Append(GameLoseMusic);
            __sb.Append(",GameWinMusic: ");
            __sb.Append(GameWinMusic);
            __sb.Append(",Jump: ");
            __sb.Append(Jump);
            __sb.Append(",GoBroke: ");
            __sb.Append(GoBroke);
            __sb.Append(",StartPoint: ");
            __sb.Append(StartPoint);
            __sb.Append(",CelebrationSound: ");
            __sb.Append(CelebrationSound);
            __sb.Append(",DistrictMonopoly: ");
            __sb.Append(DistrictMonopoly);
            __sb.Append(",UseAttackCard: ");
            __sb.Append(UseAttackCard);
            __sb.Append(",SelectCity: ");
            __sb.Append(SelectCity);
            __sb.Append(",WantCity: ");
            __sb.Append(WantCity);
            __sb.Append(",BuildLandmarkVoice: ");
            __sb.Append(BuildLandmarkVoice);
            __sb.Append(",CaughtInJail: ");
            __sb.Append(CaughtInJail);
            // The last label, for field 41. Labels use the property names, not the lower-case
            // names that Write sends on the wire.
            __sb.Append(",SportsOpen: ");
            __sb.Append(SportsOpen);
            __sb.Append(")");
            // Returns a new string on every call; nothing is cached, so later property changes
            // appear on the next call.
            return __sb.ToString();
        }

    }

}
