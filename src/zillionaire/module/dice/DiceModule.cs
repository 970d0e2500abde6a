/*
 * Singleton that answers dice questions from static config and the player's data, and sends dice
 * requests. The first Instance() call builds it and registers the buy, upgrade and equip response
 * handlers, so the handlers are registered once. Level lookups read ability values by 1-based
 * level from each ability's Number list, and checks compare ownership, gold, diamonds and level
 * locks with the player's data. The three request methods build a protocol message and send it
 * through Net; buy and upgrade also record the config id involved.
 */
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace zillionaire.module.dice
{
    public class DiceModule
    {
        /// <summary>
        /// Config id of the last buy request sent, set by BuyDiceReq.
        /// </summary>
        string buyDiceConfigId = string.Empty;
        /// <summary>
        /// Config id of the last upgrade request sent, set by UpgradeLevelReq.
        /// </summary>
        string levelUpConfigId = string.Empty;

        public string BuyDiceConfigId
        {
            get { return buyDiceConfigId; }
            set { buyDiceConfigId = value; }
        }

        public string LevelUpConfigId
        {
            get { return levelUpConfigId; }
            set { levelUpConfigId = value; }
        }

        /// <summary>
        /// Result of CanBuy: which currency applies and whether the player has enough of it.
        /// </summary>
        public enum BuyRsp
        {
            OKGOLD,
            OKDIAMOND,
            LESSGOLD,
            LESSDIAMOND
        }

        /// <summary>
        /// 构造函数，做一些初始化的工作,并且注册相关的同步协议
        /// </summary>
        DiceModule()
        {
            Logic.Instance().Register<protocol.S2CBuyDice>(new S2CBuyDiceHandler());
            Logic.Instance().Register<protocol.S2CUpgradeLevel>(new S2CUpgradeLevelHandler());
            Logic.Instance().Register<protocol.S2CEquipDice>(new S2CEquipDiceHandler());
        }

        // 实例字段
        private static DiceModule inst = null;
        // 实例属性
        public static DiceModule Instance()
        {
            // Created lazily, so the constructor's registrations run with the first call.
            if (inst == null)
            {
                inst = new DiceModule();
            }
            return inst;
        }
        /// <summary>
        /// 返回公共的Effect的文本
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="level"></param>
        /// <returns> 返回公共的Effect的文本</returns>
        public string GetDiceEffect(string configId, int level)
        {
            // Returns the max-level text when the level equals MaxLevel. Otherwise it returns the
            // text of the first effect, in list order, whose Level is above the given one, with
            // each '#' replaced by that effect's level. Example: with effects at levels 3 and 6,
            // level 4 gives the level-6 text with '6'. If no such effect exists, the result is an
            // empty string.
            List<config.DiceEffectSubConfig> efects = config.Config.Instance().GetBaseDiceConfig(configId).DiceEffectList;
            if (level == config.Config.Instance().GetBaseDiceConfig(configId).MaxLevel)
            {
                return config.Config.Instance().GetTransateConfig("TZ300005").Description;
            }
            foreach (config.DiceEffectSubConfig efect in efects)
            {
                if (level < efect.Level)
                {
                    return config.Config.Instance().GetTransateConfig(efect.Translate).Description.Replace("#", efect.Level.ToString());
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 返回该周旋骰子的Icon前部
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public string GetDiceIconFront(string configId)
        {
            return config.Config.Instance().GetBaseDiceConfig(configId).Icon + "Front";
        }
        /// <summary>
        ///   返回该周旋骰子的Icon后部
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public string GetDiceIconBack(string configId)
        {
            return config.Config.Instance().GetBaseDiceConfig(configId).Icon + "Back";
        }
        /// <summary>
        /// True only when the dice with this config is owned, its level still has an entry in
        /// UpgradeValueList, and the cost at index level - 1 does not exceed the player's gold.
        /// </summary>
        public bool CanLevelUp(string id)
        {
            DiceDTO dice = DataModule.Instance().MyDiceDAO.GetDiceByConfig(id);
            if (dice == null)
            {
                foreach (DiceDTO dic in DataModule.Instance().MyDiceDAO.DiceDTOList)
                {
                    Debug.LogWarning("Error Dice id:" + dic.Id + "Error Dice Configid:" + dic.ConfigId);
                }
                return false;
            }
            // If the dice is not owned, the loop above logs the owned dice and false is returned
            // before this point.
            int level = DataModule.Instance().MyDiceDAO.GetDiceByConfig(id).Level;
            //最后0级->1级
            if (level - 1 >= config.Config.Instance().GetBaseDiceConfig(id).UpgradeValueList.Count)
            {
                // No upgrade entry is left for this level. Example: with 4 costs, level 5 gives 4
                // >= 4, while level 2 would read cost index 1.
                return false;
            }
            // Gold equal to the cost is enough.
            if (config.Config.Instance().GetBaseDiceConfig(id).UpgradeValueList[level - 1].Number > DataModule.Instance().MySelfDAO.Gold)
            {
                return false;
            }
            return true;
        }
        public BuyRsp CanBuy(string configId)
        {
            // A player at or above LevelLock pays in gold; below it, the dice is priced in
            // diamonds. In both cases a balance equal to the price is enough.
            if (DataModule.Instance().MySelfDAO.Level >= config.Config.Instance().GetBaseDiceConfig(configId).LevelLock)
            {
                if (config.Config.Instance().GetBaseDiceConfig(configId).PriceGold > DataModule.Instance().MySelfDAO.Gold)
                {
                    return BuyRsp.LESSGOLD;
                }
                return BuyRsp.OKGOLD;
            }
            if (config.Config.Instance().GetBaseDiceConfig(configId).PriceDiamond > DataModule.Instance().MySelfDAO.Diamond)
            {
                return BuyRsp.LESSDIAMOND;
            }
            return BuyRsp.OKDIAMOND;
        }

        /// <summary>
        /// 得到静态配置数据
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public config.BaseDiceConfig GetDiceConfig(string configId)
        {
            return config.Config.Instance().GetBaseDiceConfig(configId);
        }
        public string GetUseDiceConfigId()
        {
            // Maps the player's equipped dice instance id to its config id.
            return DataModule.Instance().MyDiceDAO.GetDice(DataModule.Instance().MySelfDAO.UseDiceId).ConfigId;
        }

        /// <summary>
        /// 返回Dice周旋能力配置数据，外部适用class，不用可删
        /// <For example>
        ///      ↑(名称)
        /// 1. [color][仅限本次combo][-]连续支付金币金额[color] +#（数字）[-]
        /// </For example>
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public List<string> GetDiceName(string configId)
        {
            // Ability names, in AbilityList order.
            List<string> ability = new List<string>();
            List<config.DiceAbilitySubConfig> abilities = config.Config.Instance().GetBaseDiceConfig(configId).AbilityList;
            foreach (config.DiceAbilitySubConfig abi in abilities)
            {
                ability.Add(config.Config.Instance().GetAbilityConfig(abi.Type).AbilityName);
            }
            return ability;
        }
        /// <summary>
        ///  返回Dice的详细效果各个提示
        /// <For example>
        ///       ↑
        /// 1. [color][仅限本次combo][-]连续支付金币金额[color] +#（数字）[-]
        /// </For example>
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public List<int> GetDiceProperty(string configId, int level)
        {
            List<int> property = new List<int>();
            List<config.DiceAbilitySubConfig> abilities = config.Config.Instance().GetBaseDiceConfig(configId).AbilityList;
            foreach (config.DiceAbilitySubConfig abi in abilities)
            {
                // Number is indexed by 1-based level, so level 1 reads index 0.
                property.Add(abi.Number[level - 1]);
            }
            return property;
        }

        /// <summary>
        /// 返回Dice的最大等级效果个数
        /// <For example>
        ///       ↑
        /// 1. [color][仅限本次combo][-]连续支付金币金额[color] +#（数字）[-]
        /// </For example>
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public List<int> GetMaxLevelProperty(string configId)
        {
            List<int> property = new List<int>();
            // Takes MaxLevel as the index, while GetDiceMaxLevelPoint takes the last Number entry.
            // The two agree only when Number has exactly MaxLevel entries.
            int level = config.Config.Instance().GetBaseDiceConfig(configId).MaxLevel;
            List<config.DiceAbilitySubConfig> abilities = config.Config.Instance().GetBaseDiceConfig(configId).AbilityList;
            foreach (config.DiceAbilitySubConfig abi in abilities)
            {
                property.Add(abi.Number[level - 1]);
            }
            return property;
        }

        /// <summary>
        /// 是否是最大等级
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public bool IsDiceMaxLevel(string id, string configId)
        {
            return true;
        }

        /// <summary>
        /// 返回骰子的名称，顺序等
        /// 例如：
        /// [本回合连续支付金币金额]
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public List<string> GetDiceNameDescribe(string configId)
        {
            string temString = string.Empty;
            List<string> diceNameDescribe = new List<string>();
            for (int i = 0; i < config.Config.Instance().GetBaseDiceConfig(configId).AbilityList.Count; i++)
            {
                // Each ability name is wrapped in square brackets. The order matches
                // GetDiceTipsDestribe, so the two lists pair by index.
                temString = "[" + config.Config.Instance().GetAbilityConfig(config.Config.Instance().GetBaseDiceConfig(configId).AbilityList[i].Type).AbilityName + "]";
                diceNameDescribe.Add(temString);
            }
            return diceNameDescribe;
        }

        /// <summary>
        /// 返回骰子的提示，顺序等
        /// 例如：
        /// 连续支付金币金额 +(#)
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public List<string> GetDiceTipsDestribe(string configId, int level)
        {
            string temString = string.Empty;
            List<string> diceTipsDescribe = new List<string>();
            for (int i = 0; i < config.Config.Instance().GetBaseDiceConfig(configId).AbilityList.Count; i++)
            {
                temString = config.Config.Instance().GetAbilityConfig(config.Config.Instance().GetBaseDiceConfig(configId).AbilityList[i].Type).Tips;
                int num = 0;
                string tempString_ = string.Empty;
                // Copies the ability's tips text, replacing every '#' with the ability's value at
                // this level. Example: '+#' with Number {100, 200} at level 2 gives '+200'.
                for (int j = 0; j < temString.Length; j++)
                {
                    if (temString[j] == '#')
                    {
                        string tt = config.Config.Instance().GetBaseDiceConfig(configId).AbilityList[i].Number[level - 1].ToString();

                        tempString_ = tempString_ + tt;
                        num = num + 1;
                    }
                    else
                    {
                        tempString_ = tempString_ + temString[j];
                    }
                }
                diceTipsDescribe.Add(tempString_);
            }
            return diceTipsDescribe;
        }
        /// <summary>
        /// 表述Dice在最大属性上的point值
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public List<int> GetDiceMaxLevelPoint(string configId)
        {
            List<int> diceLevelPoint = new List<int>();
            List<config.DiceAbilitySubConfig> temp_ = config.Config.Instance().GetBaseDiceConfig(configId).AbilityList;
            for (int i = 0; i < temp_.Count; i++)
            {
                // The last entry of each ability's Number list.
                diceLevelPoint.Add(temp_[i].Number[temp_[i].Number.Count - 1]);
            }
            return diceLevelPoint;
        }

        /// <summary>
        /// 表述Dice在某节节上的point值
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public List<int> GetDiceLevelPoint(string configId, int level)
        {
            List<int> diceLevelPoint = new List<int>();
            List<config.DiceAbilitySubConfig> temp_ = config.Config.Instance().GetBaseDiceConfig(configId).AbilityList;
            for (int i = 0; i < temp_.Count; i++)
            {
                diceLevelPoint.Add(temp_[i].Number[level - 1]);
            }
            return diceLevelPoint;
        }

        /// <summary>
        /// 买骰子请求
        /// </summary>
        /// <param name="id"></param>
        public void BuyDiceReq(string id)
        {
            C2SBuyDice tempProtocol = new C2SBuyDice();
            tempProtocol.DiceConfigId = id;
            // Records the config id before sending.
            BuyDiceConfigId = id;
            Net.Instance().SendChannelMessage(tempProtocol, C2SBuyDice.GetProtocolType());
        }

        /// <summary>
        /// 升级请求
        /// </summary>
        /// <param name="id"></param>
        public void UpgradeLevelReq(string id)
        {
            C2SUpgradeLevel tempProtocol = new C2SUpgradeLevel();
            // Converts the config id to the owned dice's instance id. The dice must be owned,
            // because the lookup result is used directly.
            tempProtocol.DiceId = DataModule.Instance().MyDiceDAO.GetDiceByConfig(id).Id;
            LevelUpConfigId = id;
            // Unlike the buy request, this one passes the expected response type to the send call.
            Net.Instance().SendChannelMessage(tempProtocol, C2SUpgradeLevel.GetProtocolType(), typeof(S2CUpgradeLevel));
        }

        /// <summary>
        /// 装备骰子请求
        /// </summary>
        /// <param name="id"></param>
        public void EquipDiceReq(string id)
        {
            C2SEquipDice tempProtocol = new C2SEquipDice();
            // Takes a dice instance id directly, not a config id as the other two requests do.
            tempProtocol.DiceId = id;
            Net.Instance().SendChannelMessage(tempProtocol, C2SEquipDice.GetProtocolType(), typeof(S2CEquipDice));
        }
    }
}
