/*
 * Holds client-side item state and rules as a lazily created singleton that registers server
 * response handlers when it is built. It keeps the current selections for selling, equipping,
 * strengthening and drawing in fields exposed as properties. From item data and config it computes
 * sale and extension costs, strengthen experience and levels, open grid counts and sort keys. The
 * request methods record the values they send (DropId, EquipItemPos, DrawFree, LowLevel,
 * SaleIdList) in those fields and then send a message through Net. Methods that read itemDAO
 * depend on Instance having run first.
 */
using System.Collections.Generic;
using config;
using protocol;
using UnityEngine;

namespace zillionaire.module.item
{
	public class ItemModule
	{
		private static ItemModule inst = null;

		/// <summary>
		/// Builds the module on first call and assigns the static itemDAO from DataModule only
		/// here, so itemDAO is null until the first Instance call.
		/// </summary>
		public static ItemModule Instance()
		{
			if (inst == null)
			{
				inst = new ItemModule();
				
				itemDAO = DataModule.Instance().MyItemDAO;
			}

			return inst;
		}
		
		/// <summary>
		/// Empties the sale list and the strengthen selection and blanks each of the six
		/// StrengthenAdd slots. The draw, equip, drop and new-item fields are left as they are.
		/// </summary>
		public void ClearModuleData()
        {
	        SaleIdList.Clear();
	
	        for (int i = 0; i < strengthenAdd.Length; i++)
	        {
	            StrengthenAdd[i] = string.Empty;
	        }
	        
	        StrengthenAddList.Clear();
        }
		
		
		/// <summary>
		/// Starts at zero time until something assigns FlushTime.
		/// </summary>
		private string flushTime = "00:00:00";

		private static ItemDAO itemDAO;

		private List<string> saleIdList = new List<string>();

		private string equipItemId;

		private string equipItemPos;

		private string dropId;

		private string strengthenMain;

		/// <summary>
		/// Holds six fixed slots, while FusionItemReq and the experience methods read
		/// StrengthenAddList instead.
		/// </summary>
		private string[] strengthenAdd = new string[6];

		private List<string> strengthenAddList = new List<string>();

		private int drawItemType;

		private bool drawFree;

		private List<string> newGetItemList;
		
		private int lowLevel;

		/// <summary>
		/// Registration happens in the private constructor, so each handler is registered once,
		/// when the singleton is first built.
		/// </summary>
		private ItemModule()
		{
			Logic.Instance().Register<S2CEquipItem>(new S2CEquipItemHandler());
			Logic.Instance().Register<S2CTakeOffItem>(new S2CTakeOffItemHandler());
			Logic.Instance().Register<S2CFusionItem>(new S2CFusionItemHandler());
			Logic.Instance().Register<S2CDrawItem>(new S2CDrawItemHandler());
			Logic.Instance().Register<S2CSellItem>(new S2CSellItemHandler());
			Logic.Instance().Register<S2CExtendPackage>(new S2CExtendPackageHandler());
		}

		public string EquipItemId
		{
			get { return equipItemId; }
			set { equipItemId = value; }
		}

		public string EquipItemPos
		{
			get { return equipItemPos; }
			set { equipItemPos = value; }
		}

		public List<string> SaleIdList
		{
			get { return saleIdList; }
			set { saleIdList = value; }
		}

		public string DropId
		{
			get { return dropId; }
			set { dropId = value; }
		}

		public string StrengthenMain
		{
			get { return strengthenMain; }
			set { strengthenMain = value; }
		}

		public string[] StrengthenAdd
		{
			get { return strengthenAdd; }
			set { strengthenAdd = value; }
		}

		public List<string> StrengthenAddList
		{
			get { return strengthenAddList; }
			set { strengthenAddList = value; }
		}

		public int DrawItemType
		{
			get { return drawItemType; }
			set { drawItemType = value; }
		}

		public bool DrawFree
		{
			get { return drawFree; }
			set { drawFree = value; }
		}

		public List<string> NewGetItemList
		{
			get
			{
				// The list is created on first read, so the getter never returns null, even after
				// null is assigned through the setter.
				if (null == newGetItemList)
				{
					newGetItemList = new List<string>();
					return newGetItemList;
				}
				else
				{
					return newGetItemList;
				}
			}
			set { newGetItemList = value; }
		}

