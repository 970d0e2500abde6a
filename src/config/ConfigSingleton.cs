/*
 * Keeps one instance that owns every config table and answers lookups into them. The constructor
 * pairs each table object with its bundle resource id and asset name in configDataList. Callers
 * load those bundles, then run Load as a coroutine. Load parses each table's text asset with the
 * Thrift JSON protocol into that same object, so the getters see the data through their fields.
 * Lookups go through GetConfig, which returns null for a table not yet read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

namespace config
{
    /// <summary>
    /// Singleton holding every config table. ConfigDataList names the asset bundle of each table;
    /// once those bundles are loaded, Load reads each table from its bundle's text asset, written
    /// in Thrift JSON. Getters return null for an id that is not in the table, or when the table is
    /// not loaded yet.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Prefix and suffix of every bundle resource id built by AddConfigData, e.g.
        /// "Assets/Config/" + "TaskConfig" + ".txt".
        /// </summary>
        public static readonly string ConfigResPath = "Assets/Config/";
        public static readonly string ConfigExt = ".txt";

        /// <summary>
        /// Created on the first call to Instance and never cleared by this class.
        /// </summary>
        private static Config instance = null;

        /// <summary>
        /// The order of this list is the order in which Load reads the tables, one per frame.
        /// </summary>
        private List<ConfigData> configDataList = new List<ConfigData>();

        /// <summary>
        /// Each map object is created empty here and filled in place by Load. Until then its
        /// ConfigMap is null.
        /// </summary>
        private ConfigValueMap configValueMap = new ConfigValueMap();
        private TranslateConfigMap translateMap = new TranslateConfigMap();
        private LevelConfigMap levelMap = new LevelConfigMap();
        private BaseHeroConfigMap baseHeroMap = new BaseHeroConfigMap();
        private BaseDiceConfigMap baseDiceMap = new BaseDiceConfigMap();
        private BaseItemConfigMap baseItemMap = new BaseItemConfigMap();
        private AbilityConfigMap abilityMap = new AbilityConfigMap();
        private AlbumConfigMap albumMap = new AlbumConfigMap();
        private TaskConfigMap taskMap = new TaskConfigMap();
        private MallConfigMap mallMap = new MallConfigMap();
        private InitHeroConfigMap initHeroMap = new InitHeroConfigMap();
        private HelpConfigMap helpMap = new HelpConfigMap();
        private ShieldedFontMap shieldedMap = new ShieldedFontMap();
        private RobotNameConfigMap robotNameMap = new RobotNameConfigMap();
        private RewardConfigMap rewardMap = new RewardConfigMap();
        private ClientResourcesMap clientResourcesMap = new ClientResourcesMap();
        private TemporaryItemConfigMap temporaryItemMap = new TemporaryItemConfigMap();
        private ServerEventSerialEventMap serverEventSerialEventMap = new ServerEventSerialEventMap();
        private FightUnitMap fightUnitMap = new FightUnitMap();
        private FightDialogueMap fightDialogueMap = new FightDialogueMap();
        private FightingMapConfigMap fightMapMap = new FightingMapConfigMap();
        private FightingPointConfigMap fightPointMap = new FightingPointConfigMap();
        private FightingEventConfingMap fightEventMap = new FightingEventConfingMap();
        private FightingCardConfigMap fightingCardMap = new FightingCardConfigMap();
        private FightingBattleConfigMap fightingBattleMap = new FightingBattleConfigMap();
        private FightingMapEffectConfigMap fightMapEffectMap = new FightingMapEffectConfigMap();
        private FightingMapSoundMap fightingMapSoundMap = new FightingMapSoundMap();
        private FightStatusDescribeMap fightStatusDescribeMap = new FightStatusDescribeMap();

        /// <summary>
        /// Each name must match both the stem of its bundle's resource id and the text asset inside
        /// that bundle. Adding a table means declaring its field and registering it here.
        /// </summary>
        private Config()
        {
            AddConfigData("ConfigValue", configValueMap);
            AddConfigData("TranslateConfig", translateMap);
            AddConfigData("LevelConfig", levelMap);
            AddConfigData("BaseHeroConfig", baseHeroMap);
            AddConfigData("BaseDiceConfig", baseDiceMap);
            AddConfigData("BaseItemConfig", baseItemMap);
            AddConfigData("AbilityConfig", abilityMap);
            AddConfigData("AlbumConfig", albumMap);
            AddConfigData("TaskConfig", taskMap);
            AddConfigData("MallConfig", mallMap);
            AddConfigData("InitHeroConfig", initHeroMap);
            AddConfigData("HelpConfig", helpMap);
            AddConfigData("ShieldedFont", shieldedMap);
            AddConfigData("RobotNameConfig", robotNameMap);
            AddConfigData("RewardConfig", rewardMap);
            AddConfigData("ClientResources", clientResourcesMap);
            AddConfigData("TemporaryItemConfig", temporaryItemMap);
            AddConfigData("ServerEventSerialEvent", serverEventSerialEventMap);
            AddConfigData("FightUnit", fightUnitMap);
            AddConfigData("FightDialogue", fightDialogueMap);
            AddConfigData("FightingMapConfig", fightMapMap);
            AddConfigData("FightingPointConfig", fightPointMap);
            AddConfigData("FightingEventConfing", fightEventMap);
            AddConfigData("FightingCardConfig", fightingCardMap);
            AddConfigData("FightingBattleConfig", fightingBattleMap);
            AddConfigData("FightingMapEffectConfig", fightMapEffectMap);
            AddConfigData("FightingMapSound", fightingMapSoundMap);
            AddConfigData("FightStatusDescribe", fightStatusDescribeMap);
        }

        /// <summary>
        /// Each table is its own bundle: resource id "Assets/Config/NAME.txt", asset NAME.
        /// </summary>
        private void AddConfigData(string name, TBase map)
        {
            configDataList.Add(new ConfigData(ConfigResPath + name + ConfigExt, name, map));
        }

        /// <summary>
        /// Builds the instance on first use, so the table list exists before anything reads
        /// ConfigDataList.
        /// </summary>
        public static Config Instance()
        {
            if (instance == null)
            {
                instance = new Config();
            }
            return instance;
        }

        /// <summary>
        /// Returns the live list, not a copy, so code that loads bundles sees exactly the entries
        /// Load will read.
        /// </summary>
        public List<ConfigData> ConfigDataList
        {
            get { return configDataList; }
        }

        /// <summary>
        /// Runs after every bundle of ConfigDataList has been loaded by AssetBundleManager; reads
        /// one table per frame, then calls onDone.
        /// </summary>
        public IEnumerator Load(Action onDone)
        {
            for (int i = 0; i < configDataList.Count; i++)
            {
                ConfigData data = configDataList[i];
                // The bundle is fetched by the resource id it was registered with and must already
                // be loaded. The text asset is then found inside it by name.
                AssetBundle ab = AssetBundleManager.Instance().GetAssetBundle(data.ResPath);
                TextAsset textAsset = ab.Load(data.AssetName, typeof(TextAsset)) as TextAsset;
                using (MemoryStream stream = new MemoryStream(textAsset.bytes))
                {
                    // The transport takes the memory stream as input and no output stream, since
                    // the table is only read.
                    TProtocol tp = new TJSONProtocol(new TStreamTransport(stream, null));
                    // Read fills the map object shared with the matching field, replacing its
                    // ConfigMap.
                    data.Map.Read(tp);
                }
                // Yielding null lets Unity resume the loop on the next frame, spreading the 28
                // tables over 28 frames.
                yield return null;
            }
            // Runs only after the last table is read. An exception in any step ends the coroutine
            // before this call.
            onDone();
        }

        /// <summary>
        /// Returns null when the table is unread (its map is null) or has no entry for id. With a
        /// loaded table, a null id makes TryGetValue throw ArgumentNullException.
        /// </summary>
        private static T GetConfig<T>(Dictionary<string, T> configMap, string id) where T : class
        {
            T conf = null;
            if (configMap != null)
            {
                // On a miss, TryGetValue sets conf to default, which is null under the class
                // constraint.
                configMap.TryGetValue(id, out conf);
            }
            return conf;
        }

        #region Config Value
        public string GetConfigStringValue(string key)
        {
            ConfigValue value = GetConfig(configValueMap.ConfigMap, key);
            return value == null ? null : value.Value;
        }

        /// <summary>
        /// A missing key gives 0, but a present value that is not an integer makes int.Parse throw.
        /// For example, "12" gives 12.
        /// </summary>
        public int GetConfigIntValue(string key)
        {
            ConfigValue value = GetConfig(configValueMap.ConfigMap, key);
            return value == null ? 0 : int.Parse(value.Value, CultureInfo.InvariantCulture);
        }

        public double GetConfigDoubleValue(string key)
        {
            ConfigValue value = GetConfig(configValueMap.ConfigMap, key);
            // Invariant culture makes "2.5" parse as 2.5 whatever the device's locale. A missing
            // key gives 0.
            return value == null ? 0 : double.Parse(value.Value, CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// The player's level for a total exp: the highest level whose Exp has been reached.
        /// </summary>
        public static int GetLevel(int exp)
        {
            // Starts at 1, so an exp below every row's Exp still gives level 1. The loop keeps the
            // largest Level whose Exp is reached, so dictionary order does not matter. With rows
            // (Level 1, Exp 0), (2, 100) and (3, 250), exp 180 passes rows 1 and 2 and returns 2.
            // The map is enumerated directly, so LevelConfig must already be read by Load.
            int level = 1;
            foreach (LevelConfig conf in Instance().levelMap.ConfigMap.Values)
            {
                if (exp >= conf.Exp && conf.Level > level)
                {
                    level = conf.Level;
                }
            }
            return level;
        }

        /// <summary>
        /// The translated text of id, or id itself when there is none.
        /// </summary>
        public static string GetTranslateDescription(string id)
        {
            // Falls back to id for a missing entry or an unread table, so callers get id back
            // instead of null.
            TranslateConfig conf = Instance().GetTransateConfig(id);
            return conf == null ? id : conf.Description;
        }

        /// <summary>
        /// Each lookup below returns the row for id in its own table, or null through GetConfig.
        /// </summary>
        public TranslateConfig GetTransateConfig(string id)
        {
            return GetConfig(translateMap.ConfigMap, id);
        }

        public BaseHeroConfig GetBaseHeroConfig(string id)
        {
            return GetConfig(baseHeroMap.ConfigMap, id);
        }

        public BaseDiceConfig GetBaseDiceConfig(string id)
        {
            return GetConfig(baseDiceMap.ConfigMap, id);
        }

        public BaseItemConfig GetBaseItemConfig(string id)
        {
            return GetConfig(baseItemMap.ConfigMap, id);
        }

        public AbilityConfig GetAbilityConfig(string id)
        {
            return GetConfig(abilityMap.ConfigMap, id);
        }

        public AlbumConfig GetAlbumConfig(string id)
        {
            return GetConfig(albumMap.ConfigMap, id);
        }

        public TaskConfig GetTaskConfig(string id)
        {
            return GetConfig(taskMap.ConfigMap, id);
        }

        public MallConfig GetMallConfig(string id)
        {
            return GetConfig(mallMap.ConfigMap, id);
        }

        public RobotNameConfig GetRobotNameConfig(string id)
        {
            return GetConfig(robotNameMap.ConfigMap, id);
        }

        public RewardConfig GetRewardConfig(string id)
        {
            return GetConfig(rewardMap.ConfigMap, id);
        }

        public ClientResources GetClientResources(string id)
        {
            return GetConfig(clientResourcesMap.ConfigMap, id);
        }

        public TemporaryItemConfig GetTemporaryItemConfig(string id)
        {
            return GetConfig(temporaryItemMap.ConfigMap, id);
        }

        public ServerEventSerialEvent GetServerEventSerialEvent(string id)
        {
            return GetConfig(serverEventSerialEventMap.ConfigMap, id);
        }

        public FightUnit GetFightUnit(string id)
        {
            return GetConfig(fightUnitMap.ConfigMap, id);
        }

        public FightDialogue GetFightDialogue(string id)
        {
            return GetConfig(fightDialogueMap.ConfigMap, id);
        }

        public FightingMapConfig GetFightMapConfig(string id)
        {
            return GetConfig(fightMapMap.ConfigMap, id);
        }

        public FightingPointConfig GetFightPointConfig(string id)
        {
            return GetConfig(fightPointMap.ConfigMap, id);
        }

        public FightingEventConfing GetFightEventConfig(string id)
        {
            return GetConfig(fightEventMap.ConfigMap, id);
        }

        public FightingCardConfig GetFightingCardConfig(string id)
        {
            return GetConfig(fightingCardMap.ConfigMap, id);
        }

        public FightingBattleConfig GetFightingBattleConfig(string id)
        {
            return GetConfig(fightingBattleMap.ConfigMap, id);
        }

        public FightingMapEffectConfig GetFightMapEffectConfig(string id)
        {
            return GetConfig(fightMapEffectMap.ConfigMap, id);
        }

        public FightingMapSound GetFightingMapSound(string id)
        {
            return GetConfig(fightingMapSoundMap.ConfigMap, id);
        }

        public FightStatusDescribe GetFightStatusDescribe(string id)
        {
            return GetConfig(fightStatusDescribeMap.ConfigMap, id);
        }

        /// <summary>
        /// These expose whole table objects. Their ConfigMap is null until Load has read them, and
        /// the getters above see any change made through them.
        /// </summary>
        public BaseDiceConfigMap BaseDiceMap
        {
            get { return baseDiceMap; }
        }

        public BaseItemConfigMap BaseItemMap
        {
            get { return baseItemMap; }
        }

        public AlbumConfigMap AlbumMap
        {
            get { return albumMap; }
        }

        public MallConfigMap MallMap
        {
            get { return mallMap; }
        }

        public InitHeroConfigMap InitHeroMap
        {
            get { return initHeroMap; }
        }

        public HelpConfigMap HelpMap
        {
            get { return helpMap; }
        }

        public ShieldedFontMap ShieldedMap
        {
            get { return shieldedMap; }
        }

        public RobotNameConfigMap RobotNameMap
        {
            get { return robotNameMap; }
        }
    }
}
