/*
 * Keeps the player's items, an equipped map from item id to slot position, and per-type cooldowns,
 * all taken from UserDTO by LoadData, which must run first. Cooldowns arrive as remaining spans
 * and are stored twice: cdLeftTime as received, and cdTime as absolute deadlines on
 * Utility.GetCurSystemTime, from which the remaining time is recomputed on demand. Equip, swap and
 * take-off change only userItemIds. Fusion and removal edit itemList, with the fused ids read from
 * ItemModule. Lookups by id log a miss and return null.
 */
using System;
using UnityEngine;
using mobage;
using System.Collections.Generic;
using protocol;
using config;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Priority_Queue;

namespace zillionaire.module.item
{
    public class ItemDAO
    {
        /// <summary>
        /// A public field, so it can be replaced from outside without LoadData.
        /// </summary>
        public List<ItemDTO> itemList;

        private Dictionary<string, int> userItemIds;
        private Dictionary<int, long> cdTime;
        private Dictionary<int, long> cdLeftTime;

        public ItemDAO()
        {
        }

        /// <summary>
        /// 加载道具数据和cd时间
        /// </summary>
        /// <param name="userDTO"></param>
        public void LoadData(UserDTO userDTO)
        {
            itemList = userDTO.ItemList;
            userItemIds = userDTO.UserItemIds;
            cdLeftTime = userDTO.Cds;
            cdTime = new Dictionary<int, long>();
            foreach (int type in cdLeftTime.Keys)
            {
                // Example: Cds {1: 30} at time 1000 gives cdTime {1: 1030}.
                long cd = cdLeftTime[type] + Utility.GetCurSystemTime();
                cdTime.Add(type, cd);
            }
        }

        /// <summary>
        /// 取得cdTime
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, long> GetCdTime()
        {
            Dictionary<int, long> cdTimes = new Dictionary<int, long>();
            foreach (int type in cdTime.Keys)
            {
                // Returns a fresh map of remaining spans; a value goes negative once its deadline
                // passes.
                cdTimes.Add(type, cdTime[type] - Utility.GetCurSystemTime());
            }
            return cdTimes;
        }