		public void ClearNewGetItemList()
		{
			NewGetItemList.Clear();
		}

		public string FlushTime
		{
			get { return flushTime; }
			set { flushTime = value; }
		}

		/// <summary>
		/// Returns true if any queued sale item has quality above 2, which GetSaleCost prices with
		/// the A key. An empty list gives false.
		/// </summary>
		public bool GetItemContainsA()
		{
			foreach (string id in SaleIdList)
			{
				if (Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(id).ConfigId).Quality > 2)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Cost grows by DiffExtendCost for each extension step already taken, with integer
		/// division dropping a partial step. For example, default 40, step 5 and package 52 give
		/// (52-40)/5 = 2, so the cost is 3 × DiffExtendCost.
		/// </summary>
		public int GetExtendCost()
		{
			int count = DataModule.Instance().MySelfDAO.PackageSize - Config.Instance().GetConfigIntValue("PackageDefaultSize");
			count /= Config.Instance().GetConfigIntValue("ExtendPackageSize");
			
			return (count + 1) * Config.Instance().GetConfigIntValue("DiffExtendCost");
		}

		/// <summary>
		/// Sums the experience the add items would feed the main item, capped at what the main item
		/// still needs to pass through every remaining GrowCost entry.
		/// </summary>
		public int GetStrengthenExp()
		{
			int resultExp = 0;
			int maxExp = 0;
			string id = StrengthenMain;
			List<int> allExp = Config.Instance().GetBaseItemConfig(itemDAO.GetItem(id).ConfigId).GrowCost;
			
			// GrowCost[L-1] is the cost to leave level L, so starting at Level-1 counts the
			// current level and every level above it.
			for (int i = itemDAO.GetItem(id).Level - 1; i < allExp.Count; i++)
			{
				maxExp += allExp[i];
			}
			
			// Subtracts the progress already made inside the current level.
			maxExp -= itemDAO.GetItem(id).Exp;
			
			List<string> list = StrengthenAddList;
			foreach (string itemId in list)
			{
				// Each add item gives round((its Exp + its completed-level experience) ×
				// CommonExpRate) + GrowUp, truncated to a multiple of 10. For example, 7 + 30 at
				// rate 1.2 gives 44.4, which rounds to 44; adding GrowUp 5 gives 49, which stores
				// as 40.
				resultExp += (int) (Mathf.Round((itemDAO.GetItem(itemId).Exp + GetExpByLevel(itemId)) * (float) Config.Instance().GetConfigDoubleValue("CommonExpRate")) + Config.Instance().GetBaseItemConfig(itemDAO.GetItem(itemId).ConfigId).GrowUp) / 10 * 10;
			}
			
			// Caps the total so no more than the remaining need is reported.
			if (maxExp < resultExp)
			{
				resultExp = maxExp;
			}

			return resultExp;
		}

		/// <summary>
		/// Returns the main item's GrowCost entry for a level, reading index level-2 at GrowLevel
		/// instead of level-1. With GrowLevel 5, both level 4 and level 5 read GrowCost[3].
		/// </summary>
		public int GetMaxExpByLevel(int level)
		{
			string configId = itemDAO.GetItem(strengthenMain).ConfigId;

			if (level == Config.Instance().GetBaseItemConfig(configId).GrowLevel)
			{
				return Config.Instance().GetBaseItemConfig(configId).GrowCost[level - 2];
			}
			return Config.Instance().GetBaseItemConfig(configId).GrowCost[level - 1];
		}

		/// <summary>
		/// Returns the main item's experience inside growToLevel after adding addExp at
		/// currentLevel. The same level gives Exp + addExp, and reaching GrowLevel gives the last
		/// GrowCost entry. Otherwise the method subtracts what finishes the current level and then
		/// each whole level passed. For example, GrowCost [100,200,300], GrowLevel 4, level 1, Exp
		/// 40, addExp 300 and growTo 3 give 300-(100-40) = 240, then 240-200 = 40.
		/// </summary>
		public int GetAddExpByExp(int addExp, int currentLevel, int growToLevel)
		{
			string configId = itemDAO.GetItem(strengthenMain).ConfigId;
			List<int> allExp = Config.Instance().GetBaseItemConfig(configId).GrowCost;

			if (currentLevel == growToLevel)
			{
				return itemDAO.GetItem(strengthenMain).Exp + addExp;
			}
			else if (growToLevel == Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(strengthenMain).ConfigId).GrowLevel)
			{
				return allExp[allExp.Count - 1];
			}
			int exp = addExp - (allExp[currentLevel - 1] - itemDAO.GetItem(strengthenMain).Exp);

			for (int i = currentLevel; i < growToLevel - 1; i++)
			{
				exp -= allExp[i];
			}
			return exp;
		}

