/*
 * Keeps the client-side state and arithmetic behind hero cards: which card is equipped, which
 * cards are picked for fusing into a main card or for a two-card upgrade, and which album is being
 * filled or starred. Instance() builds the single object, whose constructor registers the server
 * response handlers, and then caches the hero DAO from DataModule. UI code sets MainId,
 * StrengthenList, StrengthenMixGroup, EmbedConfigId or CanStarTaskList first, then calls the
 * matching Req method, which reads those fields into a request and sends it through Net. Album
 * screens read per-quality album id lists filled by InitQualityEmbedHeroList, and task progress
 * from GetTaskSchedule decides which album stars can be claimed. The same progress feeds the
 * red-dot counts, together with a per-quality counter of newly embeddable cards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Thrift.Collections;
using protocol;
using config;

namespace zillionaire.module.herocard
{
    public class HeroCardModule
    {
        /// <summary>
        /// Static, but it is assigned only inside Instance() after the constructor has run, so
        /// every method that reads it depends on the object having been obtained through
        /// Instance().
        /// </summary>
        private static HeroDAO heroDAO;
        /// <summary>
        /// Only the property setter refreshes the main window's new-card badge; ReSetNewCardsCount
        /// writes this field directly and does not.
        /// </summary>
        private int newCardsCount;
        /// <summary>
        /// Main card level recorded by FusionHeroReq just before the fusion request is sent, so it
        /// still holds the pre-fusion level when the reply arrives.
        /// </summary>
        private int strengthenAgoLevel;
        private string starAlbumId;

        /// <summary>
        /// Ids of the cards that will be consumed into MainId. GetLevelByExp, GetStrengthenCost and
        /// FusionHeroReq all read it in list order.
        /// </summary>
        private List<string> strengthenList = new List<string>();
        private string equipId = string.Empty;
        private string mainId = string.Empty;
        /// <summary>
        /// The two card ids sent by UpgradeHeroReq, slot 0 first. StrengthenMixGroupClear blanks
        /// the slots but keeps the array.
        /// </summary>
        private string[] strengthenMixGroup = new String[2];

        /// <summary>
        /// Album config ids grouped by album quality 1 to 5 (C, B, A, AP, S), filled by
        /// InitQualityEmbedHeroList and used for paging in GetEmbedHeroPos.
        /// </summary>
        private List<string> qualityCEmbedHeroList = new List<string>();
        private List<string> qualityBEmbedHeroList = new List<string>();
        private List<string> qualityAEmbedHeroList = new List<string>();
        private List<string> qualityAPEmbedHeroList = new List<string>();
        private List<string> qualitySEmbedHeroList = new List<string>();

        //存放小红点清除前的id
        private List<string> notClickQualityCEmbedHeroList = new List<string>();
        /// <summary>
        /// These start as copies of the quality lists. RemoveNewDoneTaskList clears one of them,
        /// and GetNewDoneTaskList then stops counting claimable stars for albums that are no longer
        /// listed.
        /// </summary>
        private List<string> notClickQualityBEmbedHeroList = new List<string>();
        private List<string> notClickQualityAEmbedHeroList = new List<string>();
        private List<string> notClickQualityAPEmbedHeroList = new List<string>();
        private List<string> notClickQualitySEmbedHeroList = new List<string>();
        /// <summary>
        /// Hero config ids named by any album, whatever its quality. SetNewCanEmbedCard uses it to
        /// ignore cards that no album accepts.
        /// </summary>
        private List<string> allEmbedHeroConfigId = new List<string>();

        /// <summary>
        /// Album that EmbedHeroReq sends; it has to be set before that call.
        /// </summary>
        private string embedConfigId = string.Empty;
        private string embedHeroId = string.Empty;

        //新卡牌标签数量（用于星级页面新卡牌标签）
        private List<int> newCanEmbedCard = new List<int>();
        /// <summary>
        /// Hero config ids already counted in newCanEmbedCard. Because of this list, owning several
        /// copies of one card raises the badge only once.
        /// </summary>
        private List<string> canEmbedHeroList = new List<string>();

        /// <summary>
        /// Private so that only Instance() creates the object; building it registers one handler
        /// for each of the six server messages this module handles.
        /// </summary>
        private HeroCardModule()
        {
            Logic.Instance().Register<S2CEquipHero>(new S2CEquipHeroHandler());
            Logic.Instance().Register<S2CFusionHero>(new S2CFusionHeroHandler());
            Logic.Instance().Register<S2CUpgradeHero>(new S2CUpgradeHeroHandler());
            Logic.Instance().Register<S2CEmbedHero>(new S2CEmbedHeroHandler());
            Logic.Instance().Register<S2CEmbedStar>(new S2CEmbedStarHandler());
            Logic.Instance().Register<S2CRecordTaskCounterNotice>(new S2CRecordTaskCounterNoticeHandler());
        }
        private static HeroCardModule inst = null;
        /// <summary>
        /// Creates the object lazily on the first call. The static DAO reference is taken at that
        /// moment and reused afterwards.
        /// </summary>
        public static HeroCardModule Instance()
        {
            if (inst == null)
            {
                inst = new HeroCardModule();
                heroDAO = DataModule.Instance().MyHeroDAO;
            }
            return inst;
        }

        public string EquipId
        {
            get { return equipId; }
            set { equipId = value; }
        }

        public void EquipIdClear()
        {
            equipId = string.Empty;
        }

        public List<string> StrengthenList
        {
            get { return strengthenList; }
            set { strengthenList = value; }
        }

        public void StrengthenListClear()
        {
            strengthenList.Clear();
        }

        public string MainId
        {
            get { return mainId; }
            set { mainId = value; }
        }

        public void MainIdClear()
        {
            mainId = string.Empty;
        }

        public string[] StrengthenMixGroup
        {
            get { return strengthenMixGroup; }
            set { strengthenMixGroup = value; }
        }

        public int NewCardsCount
        {
            get { return newCardsCount; }

            // Stores the count and, when the main window exists, asks it to redraw the new-card
            // marker. If the window is closed, only the value is stored.
            set
            {
                newCardsCount = value;
                zillionaire.module.main.UIMainScript uiMainScript = (zillionaire.module.main.UIMainScript)WindowManagerBeh.Instance().GetWindow(Window.MAIN);
                if (uiMainScript != null)
                {
                    uiMainScript.UpdateNewCards();
                }            
            }
        }

        public int StrengthenAgoLevel
        {
            get { return strengthenAgoLevel; }
            set { strengthenAgoLevel = value; }
        }

        /// <summary>
        /// Writes the field directly, so unlike the setter it does not tell the main window.
        /// </summary>
        public void ReSetNewCardsCount()
        {
            newCardsCount = 0;
        }

        /// <summary>
        /// Blanks every slot in place instead of allocating a new array, so the length stays
        /// whatever array the field holds (two unless the setter replaced it).
        /// </summary>
        public void StrengthenMixGroupClear()
        {
            for (int i = 0; i < strengthenMixGroup.Length; i++)
            {
                strengthenMixGroup[i] = string.Empty;
            }
        }

        /// <summary>
        /// Builds a sort key by joining five parts: "2" for type -1 cards or "1" otherwise, the
        /// quality, "1" when the card shares its type with the current main card, the config Sort
        /// value, and a three-digit level. For example, a type 3 card of quality 4 with Sort 12 at
        /// level 7, matching the main card's type, gives "1" + "4" + "1" + "12" + "007" =
        /// "14112007". Sort is not zero padded.
        /// </summary>
        public string SortChangeName(string id)
        {
            string isSS = "1";
            string baseHeroQuality = string.Empty;
            string mainCardUnit = "0";
            string baseHeroSort = string.Empty;
            string level = string.Empty;

            protocol.HeroDTO heroDTO = heroDAO.GetHeroById(id);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);

            if (baseHeroConfig.Type == -1)
            {
                isSS = "2";
            }
            baseHeroQuality = baseHeroConfig.Quality.ToString();
            // The match part stays "0" when MainId is empty or does not resolve to an owned hero,
            // so with no main card selected no card gets the "1".
            if (DataModule.Instance().MyHeroDAO.GetHeroById(Instance().MainId) != null)
            {
                int mainCardUnitNum = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(Instance().MainId).ConfigId).Type;
                if (baseHeroConfig.Type == mainCardUnitNum)
                {
                    mainCardUnit = "1";
                }
            }
            baseHeroSort = baseHeroConfig.Sort.ToString();
            int levelName = heroDTO.Level;
            // Hundreds, tens and units digits are joined, so level 7 becomes "007" and level 45
            // becomes "045".
            level = ((int)(levelName / 100)).ToString() + ((int)(levelName % 100 / 10)).ToString() + ((int)(levelName % 10)).ToString();

            return isSS + baseHeroQuality + mainCardUnit + baseHeroSort + level;
        }

        /// <summary>
        /// Total experience already spent to bring this card from level 1 to its current level,
        /// summing GrowCost[0] through GrowCost[Level-2]. With GrowCost [100, 200, 300] a level 3
        /// card yields 100 + 200 = 300, and a level 1 card yields 0. GrowCost must have at least
        /// Level-1 entries.
        /// </summary>
        private int GetExpByLevel(string id)
        {
            int expCount = 0;

            protocol.HeroDTO heroDTO = heroDAO.GetHeroById(id);
            List<int> strengthenExp = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId).GrowCost;

            for (int i = 0; i < heroDTO.Level - 1; i++)
            {
                expCount = expCount + strengthenExp[i];
            }

            return expCount;
        }

        /// <summary>
        /// Predicts the level MainId will reach after absorbing every card in StrengthenList. The
        /// main card's lifetime experience (current Exp plus GetExpByLevel) and each fodder card's
        /// contribution are added together, then GrowCost steps are paid off in order. The level is
        /// the index of the first step that cannot be paid, plus one.
        /// </summary>
        public int GetLevelByExp()
        {
            int expCount = heroDAO.GetHeroById(MainId).Exp + GetExpByLevel(MainId);
            string mainHeroConfigId = heroDAO.GetHeroById(MainId).ConfigId;

            List<string> levelUpHeroArry = StrengthenList;
            for (int i = 0; i < levelUpHeroArry.Count; i++)
            {
                string levelUpHeroConfigId = heroDAO.GetHeroById(levelUpHeroArry[i]).ConfigId;
                // The type bonus stays 1 when the fodder shares the main card's type or the
                // fodder's type is -1. Otherwise it is the ExpRate value for the fodder's quality,
                // and unknown qualities keep 1. GetWreck applies the same rule for the cost.
                double strengthenUnitRate = 1;
                BaseHeroConfig levelUpHeroConfig = Config.Instance().GetBaseHeroConfig(levelUpHeroConfigId);
                if (!Config.Instance().GetBaseHeroConfig(mainHeroConfigId).Type.Equals(levelUpHeroConfig.Type) && levelUpHeroConfig.Type != -1)
                {
                    switch (Config.Instance().GetBaseHeroConfig(levelUpHeroConfigId).Quality)
                    {
                        case 1:
                            strengthenUnitRate = Config.Instance().GetConfigDoubleValue("ExpRateC");
                            break;
                        case 2:
                            strengthenUnitRate = Config.Instance().GetConfigDoubleValue("ExpRateB");
                            break;
                        case 3:
                            strengthenUnitRate = Config.Instance().GetConfigDoubleValue("ExpRateA");
                            break;
                        case 4:
                            strengthenUnitRate = Config.Instance().GetConfigDoubleValue("ExpRateAP");
                            break;
                        case 5:
                            strengthenUnitRate = Config.Instance().GetConfigDoubleValue("ExpRateS");
                            break;
                        default:
                            break;
                    }
                }

                string cardIDStrengthen = StrengthenList[i];
                // Mathf.Round applies only to the fodder's lifetime experience. That value is
                // scaled by CommonExpRate, and GrowUp times the type bonus is added; the int cast
                // then truncates. For example, 250 experience at rate 0.8 plus GrowUp 50 at bonus
                // 1.5 gives 200 + 75 = 275.
                expCount += (int)(Mathf.Round(heroDAO.GetHeroById(cardIDStrengthen).Exp + GetExpByLevel(cardIDStrengthen)) * Config.Instance().GetConfigDoubleValue("CommonExpRate")
                                  + Config.Instance().GetBaseHeroConfig(levelUpHeroConfigId).GrowUp * strengthenUnitRate) * 10 / 10;
            }

            // With GrowCost [100, 200, 300] and 350 total experience: 350 pays 100 leaving 250,
            // 250 pays 200 leaving 50, 50 cannot pay 300, so the result is 3.
            List<int> addUpExp = Config.Instance().GetBaseHeroConfig(mainHeroConfigId).GrowCost;
            for (int i = 0; i < addUpExp.Count; i++)
            {
                if (expCount >= addUpExp[i])
                {
                    expCount -= addUpExp[i];
                }
                else
                {
                    return i + 1;
                }
            }

            // Reached only when every step is paid, which means the predicted level is the cap,
            // GrowCost.Count + 1.
            return addUpExp.Count + 1;
        }

        /// <summary>
        /// Cost of fusing the selected cards. Each card is priced with the same formula
        /// GetLevelByExp uses for experience, but the truncated value is then rounded down to a
        /// multiple of ten. The total is capped at the experience the main card can still absorb
        /// before reaching its cap.
        /// </summary>
        public int GetStrengthenCost()
        {
            int growCost = 0;
            string mainHeroConfigId = heroDAO.GetHeroById(MainId).ConfigId;
            for (int i = 0; i < StrengthenList.Count; i++)
            {
                string levelUpHeroConfigId = heroDAO.GetHeroById(StrengthenList[i]).ConfigId;
                string strengthenId = StrengthenList[i];
                // Integer division and then multiplication floor the value to tens. For example, a
                // contribution of 275.6 becomes 275 after the cast and then 270.
                growCost += (int)(Mathf.Round(heroDAO.GetHeroById(strengthenId).Exp + GetExpByLevel(strengthenId)) * Config.Instance().GetConfigDoubleValue("CommonExpRate")
                    + Config.Instance().GetBaseHeroConfig(levelUpHeroConfigId).GrowUp * GetWreck(strengthenId)) / 10 * 10;
            }
            int growUpCount = 0;
            List<int> CardGrowUpCounts = Config.Instance().GetBaseHeroConfig(mainHeroConfigId).GrowCost;
            for (int i = 0; i < CardGrowUpCounts.Count; i++)
            {
                growUpCount += CardGrowUpCounts[i];
            }
            // Remaining room equals the sum of all GrowCost steps minus the main card's lifetime
            // experience. For example, steps summing to 600 with 350 already earned leave 250.
            growUpCount -= heroDAO.GetHeroById(MainId).Exp + GetExpByLevel(MainId);

            // When fodder would overshoot the cap, the cost covers only the experience that can
            // still be used. In the example, a raw cost of 270 against room of 250 is charged as
            // 250.
            if (growUpCount < growCost)
            {
                growCost = growUpCount;
            }

            return growCost;
        }

        /// <summary>
        /// Type bonus for one fodder card against MainId. It follows the same rule as the inline
        /// switch in GetLevelByExp, so the predicted level and the cost only agree while both stay
        /// the same.
        /// </summary>
        private double GetWreck(string id)
        {
            BaseHeroConfig levelUpHeroConfig = Config.Instance().GetBaseHeroConfig(heroDAO.GetHeroById(id).ConfigId);
            BaseHeroConfig mainHeroConfig = Config.Instance().GetBaseHeroConfig(heroDAO.GetHeroById(MainId).ConfigId);
            if (levelUpHeroConfig.Type != mainHeroConfig.Type && levelUpHeroConfig.Type != -1)
            {
                switch (levelUpHeroConfig.Quality)
                {
                    case 1:
                        return (double)Config.Instance().GetConfigDoubleValue("ExpRateC");
                    case 2:
                        return (double)Config.Instance().GetConfigDoubleValue("ExpRateB");
                    case 3:
                        return (double)Config.Instance().GetConfigDoubleValue("ExpRateA");
                    case 4:
                        return (double)Config.Instance().GetConfigDoubleValue("ExpRateAP");
                    case 5:
                        return (double)Config.Instance().GetConfigDoubleValue("ExpRateS");
                    default:
                        return 1;
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Bar value for one ability of the dice the player currently uses. The Number entry at the
        /// dice's level (index level-1) is divided by the HeroSliderMax config value. For example,
        /// Number[2] = 6 with a maximum of 2 gives 3.0 for a level 3 dice. The result is 0 when no
        /// ability of that type is listed.
        /// </summary>
        public float GetDiceSliderValue(string type)
        {
            DiceDTO diceDTO = DataModule.Instance().MyDiceDAO.GetDice(DataModule.Instance().MySelfDAO.UseDiceId);
            int diceLevel = diceDTO.Level;
            BaseDiceConfig baseDiceConfig = Config.Instance().GetBaseDiceConfig(diceDTO.ConfigId);
            List<DiceAbilitySubConfig> diceAbilitySubConfig = baseDiceConfig.AbilityList;
            foreach (DiceAbilitySubConfig config in diceAbilitySubConfig)
            {
                if (config.Type.Equals(type))
                {
                    return (float)config.Number[diceLevel - 1] / (float)Config.Instance().GetConfigDoubleValue("HeroSliderMax");
                }
            }
            return 0;
        }

        /// <summary>
        /// Same scaling for a hero config's displayed ability: propertyIdx selects the entry and
        /// level must be at least 1 because Number is indexed by level-1.
        /// </summary>
        public float GetPropertySliderValue(string configId, int level, int propertyIdx)
        {
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(configId);
            return (float)baseHeroConfig.DisplayAbilityList[propertyIdx].Number[level - 1] / (float)Config.Instance().GetConfigDoubleValue("HeroSliderMax");
        }

        /// <summary>
        /// Picks the bar sprite from the one-unit band the value falls in, so 0.5 and 1.0 both use
        /// band one and 2.4 uses band three. All values above 3 share one sprite. GetSliderSprite
        /// and GetSliderSpriteName return the same mapping.
        /// </summary>
        public string GetSliderSprite(float sliderValue)
        {
            if (sliderValue <= 1f)
            {
                return "Common04_Progress_03";
            }
            else if (sliderValue > 1 && sliderValue <= 2f)
            {
                return "Common04_Progress_02";
            }
            else if (sliderValue > 2 && sliderValue <= 3f)
            {
                return "Common04_Progress_04";
            }
            else if (sliderValue > 3 && sliderValue <= 4f)
            {
                return "Common04_Progress_01";
            }
            else
            {
                return "Common04_Progress_01";
            }
        }

        public string GetSliderSpriteName(float sliderValue)
        {
            if (sliderValue <= 1f)
            {
                return "Common04_Progress_03";
            }
            else if (sliderValue > 1 && sliderValue <= 2f)
            {
                return "Common04_Progress_02";
            }
            else if (sliderValue > 2 && sliderValue <= 3f)
            {
                return "Common04_Progress_04";
            }
            else if (sliderValue > 3 && sliderValue <= 4f)
            {
                return "Common04_Progress_01";
            }
            else
            {
                return "Common04_Progress_01";
            }
        }

        /// <summary>
        /// Fill amount within the current band, to pair with the sprite above: 2.4 gives about 0.4
        /// and exactly 2.0 gives 1.0, a full bar in band two. Values above 4 are returned
        /// unchanged.
        /// </summary>
        public float GetSliderValue(float sliderValue)
        {
            if (sliderValue <= 1f)
            {
                return sliderValue;
            }
            else if (sliderValue > 1 && sliderValue <= 2f)
            {
                return sliderValue - 1f;
            }
            else if (sliderValue > 2 && sliderValue <= 3f)
            {
                return sliderValue - 2f;
            }
            else if (sliderValue > 3 && sliderValue <= 4f)
            {
                return sliderValue - 3f;
            }
            else
            {
                return sliderValue;
            }
        }

        /// <summary>
        /// Does nothing when the card is already the equipped one. Otherwise EquipId is updated
        /// before the request goes out, so the client shows the new card without waiting for the
        /// reply. id must not be null because Equals is called on it.
        /// </summary>
        public void EquipHeroReq(string id)
        {
            if (id.Equals(equipId))
            {
                return;
            }
            C2SEquipHero req = new C2SEquipHero();
            req.EquipId = id;
            EquipId = id;
            Net.Instance().SendChannelMessage(req, C2SEquipHero.GetProtocolType());
        }

        /// <summary>
        /// MainId must resolve to an owned hero before this call, because its level is read first.
        /// The fodder ids go into a hash set, so a duplicated id in StrengthenList is sent once.
        /// </summary>
        public void FusionHeroReq()
        {
            StrengthenAgoLevel = DataModule.Instance().MyHeroDAO.GetHeroById(MainId).Level;
            C2SFusionHero req = new C2SFusionHero();
            req.MainHero = MainId;
            req.AdditionalHero = new THashSet<string>();

            for (int i = 0; i < StrengthenList.Count; i++)
            {
                req.AdditionalHero.Add(StrengthenList[i]);
            }

            Net.Instance().SendChannelMessage(req, C2SFusionHero.GetProtocolType());
        }

        /// <summary>
        /// Sends exactly two ids in slot order, whatever the slots hold, including empty strings
        /// left by StrengthenMixGroupClear.
        /// </summary>
        public void UpgradeHeroReq()
        {
            C2SUpgradeHero req = new C2SUpgradeHero();
            req.Heros = new List<string>();
            req.Heros.Add(StrengthenMixGroup[0]);
            req.Heros.Add(StrengthenMixGroup[1]);

            Net.Instance().SendChannelMessage(req, C2SUpgradeHero.GetProtocolType());
        }

        /// <summary>
        /// Returns seven entries whose order callers depend on: background, outline, level and
        /// name-plate sprite names (all built from the same quality and type prefix), then the hero
        /// name, the half-body icon name, and the level as text.
        /// </summary>
        public List<string> GetHalfHeroSpriteName(int level, BaseHeroConfig heroConfig)
        {
            List<string> spriteList = new List<string>();
            string bgSprite = zillionaire.uicommon.UIZillionaireCommon.GetPlayerSprite(heroConfig.Quality, heroConfig.Type) + "BgHalf";
            spriteList.Add(bgSprite);
            string outSprite = zillionaire.uicommon.UIZillionaireCommon.GetPlayerSprite(heroConfig.Quality, heroConfig.Type) + "OutHalf";
            spriteList.Add(outSprite);
            string levelSprite = zillionaire.uicommon.UIZillionaireCommon.GetPlayerSprite(heroConfig.Quality, heroConfig.Type) + "Level";
            spriteList.Add(levelSprite);
            string nameSprite = zillionaire.uicommon.UIZillionaireCommon.GetPlayerSprite(heroConfig.Quality, heroConfig.Type) + "Text";
            spriteList.Add(nameSprite);
            spriteList.Add(heroConfig.Name);
            spriteList.Add(heroConfig.Icon + "Half");
            spriteList.Add(level.ToString());
            return spriteList;
        }

        /// <summary>
        /// Type -1 takes priority over quality, so a quality 5 card of type -1 yields 2, not 1.
        /// Quality 4 yields 0, quality 5 yields 1, and all other cards yield -1.
        /// </summary>
        public int GetGfxId(int quality, int type)
        {
            if (type == -1)
            {
                return 2;
            }
            else if (quality == 4)
            {
                return 0;
            }
            else if (quality == 5)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        public List<string> QualityCEmbedHeroList
        {
            get
            {
                return qualityCEmbedHeroList;
            }
        }

        public List<string> QualityBEmbedHeroList
        {
            get
            {
                return qualityBEmbedHeroList;
            }
        }

        public List<string> QualityAEmbedHeroList
        {
            get
            {
                return qualityAEmbedHeroList;
            }
        }

        public List<string> QualityAPEmbedHeroList
        {
            get
            {
                return qualityAPEmbedHeroList;
            }
        }

        public List<string> QualitySEmbedHeroList
        {
            get
            {
                return qualitySEmbedHeroList;
            }
        }

        public List<string> NotClickQualityCEmbedHeroList
        {
            get
            {
                return notClickQualityCEmbedHeroList;
            }
        }

        public List<string> NotClickQualityBEmbedHeroList
        {
            get
            {
                return notClickQualityBEmbedHeroList;
            }
        }

        public List<string> NotClickQualityAEmbedHeroList
        {
            get
            {
                return notClickQualityAEmbedHeroList;
            }
        }

        public List<string> NotClickQualityAPEmbedHeroList
        {
            get
            {
                return notClickQualityAPEmbedHeroList;
            }
        }

        public List<string> NotClickQualitySEmbedHeroList
        {
            get
            {
                return notClickQualitySEmbedHeroList;
            }
        }

        /// <summary>
        /// Runs its loop only while the C list is empty; after the first fill the lists stay as
        /// built. Each album id goes into the full list and into the not-clicked list for its
        /// quality, in the order ConfigMap enumerates its keys. Every album's hero config id is
        /// recorded regardless of quality.
        /// </summary>
        public void InitQualityEmbedHeroList()
        {
            if (QualityCEmbedHeroList.Count > 0)
            {
                return;
            }
            foreach (string id in Config.Instance().AlbumMap.ConfigMap.Keys)
            {
                AlbumConfig albumConfig = Config.Instance().AlbumMap.ConfigMap[id];
                allEmbedHeroConfigId.Add(albumConfig.HeroId);
                switch (albumConfig.Quality)
                {
                    case 1:
                        QualityCEmbedHeroList.Add(albumConfig.Id);
                        NotClickQualityCEmbedHeroList.Add(albumConfig.Id);
                        break;
                    case 2:
                        QualityBEmbedHeroList.Add(albumConfig.Id);
                        NotClickQualityBEmbedHeroList.Add(albumConfig.Id);
                        break;
                    case 3:
                        QualityAEmbedHeroList.Add(albumConfig.Id);
                        NotClickQualityAEmbedHeroList.Add(albumConfig.Id);
                        break;
                    case 4:
                        QualityAPEmbedHeroList.Add(albumConfig.Id);
                        NotClickQualityAPEmbedHeroList.Add(albumConfig.Id);
                        break;
                    case 5:
                        QualitySEmbedHeroList.Add(albumConfig.Id);
                        NotClickQualitySEmbedHeroList.Add(albumConfig.Id);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Quality is 1 to 5; any other value returns null, so callers must check the result.
        /// </summary>
        public List<string> GetInitQualityHeroList(int quality)
        {
            switch (quality)
            {
                case 1:
                    return QualityCEmbedHeroList;
                case 2:
                    return QualityBEmbedHeroList;
                case 3:
                    return QualityAEmbedHeroList;
                case 4:
                    return QualityAPEmbedHeroList;
                case 5:
                    return QualitySEmbedHeroList;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Finds the lowest-level owned copy of the album's hero, skipping the hero whose id
        /// matches MySelfDAO.HeroId. The search starts from 100, so copies at level 100 or above
        /// are never picked, and on a level tie the first in list order is kept. Returns null when
        /// no copy qualifies.
        /// </summary>
        public protocol.HeroDTO GetHeroCanEmbed(string albumConfigId)
        {
            HeroDTO heroDTO = null;
            int val = 100;
            for (int i = 0; i < DataModule.Instance().MyHeroDAO.HeroDTOList.Count; i++)
            {
                if (Config.Instance().GetAlbumConfig(albumConfigId).HeroId.Equals(DataModule.Instance().MyHeroDAO.HeroDTOList[i].ConfigId))
                {
                    if (!DataModule.Instance().MyHeroDAO.HeroDTOList[i].Id.Equals(DataModule.Instance().MySelfDAO.HeroId))
                    {
                        if (DataModule.Instance().MyHeroDAO.HeroDTOList[i].Level < val)
                        {
                            heroDTO = DataModule.Instance().MyHeroDAO.HeroDTOList[i];
                            val = DataModule.Instance().MyHeroDAO.HeroDTOList[i].Level;
                        }
                    }
                }
            }
            return heroDTO;
        }

        /// <summary>
        /// Name of the ability that the album's embed reward raises, looked up through the reward's
        /// Type.
        /// </summary>
        public string GetEmbedRewardPropertyName(string configId)
        {
            AlbumConfig albumConfig = Config.Instance().GetAlbumConfig(configId);
            EquipRewardConfig config = albumConfig.EquipReward;
            return Config.Instance().GetAbilityConfig(config.Type).AbilityName;
        }

        /// <summary>
        /// Amount of the album's embed reward, paired with the name above.
        /// </summary>
        public int GetEmbedRewardProperty(string configId)
        {
            AlbumConfig albumConfig = Config.Instance().GetAlbumConfig(configId);
            EquipRewardConfig config = albumConfig.EquipReward;
            return config.Number;
        }

        public string EmbedConfigId
        {
            get { return embedConfigId; }
            set { embedConfigId = value; }
        }

        public string EmbedHeroId
        {
            get { return embedHeroId; }
            set { embedHeroId = value; }
        }

        /// <summary>
        /// Sends the album stored in EmbedConfigId, so the album screen has to set that first. The
        /// hero id is kept in EmbedHeroId, and the expected reply type is passed along with the
        /// request.
        /// </summary>
        public void EmbedHeroReq(string heroId)
        {
            EmbedHeroId = heroId;
            C2SEmbedHero req = new C2SEmbedHero();
            req.AlbumConfigId = EmbedConfigId;
            req.HeroId = heroId;
            Net.Instance().SendChannelMessage(req, C2SEmbedHero.GetProtocolType(), typeof(S2CEmbedHero));
        }

        /// <summary>
        /// One entry per task of the album, with an empty string at positions that cannot be
        /// claimed (the shape getCanStarTask produces). StarHeroReq reads it, so it must be set
        /// before that call.
        /// </summary>
        public List<string> CanStarTaskList
        {
            get;
            set;
        }

        public string StarAlbumId
        {
            get
            {
                return starAlbumId;
            }
            set
            {
                starAlbumId = value;
            }
        }

        /// <summary>
        /// Stores the album in StarAlbumId and sends every non-empty task id from CanStarTaskList
        /// as a set.
        /// </summary>
        public void StarHeroReq(string albumId)
        {
            StarAlbumId = albumId;
            C2SEmbedStar req = new C2SEmbedStar();
            req.AlbumConfigId = albumId;
            req.TaskConfigIds = new THashSet<string>();
            for (int i = 0; i < CanStarTaskList.Count; i++)
            {
                if (!CanStarTaskList[i].Equals(string.Empty))
                {
                    req.TaskConfigIds.Add(CanStarTaskList[i]);
                }
            }
            Net.Instance().SendChannelMessage(req, C2SEmbedStar.GetProtocolType(), typeof(S2CEmbedStar));
        }

        /// <summary>
        /// Returns the 1-based positions i whose entry canStarList[i] is one of the album's tasks.
        /// For example, ["", "t2", ""] against tasks [t1, t2, t3] gives [2]. canStarList needs at
        /// least as many entries as the album has tasks.
        /// </summary>
        public List<int> getStarTaskPos(string albumConfigId, List<string> canStarList)
        {
            List<int> posList = new List<int>();
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            for (int i = 0; i < taskList.Count; i++)
            {
                if (taskList.Contains(canStarList[i]))
                {
                    posList.Add(i + 1);
                }
            }
            return posList;
        }

        /// <summary>
        /// Locates an album in its quality list as a 1-based page and slot. For example, index 13
        /// with 6 per page gives page 13/6+1 = 3 and slot 13%6+1 = 2. If the album is not found,
        /// the index stays 0, giving page 1 slot 1. The quality lists must already be filled by
        /// InitQualityEmbedHeroList.
        /// </summary>
        public List<int> GetEmbedHeroPos(string albumConfigId, int perPageCount)
        {
            List<int> posList = new List<int>();
            List<string> canEmbedHeroList = null;
            switch (Config.Instance().GetAlbumConfig(albumConfigId).Quality)
            {
                case 1:
                    canEmbedHeroList = QualityCEmbedHeroList;
                    break;
                case 2:
                    canEmbedHeroList = QualityBEmbedHeroList;
                    break;
                case 3:
                    canEmbedHeroList = QualityAEmbedHeroList;
                    break;
                case 4:
                    canEmbedHeroList = QualityAPEmbedHeroList;
                    break;
                case 5:
                    canEmbedHeroList = QualitySEmbedHeroList;
                    break;
                default:
                    break;
            }
            int count = 0;
            for (int i = 0; i < canEmbedHeroList.Count; i++)
            {
                if (canEmbedHeroList[i].Equals(albumConfigId))
                {
                    count = i;
                }
            }
            posList.Add(count / perPageCount + 1);
            posList.Add(count % perPageCount + 1);
            return posList;
        }

        /// <summary>
        /// Returns two numbers: the album's task count first, then how many of those tasks are
        /// finished.
        /// </summary>
        public List<int> GetStarsCount(string albumConfigId)
        {
            List<int> countList = new List<int>();
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            countList.Add(taskList.Count);
            int count = 0;
            for (int i = 0; i < taskList.Count; i++)
            {
                if (DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i]))
                {
                    count++;
                }
            }
            countList.Add(count);
            return countList;
        }

        /// <summary>
        /// Lights the first N stars, where N is the number of finished tasks, and leaves the rest
        /// dark. Positions do not follow which task was finished; getStarListOnReward does that.
        /// </summary>
        public List<string> getStarListOnHero(string albumConfigId)
        {
            List<string> spriteList = new List<string>();
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            int count = taskList.Count;
            int haveCount = 0;
            for (int i = 0; i < count; i++)
            {
                if (DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i]))
                {
                    haveCount++;
                }
            }
            for (int i = 0; i < count; i++)
            {
                if (i < haveCount)
                {
                    spriteList.Add("Booklet_Icon_StarLight");
                }
                else
                {
                    spriteList.Add("Booklet_Icon_StarDark");
                }
            }
            return spriteList;
        }

        /// <summary>
        /// Per-task marks in task order: a checkmark where that task is finished and a dark star
        /// where it is not.
        /// </summary>
        public List<string> getStarListOnReward(string albumConfigId)
        {
            List<string> spriteList = new List<string>();
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            int count = taskList.Count;
            for (int i = 0; i < count; i++)
            {
                if (DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i]))
                {
                    spriteList.Add("HreoUpgrade01_Icon_Checkmark");
                }
                else
                {
                    spriteList.Add("Booklet_Icon_StarDark");
                }
            }
            return spriteList;
        }

        /// <summary>
        /// Builds one display line per album task by filling the L and R markers in the task name,
        /// prefixed with a colour tag that differs for finished and unfinished tasks. Rank tasks
        /// replace "L/R" as a whole with one of two translated texts, picked by whether the current
        /// value is at most TaskLimit01. Other tasks show progress over the limit.
        /// </summary>
        public List<string> getRewardLabelList(string albumConfigId)
        {
            List<string> rewardLisetList = new List<string>();
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            for (int i = 0; i < taskList.Count; i++)
            {
                string haveDone = string.Empty;
                if (DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i]))
                {
                    haveDone = "[ffffff]";
                }
                else
                {
                    haveDone = "[9cca46]";
                }
                int taskType = Config.Instance().GetTaskConfig(taskList[i]).TaskType;
                if (taskType == Config.Instance().GetConfigIntValue("ServerRankNumber")
                    || taskType == Config.Instance().GetConfigIntValue("ServerRankPercent"))
                {
                    if (GetTaskSchedule(taskList[i]) <= Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01)
    	            {
                        rewardLisetList.Add(Config.Instance().GetTaskConfig(taskList[i]).TaskName.Replace("L/R", haveDone + Config.Instance().GetTransateConfig("2040010").Description + "[ffffff]"));
    	            }
                    else
    	            {
                       rewardLisetList.Add(Config.Instance().GetTaskConfig(taskList[i]).TaskName.Replace("L/R", haveDone + Config.Instance().GetTransateConfig("2040011").Description + "[ffffff]"));
    	            }
                    
                }
                else
                {
                    // Progress shown is capped at the limit. For example, 15 out of a limit of 10
                    // displays as 10.
                    int temp = GetTaskSchedule(taskList[i]) <= Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01 ? 
                                GetTaskSchedule(taskList[i]) : Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01;
                    // Every "L" is replaced before every "R", each across the whole name string.
                    rewardLisetList.Add(Config.Instance().GetTaskConfig(taskList[i]).TaskName.Replace("L", haveDone + zillionaire.uicommon.UIZillionaireCommon.ConvertNumber2String(temp))
                        .Replace("R", zillionaire.uicommon.UIZillionaireCommon.ConvertNumber2String(Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01) + "[ffffff]"));
                }
            }
            return rewardLisetList;
        }

        /// <summary>
        /// Reward amount of each task as a string, in task order.
        /// </summary>
        public List<string> GetRewardPropertyList(string albumConfigId)
        {
            List<string> rewardPropertyList = new List<string>();
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            for (int i = 0; i < taskList.Count; i++)
            {
                rewardPropertyList.Add(Config.Instance().GetTaskConfig(taskList[i]).TaskReward.Number.ToString());
            }
            return rewardPropertyList;
        }

        /// <summary>
        /// Number of finished tasks in the album, the same value as the second entry of
        /// GetStarsCount.
        /// </summary>
        public int GetHaveDoneTaskCount(string albumConfigId)
        {
            int count = 0;
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            for (int i = 0; i < taskList.Count; i++)
            {
                if (DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i]))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns one entry per task, in task order: the task id when its star can be claimed now,
        /// or an empty string. Normal tasks qualify at progress ≥ TaskLimit01. The two rank types
        /// are checked a second time and overwritten with progress ≤ TaskLimit01, since a smaller
        /// rank value is better. Finished tasks never qualify.
        /// </summary>
        public List<string> getCanStarTask(string albumConfigId)
        {
            List<string> listCanStarTask = new List<string>();
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            for (int i = 0; i < taskList.Count; i++)
            {
                if (GetTaskSchedule(taskList[i]) >= Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01
                    && !DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i]))
                {
                    listCanStarTask.Add(taskList[i]);
                }
                else
                {
                    listCanStarTask.Add(string.Empty);
                }
                int taskType = Config.Instance().GetTaskConfig(taskList[i]).TaskType;
                if (taskType == Config.Instance().GetConfigIntValue("ServerRankNumber")
                    || taskType == Config.Instance().GetConfigIntValue("ServerRankPercent"))
                {
                    if (GetTaskSchedule(taskList[i]) <= Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01
                    && !DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i]))
                    {
                        listCanStarTask[i] = taskList[i] ;
                    }
                    else
                    {
                        listCanStarTask[i] = string.Empty ;
                    }
                }
            }
            return listCanStarTask;
        }

        /// <summary>
        /// Same claim rule as getCanStarTask, with the extra condition that the album must already
        /// be embedded (listed in AlbumConfigId). Returns true at the first claimable task.
        /// </summary>
        private bool IsHaveStarTask(string albumConfigId)
        {
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            for (int i = 0; i < taskList.Count; i++)
            {
                int taskType = Config.Instance().GetTaskConfig(taskList[i]).TaskType;
                if (taskType == Config.Instance().GetConfigIntValue("ServerRankNumber")
                    || taskType == Config.Instance().GetConfigIntValue("ServerRankPercent"))
                {
                    if (GetTaskSchedule(taskList[i]) <= Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01
                    && !DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i])
                    && DataModule.Instance().MyTaskDAO.AlbumConfigId.Contains(albumConfigId))
                    {
                        return true;
                    }
                }
                else
                {
                    if (GetTaskSchedule(taskList[i]) >= Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01
                    && !DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i])
                    && DataModule.Instance().MyTaskDAO.AlbumConfigId.Contains(albumConfigId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the tasks that meet the same rule as IsHaveStarTask, so an album that is not
        /// embedded always yields 0.
        /// </summary>
        public int CanStarTaskCount(string albumConfigId)
        {
            int count = 0;
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            for (int i = 0; i < taskList.Count; i++)
            {
                int taskType = Config.Instance().GetTaskConfig(taskList[i]).TaskType;
                if (taskType == Config.Instance().GetConfigIntValue("ServerRankNumber")
                    || taskType == Config.Instance().GetConfigIntValue("ServerRankPercent"))
                {
                    if (GetTaskSchedule(taskList[i]) <= Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01
                    && !DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i])
                    && DataModule.Instance().MyTaskDAO.AlbumConfigId.Contains(albumConfigId))
                    {
                        count++;
                    }
                }
                else
                {
                    if (GetTaskSchedule(taskList[i]) >= Config.Instance().GetTaskConfig(taskList[i]).TaskLimit01
                    && !DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i])
                    && DataModule.Instance().MyTaskDAO.AlbumConfigId.Contains(albumConfigId))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Current progress value for a task. Its type is compared against task-type numbers read
        /// from config by name, and the first branch that matches decides. A type that matches no
        /// branch yields 0.
        /// </summary>
        private int GetTaskSchedule(string taskConfigId)
        {
            int taskType = Config.Instance().GetTaskConfig(taskConfigId).TaskType;
            int schedule = 0;
            TaskConfig taskConfig = Config.Instance().GetTaskConfig(taskConfigId);
            if (taskType == Config.Instance().GetConfigIntValue("EmbedCard"))
            {
                // Embed tasks count every album the player has embedded.
                schedule = (int)DataModule.Instance().MyTaskDAO.AlbumConfigId.Count;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CompleteSingleBattle")
                       || taskType == Config.Instance().GetConfigIntValue("CompleteGroupBattle")
                       || taskType == Config.Instance().GetConfigIntValue("WinSingleBattle")
                       || taskType == Config.Instance().GetConfigIntValue("WinGroupBattle")
                       || taskType == Config.Instance().GetConfigIntValue("DrawItemTimes")
                       || taskType == Config.Instance().GetConfigIntValue("DrawCardTimes"))
            {
                // Counter-type tasks report the full limit once finished. Otherwise the recorded
                // counter for this task under its type is used, and a missing counter yields 0.
                if (DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskConfigId))
                {
                    schedule = (int)(Config.Instance().GetTaskConfig(taskConfigId).TaskLimit01);
                }
                else
                {
                    if (!DataModule.Instance().MyTaskDAO.RecordedTasks[taskType].TryGetValue(taskConfigId, out schedule))
                    {
                        schedule = 0;
                    }
                }
            }
            else if (taskType == Config.Instance().GetConfigIntValue("PointOfAbility"))
            {
                // Ability point tasks add the points from dice, from heroes and from album and
                // star rewards for the ability named in TaskLimit02.
                schedule = DataModule.Instance().MyDiceDAO.GetAbilityPoint(taskConfig.TaskLimit02) +
                           DataModule.Instance().MyHeroDAO.GetAbilityPoint(taskConfig.TaskLimit02) +
                           GetEmbedAndStarAbility(taskConfig.TaskLimit02);
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfFriends"))
            {
                schedule = (int)DataModule.Instance().MyFriendDAO.FriendsInfo.Count;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfCCard"))
            {
                schedule = (int)DataModule.Instance().MyHeroDAO.GetHeroListExceptExpCardsByQuality(1).Count;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfBCard"))
            {
                schedule = (int)DataModule.Instance().MyHeroDAO.GetHeroListExceptExpCardsByQuality(2).Count;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfACard"))
            {
                schedule = (int)DataModule.Instance().MyHeroDAO.GetHeroListExceptExpCardsByQuality(3).Count;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfApCard"))
            {
                schedule = (int)DataModule.Instance().MyHeroDAO.GetHeroListExceptExpCardsByQuality(4).Count;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfSCard"))
            {
                schedule = (int)DataModule.Instance().MyHeroDAO.GetHeroListExceptExpCardsByQuality(5).Count;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfDice"))
            {
                schedule = (int)DataModule.Instance().MyDiceDAO.DiceDTOList.Count;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("LevelOfDice"))
            {
                // TaskLimit02 holds a dice config id. Not owning that dice yields 0.
                DiceDTO diceDTO = DataModule.Instance().MyDiceDAO.GetDiceByConfig(taskConfig.TaskLimit02);
                schedule = (diceDTO == null ? 0 : diceDTO.Level);
            }
            else if (taskType == Config.Instance().GetConfigIntValue("PossessItem"))
            {
                // Possession tasks yield only 0 or 1, no matter how many copies of the item are
                // held.
                ItemDTO item = DataModule.Instance().MyItemDAO.GetItemByConfigId(taskConfig.TaskLimit02);
                if (item == null)
                {
                    schedule = 0;
                }
                else
                {
                    schedule = 1;
                }
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CheckInTimes"))
            {
                schedule = DataModule.Instance().MySelfDAO.CheckInDays;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("ServerRankNumber"))
            {
                schedule = DataModule.Instance().MySelfDAO.CurrentRank;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("ServerRankPercent"))
            {
                // Rank as a whole-number percentage of the population. For example, rank 37 of 500
                // gives 3700/500 = 7. An unranked player or an empty population yields 100.
                if (DataModule.Instance().MySelfDAO.Population != 0 && DataModule.Instance().MySelfDAO.CurrentRank > 0)
                {
                    schedule = DataModule.Instance().MySelfDAO.CurrentRank * 100 / DataModule.Instance().MySelfDAO.Population;
                }
                else
                {
                    schedule = 100;
                }
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfCoins"))
            {
                schedule = DataModule.Instance().MySelfDAO.Gold;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfDiamonds"))
            {
                schedule = DataModule.Instance().MySelfDAO.Diamond;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("LevelOfGamer"))
            {
                schedule = DataModule.Instance().MySelfDAO.Level;
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfEmbedCCard"))
            {
                // The album counters are indexed by quality 1 to 5, in the same order as the
                // quality lists.
                schedule = (int)DataModule.Instance().MyTaskDAO.AlbumedCounter[1];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfEmbedBCard"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.AlbumedCounter[2];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfEmbedACard"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.AlbumedCounter[3];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfEmbedApCard"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.AlbumedCounter[4];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfEmbedSCard"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.AlbumedCounter[5];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfCStars"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[1];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfBStars"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[2];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfAStars"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[3];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfApStars"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[4];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfSStars"))
            {
                schedule = (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[5];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfStars"))
            {
                // The overall star total is the sum of the five per-quality finished counters.
                schedule = (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[1]
                            + (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[2]
                            + (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[3]
                            + (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[4]
                            + (int)DataModule.Instance().MyTaskDAO.FinishedTaskCounter[5];
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfCItem"))
            {
                schedule = (int)zillionaire.module.item.ItemModule.Instance().GetItemCountByQuality(1);
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfBItem"))
            {
                schedule = (int)zillionaire.module.item.ItemModule.Instance().GetItemCountByQuality(2);
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfAItem"))
            {
                schedule = (int)zillionaire.module.item.ItemModule.Instance().GetItemCountByQuality(3);
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfApItem"))
            {
                schedule = (int)zillionaire.module.item.ItemModule.Instance().GetItemCountByQuality(4);
            }
            else if (taskType == Config.Instance().GetConfigIntValue("CountOfSItem"))
            {
                schedule = (int)zillionaire.module.item.ItemModule.Instance().GetItemCountByQuality(5);
            }
            return schedule;
        }

        /// <summary>
        /// Sum of the reward amounts of the album's finished tasks.
        /// </summary>
        public int GetHaveStarRewardProperty(string albumConfigId)
        {
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            int starCount = 0;
            for (int i = 0; i < taskList.Count; i++)
            {
                if (DataModule.Instance().MyTaskDAO.FinishedTasks.Contains(taskList[i]))
                {
                    starCount += Config.Instance().GetTaskConfig(taskList[i]).TaskReward.Number;
                }
            }
            return starCount;
        }

        /// <summary>
        /// Takes the ability name from the first task's reward only. An album with no tasks yields
        /// an empty string.
        /// </summary>
        public string GetRewardPropertyName(string albumConfigId)
        {
            List<string> taskList = Config.Instance().GetAlbumConfig(albumConfigId).TaskList;
            string name = string.Empty;
            if (taskList.Count > 0)
            {
                name = Config.Instance().GetAbilityConfig(Config.Instance().GetTaskConfig(taskList[0]).TaskReward.Type).AbilityName;
            }
            return name;
        }

        /// <summary>
        /// On first read the getter fills the list with one zero per quality, the count coming from
        /// the QualityS config value. Callers index it by quality-1, so that value must be at least
        /// the highest quality used. Assigning an empty list causes a refill on the next read.
        /// </summary>
        public List<int> NewCanEmbedCard
        {
            get
            {
                if (newCanEmbedCard.Count == 0)
                {
                    for (int i = 0; i < Config.Instance().GetConfigIntValue("QualityS"); i++)
                    {
                        newCanEmbedCard.Add(0);
                    }
                }
                return newCanEmbedCard;
            }
            set
            { newCanEmbedCard = value; }
        }

        public List<string> CanEmbedHeroList
        {
            get
            {
                return canEmbedHeroList;
            }
            set
            {
                canEmbedHeroList = value;
            }
        }

        /// <summary>
        /// Counts a card as newly embeddable once per hero config, and only when all four
        /// conditions hold: its album is not yet embedded, the config is not already counted, the
        /// card is not the player's current hero, and some album accepts it. The counter is reached
        /// through the lazy getter, so it always has its entries.
        /// </summary>
        public void SetNewCanEmbedCard(string heroId)
        {
            string configId = DataModule.Instance().MyHeroDAO.GetHeroById(heroId).ConfigId;
            string albumConfigId = DataModule.Instance().MyHeroDAO.GetEmbedIdByHeroConfigId(configId);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(configId);
            if (!DataModule.Instance().MyTaskDAO.AlbumConfigId.Contains(albumConfigId)
                && !canEmbedHeroList.Contains(configId)
                && !DataModule.Instance().MySelfDAO.HeroId.Equals(heroId)
                && allEmbedHeroConfigId.Contains(configId))
            {
                NewCanEmbedCard[baseHeroConfig.Quality - 1]++;
                canEmbedHeroList.Add(configId);
            }
        }

        /// <summary>
        /// Undoes SetNewCanEmbedCard for this card's config. The field is indexed directly, which
        /// works because any config added through SetNewCanEmbedCard has already made the lazy
        /// getter fill the list.
        /// </summary>
        public void DeleteNewCanEmbedCard(string heroId)
        {
            string configId = DataModule.Instance().MyHeroDAO.GetHeroById(heroId).ConfigId;
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(configId);
            if (canEmbedHeroList.Contains(configId))
            {
                newCanEmbedCard[baseHeroConfig.Quality - 1]--;
                canEmbedHeroList.Remove(configId);
            }
        }

        /// <summary>
        /// Matching ids are collected first and removed afterwards so that canEmbedHeroList is not
        /// changed while it is being iterated. The quality's counter is then reset to 0.
        /// </summary>
        public void RemoveNewCanEmbedCard(int quality)
        {
            List<string> tmpList = new List<string>();
            for (int i = 0; i < canEmbedHeroList.Count; i++)
            {
                if (Config.Instance().GetBaseHeroConfig(canEmbedHeroList[i]).Quality == quality)
                {
                    tmpList.Add(canEmbedHeroList[i]);
                }
            }
            for (int i = 0; i < tmpList.Count; i++)
            {
                canEmbedHeroList.Remove(tmpList[i]);
            }
            NewCanEmbedCard[quality - 1] = 0;
        }

        /// <summary>
        /// Five buckets, index quality-1, each summing the claimable star counts of albums still in
        /// that quality's not-clicked list. The bucket comes from the quality of the album's hero
        /// config, not from the album's own Quality field.
        /// </summary>
        public List<int> GetNewDoneTaskList()
        {
            List<int> listCount = new List<int>();
            for (int i = 0; i < 5; i++)
            {
                listCount.Add(0);
            }
            foreach (string albumId in Config.Instance().AlbumMap.ConfigMap.Keys)
            {
                int count = CanStarTaskCount(Config.Instance().GetAlbumConfig(albumId).Id);
                string newAlbumId = Config.Instance().GetAlbumConfig(albumId).Id;
                switch (Config.Instance().GetBaseHeroConfig(Config.Instance().GetAlbumConfig(albumId).HeroId).Quality)
                {
                    case 1:
                        if (NotClickQualityCEmbedHeroList.Contains(newAlbumId))
                        {
                            listCount[0] = listCount[0] + count;
                        }
                        break;
                    case 2:
                        if (NotClickQualityBEmbedHeroList.Contains(newAlbumId))
                        {
                            listCount[1] = listCount[1] + count;
                        }
                        break;
                    case 3:
                        if (NotClickQualityAEmbedHeroList.Contains(albumId))
                        {
                            listCount[2] = listCount[2] + count;
                        }
                        break;
                    case 4:
                        if (NotClickQualityAPEmbedHeroList.Contains(newAlbumId))
                        {
                            listCount[3] = listCount[3] + count;
                        }
                        break;
                    case 5:
                        if (NotClickQualitySEmbedHeroList.Contains(newAlbumId))
                        {
                            listCount[4] = listCount[4] + count;
                        }
                        break;
                    default:
                        break;
                }
            }
            return listCount;
        }

        /// <summary>
        /// Total of the five buckets from GetNewDoneTaskList.
        /// </summary>
        public int GetCanStarCount()
        {
            int totalCount = 0;
            for (int i = 0; i < GetNewDoneTaskList().Count; i++)
            {
                totalCount += GetNewDoneTaskList()[i];
            }
            return totalCount;
        }

        /// <summary>
        /// Badge total: claimable stars in albums not yet opened, plus hero configs counted as
        /// newly embeddable.
        /// </summary>
        public int GetNewCardAndStarsCount()
        {
            return GetCanStarCount() + CanEmbedHeroList.Count;
        }

        /// <summary>
        /// Once cleared, a quality's not-clicked list is never refilled, because
        /// InitQualityEmbedHeroList returns early after the first fill. That quality's stars then
        /// stay out of the badge counts.
        /// </summary>
        public void RemoveNewDoneTaskList(int quality)
        {
            switch (quality)
            {
                case 1:
                    NotClickQualityCEmbedHeroList.Clear();
                    break;
                case 2:
                    NotClickQualityBEmbedHeroList.Clear();
                    break;
                case 3:
                    NotClickQualityAEmbedHeroList.Clear();
                    break;
                case 4:
                    NotClickQualityAPEmbedHeroList.Clear();
                    break;
                case 5:
                    NotClickQualitySEmbedHeroList.Clear();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds up the ability of the given type granted by embedded albums and by finished star
        /// tasks. It is the third part of the PointOfAbility progress in GetTaskSchedule.
        /// </summary>
        private int GetEmbedAndStarAbility(string type)
        {
            int star = 0;
            foreach (string tmp in DataModule.Instance().MyTaskDAO.AlbumConfigId)
            {
                if (Config.Instance().GetAlbumConfig(tmp).EquipReward.Type.Equals(type))
                {
                    star = star + Config.Instance().GetAlbumConfig(tmp).EquipReward.Number;
                }
            }

            foreach (string tmp in DataModule.Instance().MyTaskDAO.FinishedTasks)
            {
                if (Config.Instance().GetTaskConfig(tmp).TaskReward.Type.Equals(type))
                {
                    star = star + Config.Instance().GetTaskConfig(tmp).TaskReward.Number;
                }
            }
            return star;
        }

        public string CurQuality
        {
            get;
            set;
        }

        public bool IsGreaterEqualThanA
        {
            get;
            set;
        }
    }
}
