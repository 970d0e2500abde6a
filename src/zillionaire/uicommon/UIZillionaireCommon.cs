/*
 * Static helpers for the game's UI, driving NGUI-style widgets (UISprite, UILabel, UISlider,
 * UIGrid) from config and player data. CreateItem loads three prefabs on first use and builds
 * numbered equipment slots. It then places quality locks over some slots and fills the rest with
 * item icons, taken from the player's own items or from a supplied slot-to-item dictionary. The
 * slot, icon and lock objects live in three static dictionaries keyed by slot number strings, so
 * grid creation must come before locks and icons, which look their slots up there. The other
 * methods fill hero cards, item icons and ability bars, format times and numbers, grey out or
 * restore buttons, and turn reward config into display strings.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using zillionaire.command;
using config;
using zillionaire.module.item;
using zillionaire.module.herocard;
using System;

namespace zillionaire.uicommon
{
    public static class UIZillionaireCommon
    {
        public static Vector3 mainAlertPos = new Vector3(0, 0, 550);
        /// <summary>
        /// Cached on the first CreateItem call and reused afterwards; stays null until then, so
        /// slot creation and icon creation rely on CreateItem having loaded it.
        /// </summary>
        private static GameObject itemBgPrefab = null;
        private static GameObject itemPrefab = null;
		/// <summary>
		/// Lock overlay prefab. CreateCloseEquip is public but reads this field and
		/// allEquipGridDict, so it only works after CreateItem has loaded the prefab and built the
		/// grid.
		/// </summary>
		private static GameObject ItemQualityLimitPrefab = null;
        /// <summary>
        /// Icons created by CreateEquip, keyed by slot number ("1", "2", …). An entry here is
        /// reused instead of recreated. Icons made by CreateMineEquip are not recorded here.
        /// </summary>
        private static Dictionary<string, GameObject> allItemDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Slot background objects keyed "1" to the configured slot count. Every icon and lock is
        /// parented under one of these, so destroying a slot also removes what sits on it.
        /// </summary>
        private static Dictionary<string, GameObject> allEquipGridDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Lock overlays keyed by slot number. Keys must be unique per build because entries are
        /// added with Add, which throws on a duplicate key.
        /// </summary>
        private static Dictionary<string, GameObject> allEquipLockDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// quality is the hero quality tier used for the locks; -1 means "use the current player's
        /// own hero". itemDict null means "show the player's own equipped items"; otherwise each
        /// key is a slot number and each value the item to show there.
        /// </summary>
        public static void CreateItem(Transform parent, GameObject messageReceiver, Dictionary<int,ItemDTO> itemDict,int quality)
        {
            if (itemBgPrefab == null)
            {
                itemBgPrefab =  Resources.Load("Prefabs/UI/Common/ItemLightBg") as GameObject;
            }

            if (itemPrefab == null)
            {
                itemPrefab = Resources.Load("Prefabs/UI/Common/Item") as GameObject;
            }
			if (ItemQualityLimitPrefab == null)
			{
				ItemQualityLimitPrefab = Resources.Load("Prefabs/UI/Common/ItemQualityLimit") as GameObject;
			}
            // Slots are numbered from 1, so an ItemEquipSize of 6 produces slot keys "1" to "6".
            int equipSize = Config.Instance().GetConfigIntValue("ItemEquipSize");
            // This must run before the lock and icon steps below, since both look their parent
            // slot up in allEquipGridDict and would throw KeyNotFoundException on a missing slot.
            CreateEquipGrid(equipSize, parent, messageReceiver);//设置装备槽位的图片

            int openGrid = ItemModule.Instance().GetOpenGrid();
            CreateCloseEquip(openGrid, quality);//设置不开装备位的锁

            if (itemDict == null)
            {
                // Maps each owned item instance id to its slot position. A position outside
                // 1..ItemEquipSize has no slot and makes CreateMineEquip throw.
                Dictionary<string, int> playerItemIds = DataModule.Instance().MyItemDAO.GetUserItemIds();
                foreach (string itemId in playerItemIds.Keys)
                {
                    CreateMineEquip(itemId, playerItemIds[itemId], messageReceiver);
                }
            }
            else
            {
                // Destroy is deferred to the end of the frame, so old icon references would still
                // look alive now. Clearing the dictionary stops CreateEquip from reusing icons
                // whose slots were just destroyed.
                ClearItem();
                foreach (int pos in itemDict.Keys)
                {
                    CreateEquip(itemDict[pos], pos, messageReceiver);
                }
                // Asks the parent's UIGrid to lay the slots out again on its next update. This
                // needs a UIGrid on parent and is only requested in this branch.
                parent.GetComponent<UIGrid>().repositionNow = true;

            }
        }

        /// <summary>
        /// Throws away the previous slots and their children, then creates one background per slot,
        /// named and keyed by its 1-based number.
        /// </summary>
        private static void CreateEquipGrid(int equipSize, Transform parent, GameObject messageReceiver)
        {
            DestroyAllEquipGridDict();
            string key = string.Empty;//key为装备在什么位置
            for (int i = 0; i < equipSize; ++i)
            {
                key = (i + 1).ToString();
                if (!allEquipGridDict.ContainsKey(key))
                {
                    GameObject item = UICommon.CreatePrefab(parent, itemBgPrefab, key, key, "EquipGridListener", messageReceiver);
                    // The highlight child starts hidden so no slot appears selected after a
                    // rebuild.
                    item.transform.Find("LightSprite").gameObject.SetActive(false); 
                    allEquipGridDict.Add(key, item);
                }
            }
        }

		public static void ClearEquipLock()
		{
			// Entries are destroyed while iterating, but the dictionary itself is only cleared
			// afterwards, because changing a Dictionary while enumerating its Keys throws.
			foreach (string key in allEquipLockDict.Keys)
			{
				GameObject.Destroy(allEquipLockDict[key]);
			}
			// Emptying the map lets CreateCloseEquip add the same slot keys again without a
			// duplicate-key exception.
			allEquipLockDict.Clear();
		}

        private static void DestroyAllEquipGridDict()
        {
            if (allEquipGridDict != null)
            {
                foreach (string key in allEquipGridDict.Keys)
                {
                    // Unity objects that were already destroyed compare equal to null, so slots
                    // removed elsewhere are skipped rather than destroyed twice.
                    if (allEquipGridDict[key] != null)
                    {
                        GameObject.Destroy(allEquipGridDict[key]);
                    }
                }
            }
            // The map is emptied even when entries were already gone, so CreateEquipGrid always
            // starts from no slots.
            allEquipGridDict.Clear();
        }

        /// <summary>
        /// Destroys the icons that CreateEquip tracked and forgets them. Icons from CreateMineEquip
        /// are not in this map and only disappear with their slot.
        /// </summary>
        private static void ClearItem()
        {
            foreach (string key in allItemDict.Keys)
            {
                if (allItemDict[key] != null)
                {
                    GameObject.Destroy(allItemDict[key]);
                }

            }
            allItemDict.Clear();
        }
		            
		public static void CreateCloseEquip(int openGrid,int quality)
		{
			// Old locks are removed first, so repeated calls do not stack overlays or hit
			// duplicate keys in allEquipLockDict.
			ClearEquipLock();
            if (quality == -1)
            {
                // Chain of lookups: own hero id from MySelfDAO, then the hero record, then its
                // config id, then the base hero config's Quality. The +1 here and below makes the
                // first locked tier the one above the hero's quality.
                quality = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId).ConfigId).Quality + 1;
            }else
            {
                quality = quality + 1;
            }
			int start = ItemModule.Instance().GetQualityCloseStart(quality);
			int count = ItemModule.Instance().GetQualityCloseCount(quality);
			// Walks tiers upward until a tier reports a count of 0 or less. Start accumulates each
			// tier's count before its slots are locked. Example: start 4 with count 1, then count
			// 1, then 0 locks slot "5" with the first tier's text, then slot "6" with the next
			// tier's text, then stops.
			while (count > 0) {
				start += count;
				string QualitySpriteId = ItemModule.Instance().GetQualityCloseSprite(quality);
				for (int i = 0; i < count; i++) {
					// Slot numbers above the configured slot count have no background and are
					// skipped silently.
					if (allEquipGridDict.ContainsKey ((start + i).ToString ())) {
						GameObject lockobj = UICommon.CreatePrefabOri (allEquipGridDict[(start + i).ToString ()].transform,  ItemQualityLimitPrefab, "lock");
                        // Centres the overlay on its slot, whatever position the prefab was saved
                        // with.
                        lockobj.transform.localPosition = Vector3.zero;
						// The tier string from GetQualityCloseSprite is shown as the label text of
						// the lock.
						lockobj.transform.Find ("QualityLabel").GetComponent<UILabel> ().text = QualitySpriteId;
						allEquipLockDict.Add ((start + i).ToString (), lockobj);
					}
				}
				quality++;
				count = ItemModule.Instance().GetQualityCloseCount(quality);

			}
		}

        /// <summary>
        /// Places one of the player's own items in its slot. The item's instance id names the
        /// object, and level -1 makes SetItem read the level from the player's item record. flag
        /// false keeps the Status marker hidden.
        /// </summary>
        private static void CreateMineEquip(string id, int pos, GameObject messageReceiver)
        {
            Transform parent = allEquipGridDict[pos.ToString()].transform;
            GameObject item = UICommon.CreatePrefab(parent, itemPrefab, "ItemEquiping", id, "EquipGridListener", messageReceiver);
            item.transform.localPosition = Vector3.zero;
            SetItem(item, DataModule.Instance().MyItemDAO.GetItem(id).ConfigId, id, false, -1);
        }
        /// <summary>
        /// Reuses the slot's tracked icon when one exists, otherwise creates and records a new one.
        /// It then refreshes that icon with an empty item id and the DTO's level. If that level is
        /// -1, SetItem falls back to the config GrowLevel.
        /// </summary>
        private static void CreateEquip(ItemDTO item, int pos, GameObject messageReceiver)
        {
            if (!allItemDict.ContainsKey(pos.ToString()))
            {
                Transform parent = allEquipGridDict[pos.ToString()].transform;
                GameObject kitem = UICommon.CreatePrefab(parent, itemPrefab, "ItemEquiping", item.ConfigId, "EquipGridListener", messageReceiver);
                kitem.transform.localPosition = Vector3.zero;
                allItemDict.Add(pos.ToString(), kitem);
            }
            SetItem(allItemDict[pos.ToString()], item.ConfigId, string.Empty, false, item.Level);
            
        }


        /// <summary>
        /// 设置能力属性
        /// </summary>
        /// <param name="property">Property.</param>
        /// <param name="level">Level.</param>
        /// <param name="heroConfig">Hero config.</param>
        /// <param name="diceAdd">If set to <c>true</c> dice add.</param>
        /// <param name="diceConfId">Dice conf identifier.</param>
        /// <param name="diceLevel">Dice level.</param>
        public static void SetHeroProperty(GameObject[] property, int level, BaseHeroConfig heroConfig, bool diceAdd,string diceConfId,int diceLevel)
        {
            // Fills one property widget per displayed ability, so property must hold at least
            // DisplayAbilityList.Count entries. Each bar shows the dice contribution plus the
            // hero's own contribution. HeroCardModule turns that sum into both the bar sprite and
            // the slider position.
            for (int k = 0; k < heroConfig.DisplayAbilityList.Count; k++)
            {
                property[k].transform.Find("PropertyCardBar").gameObject.SetActive(true);

                float diceSliderValue = HeroCardModule.Instance().GetDiceSliderValue(heroConfig.DisplayAbilityList[k].Type);
				float propertySliderValue = HeroCardModule.Instance().GetPropertySliderValue(heroConfig.Id,level,k);
                property[k].transform.Find("PropertyCardBar/Foreground").GetComponent<UISprite>().spriteName = HeroCardModule.Instance().GetSliderSprite(diceSliderValue + propertySliderValue);
                property[k].transform.Find("PropertyCardBar").GetComponent<UISlider>().value = HeroCardModule.Instance().GetSliderValue(diceSliderValue+propertySliderValue);
                
                // Ability values are stored per level with a 1-based level, so level 1 reads
                // Number[0]. A level of 0, or one above the table length, throws.
                property[k].transform.Find("PropertyLabel").GetComponent<UILabel>().text = heroConfig.DisplayAbilityList[k].Number[level - 1].ToString();
                property[k].transform.Find("PorpertyNameLabel").GetComponent<UILabel>().text = Config.Instance().GetAbilityConfig(heroConfig.DisplayAbilityList[k].Type).AbilityName;
                // Cleared first so that abilities with no matching dice entry show no bonus, even
                // on a reused widget.
                property[k].transform.Find("PropertyAddLabel").GetComponent<UILabel>().text = string.Empty;
                if (diceAdd)
                {
                    BaseDiceConfig diceConfig = Config.Instance().GetBaseDiceConfig(diceConfId);
                    // Every dice ability of the same type overwrites the bonus label, so the last
                    // match wins. diceLevel is 1-based in the same way as level.
                    for (int i = 0; i < diceConfig.AbilityList.Count; i++)
                    {
                        if (heroConfig.DisplayAbilityList[k].Type.Equals(diceConfig.AbilityList[i].Type))
                        {
                            property[k].transform.Find("PropertyAddLabel").GetComponent<UILabel>().text = "+" + diceConfig.AbilityList[i].Number[diceLevel - 1].ToString();
                        }
                    }
                }


            }

            // Blanks the widgets that have no ability: empty texts and an empty bar. The bar
            // object is not hidden, and the bonus label is only cleared when diceAdd is true.
            for (int j = heroConfig.DisplayAbilityList.Count; j < property.Length; j++)
            {
                property[j].transform.Find("PropertyLabel").GetComponent<UILabel>().text = string.Empty;
                if (diceAdd)
                {
                    property[j].transform.Find("PropertyAddLabel").GetComponent<UILabel>().text = string.Empty;
                }
                property[j].transform.Find("PropertyCardBar").GetComponent<UISlider>().value = 0;
                property[j].transform.Find("PorpertyNameLabel").GetComponent<UILabel>().text = string.Empty;
            }

        }
        /// <summary>
        /// Dresses a full-size card for one of the player's heroes. The hero record supplies the
        /// level and the base config supplies everything else. Sprite names are the quality prefix
        /// plus a fixed suffix, e.g. quality 3 gives "ABg", "ALevel", "AOut" and "AText". The root
        /// must carry a BoxCollider, whose state follows canClick.
        /// </summary>
        public static void SetHeroCard(GameObject heroCard,string id, bool canClick)
        {

            BaseHeroConfig heroConfig = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId);
            HeroDTO playerDTO = DataModule.Instance().MyHeroDAO.GetHeroById(id);
            string  spriteName = GetPlayerSprite(heroConfig.Quality, heroConfig.Type);
            heroCard.transform.Find("Bg").GetComponent<UISprite>().spriteName = spriteName + "Bg";
            heroCard.transform.Find("ColorSprite").GetComponent<UISprite>().spriteName = spriteName+ "Level";
            heroCard.transform.Find("CardSprite").GetComponent<UISprite>().spriteName = spriteName + "Out";
            heroCard.transform.Find("GroupSprite").GetComponent<UISprite>().spriteName = spriteName + "Text";
            // MakePixelPerfect resizes the widget to the newly assigned sprite's own size instead
            // of keeping the previous sprite's dimensions.
            SetSpriteTrueSize(heroCard.transform.Find("GroupSprite").GetComponent<UISprite>());
            heroCard.transform.Find("name").GetComponent<UILabel>().text = heroConfig.Name;
            heroCard.transform.Find("PortraitSprite").GetComponent<UISprite>().spriteName = heroConfig.Icon;
            SetSpriteTrueSize(heroCard.transform.Find("PortraitSprite").GetComponent<UISprite>());
            heroCard.transform.Find("RankLabel").GetComponent<UILabel>().text = playerDTO.Level.ToString();
            // The selection outline always starts hidden; callers show it themselves.
            heroCard.transform.Find("OutLine").gameObject.SetActive(false);
            heroCard.GetComponent<BoxCollider>().enabled = canClick;
        }
        /// <summary>
        /// 设置英雄卡的基本信息
        /// </summary>
        /// <param name="heroCard">英雄卡</param>
        /// <param name="configId">英雄配置</param>
        public static void SetBaseHeroCard(GameObject heroCard, string configId)
        {
            // Same layout as SetHeroCard but driven only by a config id. The rank is always shown
            // as "1", the name label is optional, the portrait is not resized, and the collider is
            // left as it is.
            BaseHeroConfig heroConfig = Config.Instance().GetBaseHeroConfig(configId);
            string spriteName = GetPlayerSprite(heroConfig.Quality, heroConfig.Type);
            heroCard.transform.Find("Bg").GetComponent<UISprite>().spriteName = spriteName + "Bg";
            heroCard.transform.Find("ColorSprite").GetComponent<UISprite>().spriteName = spriteName + "Level";
            heroCard.transform.Find("CardSprite").GetComponent<UISprite>().spriteName = spriteName + "Out";
            heroCard.transform.Find("GroupSprite").GetComponent<UISprite>().spriteName = spriteName + "Text";
            SetSpriteTrueSize(heroCard.transform.Find("GroupSprite").GetComponent<UISprite>());
            heroCard.transform.Find("PortraitSprite").GetComponent<UISprite>().spriteName = heroConfig.Icon;
            if (heroCard.transform.Find("name") != null)
            {
                heroCard.transform.Find("name").GetComponent<UILabel>().text = heroConfig.Name;
            }
            heroCard.transform.Find("RankLabel").GetComponent<UILabel>().text = "1";
            heroCard.transform.Find("OutLine").gameObject.SetActive(false);
        }


        /// <summary>
        /// Fills the half-size card variant, whose sprites use "Half" suffixes. An empty level
        /// string shows the config GrowLevel instead. level must not be null, because Equals is
        /// called on it.
        /// </summary>
        public static void SetHalfHeroCard(GameObject playerItem, string configId, string level)
        {
            BaseHeroConfig heroConfig = Config.Instance().GetBaseHeroConfig(configId);
            string spriteName = GetPlayerSprite(heroConfig.Quality, heroConfig.Type);
            playerItem.transform.Find("CardSprite").GetComponent<UISprite>().spriteName = spriteName + "OutHalf";
            playerItem.transform.Find("Bg").GetComponent<UISprite>().spriteName = spriteName + "BgHalf";
            if (!level.Equals(string.Empty))
            {
                playerItem.transform.Find("RankLabel").GetComponent<UILabel>().text = level;

            }
            else
            {
                playerItem.transform.Find("RankLabel").GetComponent<UILabel>().text = heroConfig.GrowLevel.ToString();
            }
            playerItem.transform.Find("GroupSprite").GetComponent<UISprite>().spriteName = spriteName + "Text";
            SetSpriteTrueSize(playerItem.transform.Find("GroupSprite").GetComponent<UISprite>());
            playerItem.transform.Find("PortraitSprite").GetComponent<UISprite>().spriteName = heroConfig.Icon + "Half";
            if(playerItem.transform.Find("NameBgSprite")!=null)
            {
                playerItem.transform.Find("NameBgSprite").gameObject.SetActive(false);
            }
            playerItem.transform.Find("ColorSprite").GetComponent<UISprite>().spriteName = spriteName + "Level";
            playerItem.transform.Find("name").GetComponent<UILabel>().text = heroConfig.Name;


            // The OutLine child only serves as a presence check; hiding goes through
            // PlayerCardHalfScript, which must then be on the root.
            if (playerItem.transform.Find("OutLine") != null)
            {
                playerItem.GetComponent<PlayerCardHalfScript>().ShowOutLine(false);
            }
            // Heroes of type -1 replace the background set at the top with a shared one. This must
            // stay after that assignment or it would be overwritten.
            if (heroConfig.Type == -1)
            {
                playerItem.transform.Find("Bg").GetComponent<UISprite>().spriteName = "ExpBg";
            }
        }
        /// <summary>
        /// Fills an item icon from its config. The level text is chosen in order: an explicit level
        /// other than -1; else the stored level of the player's item itemId; else the config
        /// GrowLevel. Example: ("cfg", "", false, 7) shows 7; ("cfg", "id9", false, -1) shows id9's
        /// level; ("cfg", "", false, -1) shows GrowLevel.
        /// </summary>
        public static void SetItem(GameObject itemGO,string itemConfigId, string itemId, bool flag,int level)
        {
            BaseItemConfig itemConfig = Config.Instance().GetBaseItemConfig(itemConfigId);
            itemGO.transform.Find("Item").GetComponent<UISprite>().spriteName = itemConfig.Icon;
            itemGO.transform.Find("Quality").GetComponent<UISprite>().spriteName = GetItemQualitySprite(Config.Instance().GetBaseItemConfig(itemConfigId).Quality);
            // The Status marker shows only when flag is true and the player owns itemId. The &&
            // skips the ownership lookup when flag is false.
            itemGO.transform.Find("Status").gameObject.SetActive(flag&&DataModule.Instance().MyItemDAO.GetUserItemIds().ContainsKey(itemId));
            itemGO.transform.Find("Bg").GetComponent<UISprite>().spriteName = GetItemBgSprite(Config.Instance().GetBaseItemConfig(itemConfigId).Quality);
            if (level != -1)
            {
                itemGO.transform.Find("Level").GetComponent<UILabel>().text = level.ToString();
            }else if(itemId != string.Empty)
            {
                itemGO.transform.Find("Level").GetComponent<UILabel>().text = DataModule.Instance().MyItemDAO.GetItem(itemId).Level.ToString();
            }
            else if (itemId == string.Empty && level == -1)
            {
                itemGO.transform.Find("Level").GetComponent<UILabel>().text = itemConfig.GrowLevel.ToString();
            }

            // Selection and new markers are reset on every call, so reused icon objects never keep
            // old state.
            itemGO.transform.Find("Select").gameObject.SetActive(false);
            itemGO.transform.Find("IsNew").gameObject.SetActive(false);

			// Only some item prefabs have a Name child, so it is optional.
			Transform name =  itemGO.transform.Find("Name");
			if(name != null)
			{
                name.GetComponent<UILabel>().text = itemConfig.Name;
			}
            
        }

        /// <summary>
        /// A reduced SetItem for fights. The level is always the given number, and the Status,
        /// Select, IsNew and Name children are not touched.
        /// </summary>
        public static void SetFightItem(GameObject itemGO, string itemConfigId, int level)
        {
            BaseItemConfig itemConfig = Config.Instance().GetBaseItemConfig(itemConfigId);
            itemGO.transform.Find("Item").GetComponent<UISprite>().spriteName = itemConfig.Icon;
            itemGO.transform.Find("Quality").GetComponent<UISprite>().spriteName = GetItemQualitySprite(Config.Instance().GetBaseItemConfig(itemConfigId).Quality);
            itemGO.transform.Find("Level").GetComponent<UILabel>().text = level.ToString();
            itemGO.transform.Find("Bg").GetComponent<UISprite>().spriteName = GetItemBgSprite(Config.Instance().GetBaseItemConfig(itemConfigId).Quality);

        }

        public static void SetSpriteTrueSize(UISprite sprite)
        {
            sprite.MakePixelPerfect();
        }

        /// <summary>
        /// 设置按钮是否响应触控
        /// </summary>
        /// <param name="btn">Button.</param>
        /// <param name="enable">If set to <c>true</c> enable.</param>
        public static void SetBtnBoxCollider(GameObject btn, bool enable)
        {
            // Buttons without a BoxCollider are left alone instead of throwing.
            BoxCollider boxCollider = btn.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                btn.GetComponent<BoxCollider>().enabled = enable;
            }
        }
        /// <summary>
        /// 提示界面设置父节点
        /// </summary>
        /// <param name="tips">Tips.</param>
        /// <param name="parent">父节点.</param>
        private static void TipsSetParent(GameObject tips, Transform parent)
        {
            // Reparents the tip, resets its local position and scale so it sits at the parent's
            // origin at unit size, and puts its UIPanel at a fixed depth. The tip must have a
            // UIPanel.
            tips.transform.parent = parent;
            tips.transform.localPosition = Vector3.zero;
            tips.transform.localScale = Vector3.one;
            tips.GetComponent<UIPanel>().depth = 61;
        }
        #region resource
        /// <summary>
        /// 根据品质获取背景框图片资源
        /// </summary>
        /// <returns>The quality sprite.</returns>
        /// <param name="quality">品质.</param>
        public static string GetItemQualitySprite(int quality)
        {
            // Qualities 1 to 5 read the icon-frame sprite name from config. Any other value yields
            // an empty string, which leaves the sprite without a name.
            switch (quality)
            {
                case 1:
                    return Config.Instance().GetConfigStringValue("C_ItemIcon");
                case 2:
                    return Config.Instance().GetConfigStringValue("B_ItemIcon");
                case 3:
                    return Config.Instance().GetConfigStringValue("A_ItemIcon");
                case 4:
                    return Config.Instance().GetConfigStringValue("AP_ItemIcon");
                case 5:
                    return Config.Instance().GetConfigStringValue("S_ItemIcon");
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// 获取道具的Bg
        /// </summary>
        /// <returns>The item bg sprite.</returns>
        /// <param name="quality">Quality.</param>
        public static string GetItemBgSprite(int quality)
        {
            // Same 1-to-5 mapping as GetItemQualitySprite, but for the background sprite keys.
            switch (quality)
            {
                case 1:
                    return Config.Instance().GetConfigStringValue("C_ItemBg");
                case 2:
                    return Config.Instance().GetConfigStringValue("B_ItemBg");
                case 3:
                    return Config.Instance().GetConfigStringValue("A_ItemBg");
                case 4:
                    return Config.Instance().GetConfigStringValue("AP_ItemBg");
                case 5:
                    return Config.Instance().GetConfigStringValue("S_ItemBg");

                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// 获取英雄卡图片
        /// </summary>
        /// <returns>string</returns>
        /// <param name="quality">Quality.</param>
        /// <param name="type">0->主英雄 -1->道具</param>
        public static string GetPlayerSprite(int quality, int type)
        {
			// type is not used; only quality picks the prefix, and callers append suffixes such as
			// "Bg" or "Text". Example: quality 4 gives "AP", so the background becomes "APBg".
			// Out-of-range qualities fall back to "C".
			switch (quality) 
			{
			  case 1:
				 return "C";
			  case 2:
				 return "B";
			  case 3:
				 return "A";
		  	  case 4:
			     return "AP";
			  case 5:
				 return "S";
			  default:
				 return "C";
			}
        }

        /// <summary>
        /// Ids starting with "TL" are looked up as translation keys, and any other id is shown as
        /// is. id must have at least two characters, or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetConfigContent(string id)
        {
            if (id.Substring(0, 2).Equals("TL"))
                return Config.Instance().GetTransateConfig(id).Description;
            else
                return id;
        }
        #endregion

        /// <summary>
        /// time is treated as seconds, with 86400 per day and 3600 per hour, and is truncated to
        /// whole units. Example: 90000 gives "1天前" (days ago), 7200 gives "2小时前" (hours ago), 1800
        /// gives "刚刚" (just now).
        /// </summary>
        public static string GetFormatTime(long time)
        {
            string formatTime = string.Empty;
            if (time / 86400 > 0)
                formatTime = (time / 86400).ToString() + "天前";
            else
                formatTime = (time / 3600).ToString() + "小时前";

            // Less than an hour gives zero for both divisions, so the hour text is replaced with
            // "just now".
            if ((time / 86400) == 0 && (time / 3600) == 0)
                formatTime = "刚刚";
            return formatTime;
        }
        public static string GetFormatNumber(int number)
        {
            string formatNumber = string.Empty;
            // Length counts characters of the decimal text, so a minus sign counts as one.
            int length = number.ToString().Length;
            if (length > 3)
            {
                formatNumber = number.ToString().Substring(0, 3) + "," + number.ToString().Substring(3, length - 3);

            }
            // Up to three characters are shown plainly. Four or five characters get one comma
            // before the last three, e.g. 12345 gives "12,345".
            if (length <= 3)
            {
                formatNumber = number.ToString();
            }
            else if (length > 3 && length <= 5)
            {
                formatNumber = number.ToString().Substring(0, length - 3) + "," + number.ToString().Substring(length - 3, 3).ToString();

            }
            else
            {
                // Six or more characters drop the last four digits without rounding and append 万
                // (ten thousand), whatever the remainder. Example: 1234567 gives "123万", and
                // 100000 gives "10万".
                if (number % 10000 < 100)
                {
                    formatNumber = number.ToString().Substring(0, length - 4) + "万";
                }
                else if (number % 10000 >= 100 && number % 10000 < 1000)
                {
                    formatNumber = number.ToString().Substring(0, length - 4) + "万";
                }
                else
                {
                    formatNumber = number.ToString().Substring(0, length - 4) + "万";

                }
            }
            return formatNumber;
        }
        /// <summary>
        /// Values below 10000 are returned plainly, with no comma. Larger values drop the last four
        /// digits without rounding and append 万. Example: 10000 gives "1万" and 99999 gives "9万".
        /// </summary>
        public static string ConvertNumber2String(int number)
        {
            string formatNumber = string.Empty;
            int length = number.ToString().Length;
            if (number < 10000)
            {
                return number.ToString();

            }
            formatNumber = number.ToString().Substring(0, length - 3) + "," + number.ToString().Substring(length - 3, 3).ToString();

            if (number % 10000 < 100)
            {
                formatNumber = number.ToString().Substring(0, length - 4) + "万";
            }
            else if (number % 10000 >= 100 && number % 10000 < 1000)
            {
                formatNumber = number.ToString().Substring(0, length - 4) + "万";
            }
            else
            {
                formatNumber = number.ToString().Substring(0, length - 4) + "万";

            }
            return formatNumber;
        }
        /// <summary>
        /// 格式化排名数字
        /// </summary>
        /// <param name="number">Number.</param>
        public static string GetFormatNumberRank(int number)
        {
            string formatNumber = string.Empty;
            // Produces full thousands grouping for any length, unlike GetFormatNumber.
            int length = number.ToString().Length;
            if (length > 3)
            {
                formatNumber = number.ToString().Substring(0, 3) + "," + number.ToString().Substring(3, length - 3);

            }
            if (length <= 3)
            {
                formatNumber = number.ToString();
            }
            else
            {
                // The first group holds the leftover digits, 1 to 3 of them. Example: 1234567 has
                // 7 digits, so firstcount is 1 and two more groups follow, giving "1,234,567".
                // 123456 gives firstcount 3 and one group, giving "123,456".
                int firstcount = (length % 3 == 0 ? 3 : (length % 3));
                formatNumber = number.ToString().Substring(0, firstcount) + ",";
                for (int i = 0; i < Mathf.Ceil(length / 3f) - 1; i++)
                {
                    formatNumber += number.ToString().Substring(i * 3 + firstcount, 3);
                    // A comma is added after every later group except the last, which is the
                    // ceil(length/3) - 2 index.
                    if (i != Mathf.Ceil(length / 3f) - 2)
                    {
                        formatNumber += ",";
                    }

                }
            }
            return formatNumber;
        }
        /// <summary>
        /// 根据英雄卡出现的位置获取缩放比例
        /// </summary>
        /// <param name="heroCardLocation"></param>
        /// <returns></returns>
        public static float GetHeroCardScale(HEROCARDLOCATION heroCardLocation)
        {
            // Scale factors per screen; any value not listed here draws at full size.
            switch (heroCardLocation)
            {
                case HEROCARDLOCATION.PLAYERCARD:
                    return 0.8f;
                case HEROCARDLOCATION.PLAYERCARDCHANGE:
                    return 0.4f;
                case HEROCARDLOCATION.PLAYERCARDLIST:
                    return 0.6f;
                case HEROCARDLOCATION.PLAYERCARDAMAX:
                    return 0.6f;
                case HEROCARDLOCATION.PLAYERCARDAMAXLIST:
                    return 0.4f;
                default:
                    return 1.0f;

            }
        }

        /// <summary>
        /// 对按钮置灰
        /// </summary>
        /// <param name="tmpGO"></param>
        /// <param name="onlyChangeCollider"></param>
        public static void SetBtnDisable(GameObject tmpGO, bool onlyChangeCollider)
        {
            // A null button is ignored. When onlyChangeCollider is true, only touch input is
            // switched off and the looks stay unchanged.
            if (tmpGO == null)
                return;
            if (onlyChangeCollider == false)
            {
                // Only direct children are greyed; deeper descendants keep their sprites and label
                // colours.
                for (int i = 0; i < tmpGO.transform.childCount;i++ )
                {
                    UISprite tempsprite =  tmpGO.transform.GetChild(i).GetComponent<UISprite>();
                    if (tempsprite != null)
                    {
                        // Any button background, meaning a name containing "Btn", collapses to the
                        // shared grey "btnMask". Its original colour is lost, which is why
                        // SetBtnEnable needs btnColor to restore it. Other sprites get "Mask"
                        // appended once, e.g. "icon" becomes "iconMask".
                        if(tempsprite.spriteName.Contains("Btn")||tempsprite.spriteName.Equals("btnMask"))
                        {
                            tempsprite.spriteName = "btnMask";
                        }
                        else if (!tempsprite.spriteName.Contains("Mask"))
                        {
                            tempsprite.spriteName += "Mask";
                        }
                    }
                    UILabel templabel = tmpGO.transform.GetChild(i).GetComponent<UILabel>();
                    if (templabel != null)
                    {
                        // Greys the label's outline/shadow effect colour; the text colour itself
                        // is not changed.
                        templabel.effectColor = new Color32(103, 103, 103, 255);
                    }

                }
            }
            // Touch is disabled whether or not the looks changed.
            BoxCollider boxCollider = tmpGO.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                boxCollider.enabled = false;
            }
        } 
        /// <summary>
        /// 对按钮解灰置灰
        /// </summary>
        /// <param name="tmpGO"></param>
        /// <param name="btnColor"></param>
        /// <param name="onlyChangeCollider"></param>
        public static void SetBtnEnable(GameObject tmpGO, BTNCOLOR btnColor, bool onlyChangeCollider)
        {
            if (tmpGO == null)
                return;
            if (onlyChangeCollider == false)
            {
                // GetComponentsInChildren includes the root and all active descendants, a wider
                // set than the direct children that SetBtnDisable greys.
                UISprite[] allsprite =  tmpGO.transform.GetComponentsInChildren<UISprite>();
                UILabel[] templabels = tmpGO.transform.GetComponentsInChildren<UILabel>();
                for (int i = 0; i < allsprite.Length; i++)
                {
                    // The shared grey background becomes the sprite of the requested colour.
                    // BTNCOLOR.NULL matches no case and leaves it grey.
                    if (allsprite[i].spriteName.Equals("btnMask"))
                    {
                        switch (btnColor)
                        {
                            case BTNCOLOR.BLUE:
                                allsprite[i].spriteName = "blueBtn";
                                break;
                            case BTNCOLOR.GREEN:
                                allsprite[i].spriteName = "greenBtn";
                                break;
                            case BTNCOLOR.RED:
                                allsprite[i].spriteName = "redBtn";
                                break;
                            case BTNCOLOR.YELLOW:
                                allsprite[i].spriteName = "yellowBtn";
                                break;
                        }
                    }
                    else if (allsprite[i].spriteName.Contains("Mask"))
                    {
                        // Removes the last four characters, undoing the "Mask" suffix from
                        // SetBtnDisable, e.g. "iconMask" becomes "icon". This assumes "Mask" is at
                        // the end of the name.
                        allsprite[i].spriteName = allsprite[i].spriteName.Substring(0, allsprite[i].spriteName.Length - 4);
                    }

                }
                for (int i = 0; i < templabels.Length; i++)
                {
                    // Each colour has its own label effect colour; NULL leaves the labels
                    // unchanged.
                    switch (btnColor)
                    {
                        case BTNCOLOR.BLUE:
                            if (templabels[i] != null)
                            {
                                templabels[i].effectColor = new Color32(80, 113, 150, 255);
                            }
                            break;
                        case BTNCOLOR.GREEN:
                            if (templabels[i] != null)
                            {
                                templabels[i].effectColor = new Color32(109, 128, 39, 255);
                            }
                            break;
                        case BTNCOLOR.RED:
                            if (templabels[i] != null)
                            {
                                templabels[i].effectColor = new Color32(180, 91, 83, 255);
                            }
                            break;
                        case BTNCOLOR.YELLOW:
                            if (templabels[i] != null)
                            {
                                templabels[i].effectColor = new Color32(165, 100, 41, 255);
                            }
                            break;
                        
                    }

                }
            }
            // Touch is re-enabled in both modes.
            BoxCollider boxCollider = tmpGO.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                boxCollider.enabled = true;
            }
        }
        /// <summary>
        /// 修改btn的字体颜色
        /// </summary>
        /// <param name="tmpGO"></param>
        private static void SetLabelColor(GameObject tmpGO, Color color)
        {
          
            // Sets the effect colour of labels on direct children only.
            for (int i = 0; i < tmpGO.transform.childCount; i++)
            {
                UILabel templabel = tmpGO.transform.GetChild(i).GetComponent<UILabel>();
                if (templabel != null)
                {
                    templabel.effectColor = color;
                }


            }

        }

        /// <summary>
        /// 获取需要显示的每个奖励资源的描述, 再把考虑到需要把数量叠加在资源名称后面
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static List<String> GetRewardResource(RewardContentSubConfig conf, bool isNameContainsAmount)
        {
            // Always returns four strings in a fixed order, [icon, name, amount, showNumber],
            // which callers read by position. Reward types not handled below keep empty icon, name
            // and showNumber, but amount is still filled.
            List<String> resources = new List<String>();
            String icon = string.Empty, name = string.Empty, amount= string.Empty, showNumber = string.Empty;
            amount = conf.Amount.ToString();
            switch (conf.Type)
            {
                case 1:
                    icon = "Mail_Icon_Exp";
                    name = Config.Instance().GetTransateConfig("RewardT010000").Description;
                    showNumber = "111";
                    break;
                case 2:
                    // Code "0" is gold; any other code falls through to the diamond entry.
                    if (conf.Code.Equals("0"))
                    {
                        icon = "gold2";
                        name = Config.Instance().GetTransateConfig("RewardT020000").Description;
                        showNumber = "111";
                    }
                    else
                    {
                        icon = "diamond1";
                        name = Config.Instance().GetTransateConfig("RewardT020001").Description;
                        showNumber = "000";
                    }
                    break;
                case 3:
                    // Type -1 hero configs are picked by quality. Other qualities leave icon and
                    // name empty, and every other hero type shares one icon and name. This case
                    // never sets showNumber, so it stays empty.
                    BaseHeroConfig heroConf = Config.Instance().GetBaseHeroConfig(conf.Code);
                    if (heroConf.Type == -1)
                    {
                        if (heroConf.Quality == 1)
                        {
                            icon = "Promotion_Icon_CExp";
                            name = Config.Instance().GetTransateConfig("EXP_CardC").Description;
                        }
                        else if (heroConf.Quality == 2)
                        {
                            icon = "Promotion_Icon_BExp";
                            name = Config.Instance().GetTransateConfig("EXP_CardB").Description;
                        }
                        else if (heroConf.Quality == 3)
                        {
                            icon = "Promotion_Icon_AExp";
                            name = Config.Instance().GetTransateConfig("EXP_CardA").Description;
                        }
                        else if (heroConf.Quality == 4)
                        {
                            icon = "Promotion_Icon_ApExp";
                            name = Config.Instance().GetTransateConfig("EXP_CardA+").Description;
                        }
                        else if (heroConf.Quality == 5)
                        {
                            icon = "Promotion_Icon_SExp";
                            name = Config.Instance().GetTransateConfig("EXP_CardS").Description;
                        }
                    }
                    else
                    {
                        icon = "Promotion_Icon_ApCard";
                        name = Config.Instance().GetTransateConfig("Random_CardA+").Description;
                    }
                    break;
                case 4:
                    icon = string.Empty;
                    name = string.Empty;
                    showNumber = string.Empty;
                    break;
                case 5:
                    BaseItemConfig itemConf = Config.Instance().GetBaseItemConfig(conf.Code);
                    icon = itemConf.Icon;
                    // The translated quality prefix comes first, then the item's own name. An
                    // unknown quality leaves only the item name.
                    switch (itemConf.Quality)
                    {
                        case 1:
                            name = Config.Instance().GetTransateConfig("1050014").Description;
                            break;
                            case 2:
                            name = Config.Instance().GetTransateConfig("1050015").Description;
                            break;
                        case 3:
                            name = Config.Instance().GetTransateConfig("1050016").Description;
                            break;
                        case 4:
                            name = Config.Instance().GetTransateConfig("1050017").Description;
                            break;
                        case 5:
                            name = Config.Instance().GetTransateConfig("1050018").Description;
                            break;
                        default:
                            break;
                    }
                    name += itemConf.Name;
                    showNumber = "111";
                    break;
                case 6:
                    // Only codes "0", "1" and "2" are recognised; other codes leave icon, name and
                    // showNumber empty.
                    if (conf.Code.Equals("0"))
                    {
                        icon = "actionpoint2";
                        name = Config.Instance().GetTransateConfig("RewardT060000").Description;
                        showNumber = string.Empty;
                    }else if (conf.Code.Equals("1"))
                    {
                        icon = "Active_Icon_BlueTicket";
                        name = Config.Instance().GetTransateConfig("RewardT060001").Description;
                        showNumber = string.Empty;
                    }
                    else if (conf.Code.Equals("2"))
                    {
                        icon = "Active_Icon_RedTicket";
                        name = Config.Instance().GetTransateConfig("RewardT060002").Description;
                        showNumber = string.Empty;
                    }
                    break;
                case 7:
                    icon = "gold1";
                    name = "7";
                    showNumber = "111";
                    break;
                case 8:
                    icon = "gold1";
                    name = "8";
                    showNumber = "111";
                    break;
                case 9:
                    icon = "gold1";
                    name = "9";
                    showNumber = "111";

                    break;
                case 10:
                    // Type 10 takes both the picture and the translation id from the client
                    // resource entry named by Code.
                    icon = Config.Instance().GetClientResources(conf.Code).PictureId;
                    name = Config.Instance().GetTransateConfig(Config.Instance().GetClientResources(conf.Code).TranslateId).Description;
                    showNumber = "111";
                    break;
                case 11:
                    icon = "gold1";
                    name = "11";
                    showNumber = "111";
                    break;
                case 12:
                    icon = "gold1";
                    name = "12";
                    showNumber = "111";
                    break;
                case 13:
                    icon = "Active_Icon_ItemTicket";
                    name = Config.Instance().GetTransateConfig("RewardT130000").Description;
                    showNumber = "111";
                    break;
                default:
                    break;
            }
            
            // The count is appended to the name only when it is above 1 and the caller asks for
            // it. Example: Amount 5 with name "Gold" gives "Gold5", while Amount 1 keeps "Gold".
            if (conf.Amount > 1 && isNameContainsAmount) {
                name = name + amount;
            }

            resources.Add(icon);
            resources.Add(name);
            resources.Add(amount);
            resources.Add(showNumber);
            return resources;
        }

        /// <summary>
        /// Colours understood by SetBtnEnable. NULL matches none of its cases, so restoring with
        /// NULL keeps the grey background and leaves the label colours unchanged.
        /// </summary>
        public enum BTNCOLOR
        {
            RED = 0,
            GREEN = 1,
            BLUE = 2,
            YELLOW = 3,
            NULL = 4
        }
        /// <summary>
        /// 英雄卡出现的位置
        /// </summary>
        public enum HEROCARDLOCATION
        {
            PLAYERCARD = 0,//主界面的缩放比例
            PLAYERCARDCHANGE = 1,//培养界面的缩放比例
            PLAYERCARDLIST = 2,//玩家列表界面的缩放比例
            PLAYERCARDAMAX = 3,//成神界面的缩放比例
            PLAYERCARDAMAXLIST = 4,//职业列表界面的缩放比例
        }
    }
}