		/// <summary>
		/// Predicts the level after strengthening by adding GetStrengthenExp to the current Exp and
		/// paying GrowCost entries from Level-1 until one can't be paid. For example, level 2,
		/// total 250 and GrowCost [100,200,300] pay 200 and leave 50, then stop at index 2, which
		/// returns 2-1+2 = 3. When every entry is paid, the result is GrowLevel.
		/// </summary>
		public int GetUpgradeTo()
		{
			int level = itemDAO.GetItem(StrengthenMain).Level;
			int exp = GetStrengthenExp() + itemDAO.GetItem(StrengthenMain).Exp;
			BaseItemConfig baseItemConfig = Config.Instance().GetBaseItemConfig(itemDAO.GetItem(StrengthenMain).ConfigId);
			
			for (int i = level - 1; i < baseItemConfig.GrowCost.Count; i++)
			{
				if (exp >= baseItemConfig.GrowCost[i])
				{
					exp -= baseItemConfig.GrowCost[i];
				}
				else
				{
					return(i - (level - 1) + itemDAO.GetItem(StrengthenMain).Level);
				}
			}
			
			return baseItemConfig.GrowLevel;
		}

		/// <summary>
		/// Gives the same per-item value as GetStrengthenExp but without truncating to a multiple
		/// of 10, so the two can differ by up to 9.
		/// </summary>
		public int GetItemStrengthenAdd(string id)
		{
			int exp = (int) Mathf.Round((itemDAO.GetItem(id).Exp + GetExpByLevel(id)) * (float) Config.Instance().GetConfigDoubleValue("CommonExpRate")) + Config.Instance().GetBaseItemConfig(itemDAO.GetItem(id).ConfigId).GrowUp;

			return exp;
		}

		/// <summary>
		/// Returns the experience spent to reach the item's current level, the sum of GrowCost[0]
		/// through GrowCost[Level-2]. Level 1 gives 0.
		/// </summary>
		private int GetExpByLevel(string id)
		{
			int exp = 0;
			ItemDTO itemDto = itemDAO.GetItem(id);
			List<int> allExp = Config.Instance().GetBaseItemConfig(itemDto.ConfigId).GrowCost;

			for (int i = 0; i < itemDto.Level - 1; i++)
			{
				exp += allExp[i];
			}

			return exp;
		}

		/// <summary>
		/// Maps qualities 2 to 5 onto 0 to 3 and quality 6 onto 0. Any other value is logged and
		/// gives -1.
		/// </summary>
		public int GetQualityCloseStart(int quality)
		{
			switch (quality)
			{
				case 2:
					return 0;
				case 3:
					return 1;
				case 4:
					return 2;
				case 5:
					return 3;
                case 6:
					return 0;
				default:
					LogModule.Log("Error Quallity = " + quality);
					return -1;
			}
		}

		/// <summary>
		/// Returns how many grids open between a quality and the next, as differences of the
		/// X_ItemOpenGrid config values (2: B-C, 3: A-B, 4: AP-A, 5: S-AP). Quality 6 gives 0, and
		/// any other quality is logged and gives 0.
		/// </summary>
		public int GetQualityCloseCount(int quality)
		{
			switch (quality)
			{
				case 2:
					return Config.Instance().GetConfigIntValue("B_ItemOpenGrid") - Config.Instance().GetConfigIntValue("C_ItemOpenGrid");
				case 3:
					return Config.Instance().GetConfigIntValue("A_ItemOpenGrid") - Config.Instance().GetConfigIntValue("B_ItemOpenGrid");
				case 4:
					return Config.Instance().GetConfigIntValue("AP_ItemOpenGrid") - Config.Instance().GetConfigIntValue("A_ItemOpenGrid");
				case 5:
					return Config.Instance().GetConfigIntValue("S_ItemOpenGrid") - Config.Instance().GetConfigIntValue("AP_ItemOpenGrid");
                case 6:
                    return 0;
				default:
					LogModule.Log("Error Quallity = " + quality);
					return 0;
			}
		}