        /// <summary>
        /// 当前道具是否在cd中
        /// </summary>
        /// <param name="type">Type.</param>
        public bool GetInCD(int type)
        {
            // The dictionary indexer throws for a type that was neither loaded nor set by
            // RemainCd. A remaining span of 0 or less counts as off cooldown: deadline 1005 at
            // time 1004 leaves 1, so the item is still on cooldown.
            if (cdTime[type] - Utility.GetCurSystemTime() < 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 当前道具剩余cd时间
        /// </summary>
        /// <param name="type"></param>
        /// <param name="remainTime"></param>
        public void RemainCd(int type, long remainTime)
        {
            // Stores the remaining span and rebuilds that type's deadline from the current time.
            cdLeftTime[type] = remainTime;
            long cd = cdLeftTime[type] + Utility.GetCurSystemTime();
            // The deadline is stored for every type, whether or not cdTime held it before.
            cdTime[type] = cd;
        }

        public Dictionary<int, long> CdTime { get { return cdTime; } set { cdTime = value; } }

        public List<ItemDTO> GetAllItem()
        {
            return itemList;
        }

        public Dictionary<string, int> GetUserItemIds()
        {
            return userItemIds;
        }

        /// <summary>
        /// 装备道具
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="pos">Position.</param>
        public void EquipItem(string id, int pos)
        {
            //验证回的id和userItemIds中的是否存在相同
            List<string> ids = new List<string>();//有冲突的
            // Collects the entries that clash with the new placement: the same item at another
            // slot, or another item at the target slot. Example: {A:1, B:2} with EquipItem("A", 2)
            // flags both, removes them and ends with {A:2}. Removal happens in a second loop,
            // because editing the dictionary while enumerating its keys would throw.
            foreach (string itemId in userItemIds.Keys)
            {
                if (itemId == id && userItemIds[itemId] != pos)
                {   //现存在的id相同，pos不同，id和pos都相同的是原先穿装备的无冲突
                    ids.Add(itemId);
                }
                else if (itemId != id && userItemIds[itemId] == pos)
                {//现存在的id不同,pos相同添加
                    ids.Add(itemId);
                }
            }
            //去掉userItemId中有冲突的数据穿上拨下的道具
            foreach (string itemId in ids)
            {
                if (userItemIds.ContainsKey(itemId))
                {
                    userItemIds.Remove(itemId);//remove和id对应的装备
                }
            }
            if (userItemIds.ContainsKey(id))
            {
                userItemIds[id] = pos;
            }
            else {
                userItemIds.Add(id, pos);
            }
        }

        #region AddNewItem
        public void AddItem(ItemDTO item)
        {
            // The duplicate check uses ItemDTO equality; a repeat is logged and skipped.
            if (itemList.Contains(item))
            {
                LogModule.Log("item has exit: " + item.Id);
                return;
            }
            itemList.Add(item);
        }
        #endregion

        #region GetItemByItemId
        public ItemDTO GetItem(string itemId)
        {
            foreach (ItemDTO item in itemList)
            {
                if (item.Id.Equals(itemId))
                {
                    return item;
                }
            }
            LogModule.Log("no item id = :" + itemId);
            return null;
        }
        #endregion

        #region GetItemByConfigId
        public ItemDTO GetItemByConfigId(string itemConfigId)
        {
            foreach (ItemDTO item in itemList)
            {
                if (item.ConfigId.Equals(itemConfigId))
                {
                    return item;
                }
            }
            LogModule.Log("no item id = " + itemConfigId);
            return null;
        }
        #endregion

        public List<ItemDTO> GetUnUseItem(string id)
        {
            List<ItemDTO> unUsedItemsList = new List<ItemDTO>();
            foreach (ItemDTO item in itemList)
            {
                // Keeps items that are neither equipped nor equal to the given id.
                if (!userItemIds.ContainsKey(item.Id) && !item.Id.Equals(id))
                {
                    unUsedItemsList.Add(item);
                }
            }
            return unUsedItemsList;
        }

        /// <summary>
        /// 判断所穿道具是同类型的并替换
        /// </summary>
        /// <param name="id">Identifier.</param>
        public string GetCommonTypeItemInUse(string id)
        {
            // The given id and every equipped id must exist in itemList, because GetItem's null
            // result is dereferenced. Only the first equipped item of the same config type is
            // unequipped, and returning at once keeps the foreach from resuming after Remove.
            int type = Config.Instance().GetBaseItemConfig(GetItem(id).ConfigId).Type;
            foreach (string itemId in userItemIds.Keys)
            {
                if (type == Config.Instance().GetBaseItemConfig(GetItem(itemId).ConfigId).Type && !id.Equals(itemId))
                {
                    userItemIds.Remove(itemId);
                    return itemId;
                }
            }
            return string.Empty;
        }

        public void TakeOffItem(string itemId)
        {
            if (userItemIds.ContainsKey(itemId))
            {
                userItemIds.Remove(itemId);
            }
        }

        #region FusionItem
        public void FusionRsp(int exp,int level)
        {
            // Items to drop are collected first and removed in a second pass, since removing from
            // itemList inside its own foreach would throw. The item whose id equals StrengthenMain
            // then receives the exp and level passed in.
            List<ItemDTO> removeList = new List<ItemDTO>();
            foreach (ItemDTO item in itemList)
            {
                if (ItemModule.Instance().StrengthenAddList.Contains(item.Id))
                {
                    removeList.Add(item);
                }
            }
            foreach (ItemDTO item in removeList)
            {
                itemList.Remove(item);
            }

            foreach (ItemDTO item in itemList)
            {
                if (item.Id.Equals(ItemModule.Instance().StrengthenMain))
                {
                    item.Exp =exp;
                    item.Level =level;
                }
            }
        }
        #endregion

        #region RemoveModele
        public void RemoveItem(List<string> removeList)
        {
            List<ItemDTO> modelRemoveList = new List<ItemDTO>();
            // Every item whose Id is listed is gathered before any removal; unknown ids are
            // ignored.
            foreach (string itemId in removeList)
            {
                foreach (ItemDTO item in itemList)
                {
                    if (item.Id.Equals(itemId))
                    {
                        modelRemoveList.Add(item);
                    }
                }
            }
            foreach (ItemDTO item in modelRemoveList)
            {
                itemList.Remove(item);
            }
        }
        #endregion
    }
}
