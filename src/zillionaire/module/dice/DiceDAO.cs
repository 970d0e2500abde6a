/*
 * Keeps the player's owned dice as DiceDTO records taken from UserDTO and answers lookups over
 * them, joining each record to its BaseDiceConfig through Config. The list is the very one held by
 * the UserDTO passed to LoadData, so LoadData must run before any other call, and AddDice appends
 * into that same list. The player's level and selected dice id are read from DataModule's
 * MySelfDAO; they split unowned dice configs into gold and diamond groups and pick the dice whose
 * abilities are summed.
 */
using System;
using System.Collections.Generic;
using config;
using config.fight;
using UnityEngine;
using protocol;
using mobage;
using zillionaire.command;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Priority_Queue;


namespace zillionaire.module.dice
{
    public class DiceDAO
    {
        private List<DiceDTO> diceDTOList;

        public DiceDAO() { }

        public List<DiceDTO> DiceDTOList { get{return diceDTOList;} }

        public void LoadData(UserDTO userData)
        {
            diceDTOList = userData.DiceList;
        }

        /// <summary>
        /// Linear search by record Id; returns null when nothing matches.
        /// </summary>
        public DiceDTO GetDice(string id) 
        {
            foreach (DiceDTO dice in diceDTOList) {
                if (dice.Id.Equals(id)) {
                    return dice;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on ConfigId, and logs the unmatched id before returning null.
        /// </summary>
        public DiceDTO GetDiceByConfig(string configId)
        {
            foreach (DiceDTO dice in diceDTOList) {
                if (dice.ConfigId.Equals(configId)) {
                    return dice;
                }
            }
            Debug.Log("Error Id:" + configId);
            return null;
        }
        
        /// <summary>
        /// The selected dice id must be in the list, because GetDice's null result is dereferenced
        /// here.
        /// </summary>
        public BaseDiceConfig GetUseDiceConfig()
        {
            return Config.Instance().GetBaseDiceConfig(GetDice(DataModule.Instance().MySelfDAO.UseDiceId).ConfigId);
        }
        
        /// <summary>
        /// Matches by ConfigId, not by record Id, and updates only the first match; an unknown id
        /// changes nothing.
        /// </summary>
        public void SetDiceLevel(string id, int level) 
        {
            foreach (DiceDTO dice in diceDTOList) {
                if (dice.ConfigId.Equals(id)) {
                    dice.Level = level;
                    break;
                }
            }
        }

        public void AddDice(DiceDTO dice)
        {
            diceDTOList.Add(dice);
        }

        /// <summary>
        /// Unowned configs whose LevelLock is at or below the player's level. GetDiamondDice takes
        /// the unowned ones above it, so each unowned config lands in exactly one of the two maps.
        /// GetOwnDice is rebuilt on every pass of the loop.
        /// </summary>
        public Dictionary<string, BaseDiceConfig> GetGoldDice()
        {
            Dictionary<string, BaseDiceConfig> diceConfigMap = new Dictionary<string, BaseDiceConfig>();
            foreach (BaseDiceConfig baseDiceConfig in Config.Instance().BaseDiceMap.ConfigMap.Values) {
                if (baseDiceConfig.LevelLock <= DataModule.Instance().MySelfDAO.Level && !GetOwnDice().ContainsKey(baseDiceConfig.Id)) {
                    diceConfigMap.Add(baseDiceConfig.Id, baseDiceConfig);    
                }
            }
            return diceConfigMap;
        }
        
        public Dictionary<string, BaseDiceConfig> GetDiamondDice()
        {
            Dictionary<string, BaseDiceConfig> diceConfigMap = new Dictionary<string, BaseDiceConfig>();
            foreach (BaseDiceConfig baseDiceConfig in Config.Instance().BaseDiceMap.ConfigMap.Values) {
                if (baseDiceConfig.LevelLock > DataModule.Instance().MySelfDAO.Level && !GetOwnDice().ContainsKey(baseDiceConfig.Id)) {
                    diceConfigMap.Add(baseDiceConfig.Id, baseDiceConfig);    
                }
            }
            return diceConfigMap;
        }
        
        /// <summary>
        /// Keyed by ConfigId; Dictionary.Add throws if two owned records share a ConfigId.
        /// </summary>
        public Dictionary<string, BaseDiceConfig> GetOwnDice()
        {
            Dictionary<string, BaseDiceConfig> ownedDice = new Dictionary<string, BaseDiceConfig>();
            for (int i = 0; i < diceDTOList.Count; i++) {
                BaseDiceConfig baseDiceConfig = Config.Instance().GetBaseDiceConfig(diceDTOList[i].ConfigId); 
                ownedDice.Add(diceDTOList[i].ConfigId, baseDiceConfig);
            }
            return ownedDice;
        }
        
        /// <summary>
        /// Sums the value at index Level - 1 of each ability entry of the given type on the
        /// selected dice. Example: two matching entries with Number [5,8] and [2,3] at level 2 give
        /// 8 + 3 = 11; with no matching entry the sum is 0.
        /// </summary>
        public int GetAbilityPoint(string abilityId)
        {
            int abilityPoint = 0;
            DiceDTO dice = GetDice(DataModule.Instance().MySelfDAO.UseDiceId);   
            List<DiceAbilitySubConfig> diceAbilityList = Config.Instance().GetBaseDiceConfig(dice.ConfigId).AbilityList;
            for (int i = 0; i < diceAbilityList.Count; i++){
                if (diceAbilityList[i].Type == abilityId){
                    abilityPoint += diceAbilityList[i].Number[dice.Level - 1];
                }
            }
            return abilityPoint;    
        }
    }
}