		/// <summary>
		/// Returns translated text for qualities 2 to 5. Quality 6 is not listed here, so it is
		/// logged and gives an empty string like any other value.
		/// </summary>
		public string GetQualityCloseSprite(int quality)
		{
			switch (quality)
			{
				case 2:
					return Config.Instance().GetTransateConfig("2010002").Description;
				case 3:
					return Config.Instance().GetTransateConfig("2010003").Description;
				case 4:
					return Config.Instance().GetTransateConfig("2010004").Description;
				case 5:
					return Config.Instance().GetTransateConfig("2010005").Description;
				default:
					LogModule.Log("Error Quality = " + quality);
					return string.Empty;
			}
		}

		/// <summary>
		/// Looks up the player's current hero through MySelfDAO.HeroId and maps its quality 1 to 5
		/// onto the C, B, A, AP and S open grid values. Any other quality is logged and gives 0.
		/// </summary>
		public int GetOpenGrid()
		{
			string configId = DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId).ConfigId;
			switch (Config.Instance().GetBaseHeroConfig(configId).Quality)
			{
				case 1:
					return Config.Instance().GetConfigIntValue("C_ItemOpenGrid");
				case 2:
					return Config.Instance().GetConfigIntValue("B_ItemOpenGrid");
				case 3:
					return Config.Instance().GetConfigIntValue("A_ItemOpenGrid");
				case 4:
					return Config.Instance().GetConfigIntValue("AP_ItemOpenGrid");
				case 5:
					return Config.Instance().GetConfigIntValue("S_ItemOpenGrid");
				default:
					LogModule.Log("Error Quality");
					return 0;
			}
		}

		/// <summary>
		/// Totals GetSaleCost(id) over SaleIdList, and an empty list gives 0.
		/// </summary>
		public int GetSaleCost()
		{
			int cost = 0;

			foreach (string id in SaleIdList)
			{
				cost += GetSaleCost(id);
			}

			return cost;
		}
		
		/// <summary>
		/// Returns true when Level equals the config GrowLevel. IsItemMaxLevel makes the same check
		/// through DataModule's DAO.
		/// </summary>
		public bool ItemMaxLevel(string id)
		{
			if (itemDAO.GetItem(id).Level == 
			    Config.Instance().GetBaseItemConfig(itemDAO.GetItem(id).ConfigId).GrowLevel)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Prices an item by quality 1 to 5 using the C, B, A, AP and S keys. Any other quality is
		/// logged and gives 0, so it adds nothing to a total.
		/// </summary>
		public int GetSaleCost(string id)
		{
			switch (Config.Instance().GetBaseItemConfig(itemDAO.GetItem(id).ConfigId).Quality)
			{
				case 1:
					return Config.Instance().GetConfigIntValue("SellItemPriceC");
				case 2:
					return Config.Instance().GetConfigIntValue("SellItemPriceB");
				case 3:
					return Config.Instance().GetConfigIntValue("SellItemPriceA");
				case 4:
					return Config.Instance().GetConfigIntValue("SellItemPriceAP");
				case 5:
					return Config.Instance().GetConfigIntValue("SellItemPriceS");
				default:
					LogModule.Log("Error id = " + id);
					return 0;
			}
		}

		/// <summary>
		/// DropId is stored before the send, so it holds the id from the moment the request leaves.
		/// </summary>
		public void TakeOffItemReq(string id)
		{
			C2STakeOffItem req = new C2STakeOffItem();
			req.ItemId = id;

			DropId = id;

			Net.Instance().SendChannelMessage(req, C2STakeOffItem.GetProtocolType());
		}

		/// <summary>
		/// int.Parse runs before anything is stored, so a non-numeric posId throws with
		/// EquipItemPos unchanged. EquipItemId is sent as the item, so it has to be set before this
		/// call.
		/// </summary>
		public void EquipItemReq(string posId)
		{
			C2SEquipItem req = new C2SEquipItem();
			req.Position = int.Parse(posId);

			EquipItemPos = posId;

			req.ItemId = EquipItemId;

			Net.Instance().SendChannelMessage(req, C2SEquipItem.GetProtocolType());
		}

		/// <summary>
		/// The request carries no fields, and no local state changes here.
		/// </summary>
		public void ExtendPackage()
		{
			C2SExtendPackage req = new C2SExtendPackage();
			Net.Instance().SendChannelMessage(req, C2SExtendPackage.GetProtocolType());
		}

		/// <summary>
		/// ForFree goes into the request only when id is not "0", while DrawFree records forFree
		/// either way. id has to parse as an integer, which is cast to DrawItemType.
		/// </summary>
		public void DrawItemReq(bool forFree, string id)
		{
			C2SDrawItem req = new C2SDrawItem();

			if (!id.Equals("0"))
			{
				req.ForFree = forFree;
			}

			DrawFree = forFree;
			req.Type = (protocol.DrawItemType) int.Parse(id);

			Net.Instance().SendChannelMessage(req, C2SDrawItem.GetProtocolType());
		}

		public int LowLevel
		{
			get { return lowLevel; }
			set { lowLevel = value; }
		}

		/// <summary>
		/// Stores the main item's level before fusion in LowLevel. The request's AdditionalItems
		/// ends up as the module's own StrengthenAddList object, not a copy.
		/// </summary>
		public void FusionItemReq()
		{
			C2SFusionItem req = new C2SFusionItem();

			req.MainItem = StrengthenMain;
			LowLevel = DataModule.Instance().MyItemDAO.GetItem(req.MainItem).Level;
			req.AdditionalItems = new List<string>();

			req.AdditionalItems = StrengthenAddList;

			Net.Instance().SendChannelMessage(req, C2SFusionItem.GetProtocolType());
		}

		/// <summary>
		/// A single id replaces SaleIdList with a new one-item list that is also the request's
		/// list. The id "all" sends the current SaleIdList as it stands.
		/// </summary>
		public void SellItemReq(string id)
		{
			C2SSellItem req = new C2SSellItem();

			if (!id.Equals("all"))
			{
				req.ItemIds = new List<string>();
				req.ItemIds.Add(id);
				SaleIdList = req.ItemIds;
			}
			else
			{
				req.ItemIds = null;
				req.ItemIds = SaleIdList;
				
			}
			
			Net.Instance().SendChannelMessage(req, C2SSellItem.GetProtocolType());
		}

		public bool IsItemMaxLevel(string id)
		{
			ItemDTO itemDto = DataModule.Instance().MyItemDAO.GetItem(id);
			int itemCurLevel = itemDto.Level;
			int itemMaxLevel = Config.Instance().GetBaseItemConfig(itemDto.ConfigId).GrowLevel;

			if (itemCurLevel == itemMaxLevel)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fills each '#' in the item's Tips with the values from the first ability's Number list
		/// for that level, at index level-1.
		/// </summary>
		public string GetLevelItemDescribe(string id, int level)
		{
			string configId = DataModule.Instance().MyItemDAO.GetItem(id).ConfigId;
			BaseItemConfig itemConfig = Config.Instance().GetBaseItemConfig(configId);

			return GetItemTips(itemConfig.AbilityList[0].Number[level - 1], itemConfig.Tips, '#');
		}

		/// <summary>
		/// Fills '$' placeholders in the Tips text of the first ability's type. The assert checks
		/// that level lies between 1 and Number.Count.
		/// </summary>
		public string GetLevelItemAbility(string configId, int level)
        {
            BaseItemConfig itemConfig = Config.Instance().GetBaseItemConfig(configId);
			List<ItemAbilitySubConfig> itemAbilityList = itemConfig.AbilityList;

            LogModule.LogAssert(level <= itemAbilityList[0].Number.Count && level > 0, "Item Level Error:" + level + ":" + itemAbilityList[0].Number.Count);
            string describeString = Config.Instance().GetAbilityConfig(itemAbilityList[0].Type).Tips;

            return GetItemTips(itemConfig.AbilityList[0].Number[level - 1], describeString, '$');
        }

		/// <summary>
		/// Counts distinct type and quality pairs among owned items, keyed as "type quality"
		/// strings. The space keeps pairs such as 1,12 and 11,2 apart.
		/// </summary>
		public int GetAllItemTypeCount()
		{

			int count = 0;
			
			List<string> addCount = new List<string>();
			
			foreach (ItemDTO itemDto in DataModule.Instance().MyItemDAO.GetAllItem())
			{
				string str = Config.Instance().GetBaseItemConfig(itemDto.ConfigId).Type + " "
				             + Config.Instance().GetBaseItemConfig(itemDto.ConfigId).Quality;
				
				if (!addCount.Contains(str))
				{
					count++;
					addCount.Add(str);
				}
			}
			return count;
		}

		/// <summary>
		/// Copies text and replaces the n-th replaceChar with tipsPoint[n], so "+# atk, #%" with
		/// [5,10] becomes "+5 atk, 10%". Extra values are ignored, but more placeholders than
		/// values throw ArgumentOutOfRangeException.
		/// </summary>
		public string GetItemTips(List<int> tipsPoint, string text, char replaceChar)
		{
			string result = string.Empty;
			int index = 0;
			
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == replaceChar)
				{
					string str = tipsPoint[index].ToString();
					result += str;
					index++;
				}
				else
				{
					result += text[i];
				}
			}
			return result;
		}

		public string GetItemName(string id)
		{
			return Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(id).ConfigId).Name;
		}

		public string GetItemDestribe(string id)
		{
			BaseItemConfig itemConfig = Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(id).ConfigId);
			string describe = "1";
			for (int i = 0; i < itemConfig.AbilityList[0].Number.Count; i++)
			{
				if (i + 1 == itemConfig.GrowLevel)
				{
					describe = itemConfig.AbilityList[0].Number[i][0].ToString();
				}
			}

			int level = DataModule.Instance().MyItemDAO.GetItem(id).Level;
			
			// Joins the description at the current level and at GrowLevel, each prefixed with a
			// white colour tag and its level.
			string notMax = "[FFFFFF]当前" + level + "级:" + Instance().GetLevelItemDescribe(id, level) + "\n\n[FFFFFF]满级" + itemConfig.GrowLevel + "级:";

			return notMax + Instance().GetLevelItemDescribe(id, itemConfig.GrowLevel);
		}

		public string GetItemBackground(string id)
		{
			return Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(id).ConfigId).TipsBackground;
		}

		/// <summary>
		/// Builds a string sort key from quality, sort, three level digits and the id. The
		/// descending form uses 10 minus quality, 1000 minus Sort and 9 minus each level digit, so a
		/// plain string sort reverses the order. This assumes single-digit quality and levels below
		/// 1000.
		/// </summary>
		public string SortItemByRull(string id, bool max2Min)
		{
			BaseItemConfig baseItemConfig = Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(id).ConfigId);
			int level = DataModule.Instance().MyItemDAO.GetItem(id).Level;
			string result = string.Empty;
			if (max2Min)
			{
				// For quality 3, Sort 12 and level 25, the key is "3"+"12"+"0"+"2"+"5"+id.
				result =
					baseItemConfig.Quality.ToString() + baseItemConfig.Sort.ToString() + (level / 100).ToString() + (level % 100 / 10).ToString() + (level % 10).ToString() + id;
			}
			else
			{
				// For the same item, the key is "7"+"988"+"9"+"7"+"4"+id.
				result =
					(10 - baseItemConfig.Quality).ToString() + (1000 - baseItemConfig.Sort).ToString() + (9 - level / 100).ToString() + (9 - level % 100 / 10).ToString() + (9 - level % 10).ToString() + id;
			}
			return result;
		}

		/// <summary>
		/// Gives every item the same prefix, so these keys order by the id string alone.
		/// </summary>
		public string sortItemByOrder(string id)
		{
			return "000" + id;
		}

		/// <summary>
		/// Returns true if any add item's quality is above the main item's, and an empty add list
		/// gives false.
		/// </summary>
		public bool IsContainsHighQualityItem()
		{
			int strengthenMainItemQuality = Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(strengthenMain).ConfigId).Quality;
			
			foreach (string id in strengthenAddList)
			{
				if (Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(id).ConfigId).Quality > strengthenMainItemQuality)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if any add item has quality 3 or higher.
		/// </summary>
		public bool IsContainsAQualityItem()
		{
			foreach (string id in strengthenAddList)
			{
				if (Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(id).ConfigId).Quality >= 3)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Counts owned items of exactly this quality by scanning itemList directly.
		/// </summary>
		public int GetItemCountByQuality(int quality)
		{
			int num = 0;
			for (int i = 0; i < DataModule.Instance().MyItemDAO.itemList.Count; i++)
			{
				if (Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.itemList[i].ConfigId).Quality == quality)
				{
					num++;
				}
			}
			return num;
		}
	}
}
