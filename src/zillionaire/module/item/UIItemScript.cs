/*
 * Drives an inventory window: when it is enabled it builds bag slots and item views from
 * DataModule data, mirrors equipped items into numbered equipment slots, and runs the draw,
 * strengthen, sell and bag-extend flows. Player clicks arrive as listener methods named by string
 * in prefab and alert setups. Most of them send a request through ItemModule, and the public
 * methods ending in Rsp later update the views from the refreshed DataModule state. Five
 * dictionaries map ids to the GameObjects this class created, so OnMonoDisable can destroy those
 * objects and clear the maps. equipGridStatus and itemClickStatus switch how clicks are handled,
 * and sorting works by rewriting GameObject names before grids are repositioned.
 */
using System.Collections.Generic;
using UnityEngine;
using zillionaire.module.shop;
using zillionaire.uicommon;

namespace zillionaire.module.item
{
    public class UIItemScript : AbsUIWindow
    {
        /// <summary>
        /// Six add-slot views of the strengthen panel. Index i shows the id stored in ItemModule's
        /// StrengthenAdd[i], so StrengthenAdd must not be longer than this array.
        /// </summary>
        public GameObject[] strengthenAddGO = new GameObject[6];

        public GameObject animItemStrengthen;
        public ItemStrengthenAnimScript animScript;
        public float animCenterTime;
        public float animOutDestroy;
        public Transform animParent;
        /// <summary>
        /// Animation instance created by StrengthenAnim and destroyed by AnimCenterDestroy after
        /// animCenterTime seconds.
        /// </summary>
        private GameObject animInst;

        /// <summary>
        /// Bag slots, keyed by the '0000'-plus-index name that CreateGrid gives them. Each slot may
        /// hold one item view as a child.
        /// </summary>
        private Dictionary<string, GameObject> allGridDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Bag item views keyed by item id. The parent of each view is its slot in allGridDict.
        /// </summary>
        private Dictionary<string, GameObject> allItemDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// Equipment slots keyed by their 1-based position string, which matches the positions
        /// returned by GetUserItemIds.
        /// </summary>
        private Dictionary<string, GameObject> allEquipGridDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Views of equipped items keyed by item id, each parented under its equipment slot.
        /// </summary>
        private Dictionary<string, GameObject> allEquipDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// Candidate material views in the strengthen panel, keyed by item id.
        /// StrengthenItemListener rebuilds them and StrengthenPanelCloseListener empties them.
        /// </summary>
        private Dictionary<string, GameObject> allStrengthenDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Lets LateUpdate open the draw view only the first time ShopModule reports a BuyItem
        /// return.
        /// </summary>
        private bool updateLate = true;
        /// <summary>
        /// Set when equipment slots are created, so that the next LateUpdate repositions their grid
        /// once.
        /// </summary>
        private bool updateEquipGrid = true;
        /// <summary>
        /// Bag sort direction passed to SortItemByRull; SortAllItemListener flips it.
        /// </summary>
        private bool itemSortMax2Min = true;
        /// <summary>
        /// Direction of the next quality sort of strengthen candidates; QualitySortListener flips
        /// it after each use.
        /// </summary>
        private bool max2min = true;
        /// <summary>
        /// Direction of the next level sort of strengthen candidates; LevelSortListener flips it
        /// after each use.
        /// </summary>
        private bool min2max = true;
        /// <summary>
        /// False while bulk-sale mode is active and true once a single-item sale panel opens.
        /// Together with tipsCostGoldMask it decides whether closing a tip restores the mask.
        /// </summary>
        private bool isSellOnly = true;

        public GameObject itemLoopEffect;
        public GameObject itemAnimBg;
        public GameObject getItemEffect;
        public Transform getItemParentPanel;
        public GameObject animCollider;
        /// <summary>
        /// Item from the last draw response. Destroy3D reads it when its delayed call fires.
        /// </summary>
        private protocol.ItemDTO newItem;
        /// <summary>
        /// Draw effect instance; DestroyItemEffect removes it.
        /// </summary>
        private GameObject instEffect;
        public ItemTag itemTag;

		private int afterStrengthenExp;
		/// <summary>
		/// Experience value parsed from GetAddExpByExp in the add and remove listeners. FusionRsp
		/// puts it into the tip shown when no level is gained.
		/// </summary>
		private int addExp;

        public ItemExtendGridScript extendGridPanel;
        public ItemSelectGridScript selectGridPanel;
        public ItemStrengthenScript strengthenPanel;
        public ItemSaleScript salePanel;
        public ItemSaleMultipleItemsScript saleMultiplePanel;
        public ItemBuyScript buyPanel;
        public ItemHelpScript helpPanel;
        public ItemMainScript mainPanel;
        public ItemEquipSprite equipPanel;
        public ItemEquipmentScript equipmentPanel;
        public GameObject maskPanel;

        public GameObject itemPrefab;
        public GameObject itemBgPrefab;
        public GameObject itemLightPrefab;
        public GameObject ItemQualityLimitPrefab;
        public GameObject itemHelp;

        public UIBottomAddScript bottomAddScript;
        public Camera UI3DCamera;
        public Camera UI2DCamera;
        public GameObject getItemBg;
        public GameObject mainBg;
        public ItemBuyButtonScript[] buyItemBtn;

        /// <summary>
        /// Child count of an empty bag slot, read from itemBgPrefab in OnMonoEnable. CreateItem
        /// treats a slot with exactly this many children as free.
        /// </summary>
        private int itemBgChildCount;
        /// <summary>
        /// Help entries are built only once per component, on the first HelpListener call.
        /// </summary>
        private bool createHelp;

        /// <summary>
        /// NORMAL or EQUIP. EQUIP is entered when the player picks an item to equip, and in that
        /// mode slot clicks send EquipItemReq.
        /// </summary>
        private EquipGridStatus equipGridStatus;
        /// <summary>
        /// In NORMAL a click opens the item detail panel; in SALE a click toggles bulk-sale
        /// selection instead.
        /// </summary>
        private ItemClickStatus itemClickStatus;

        public GameObject Top;
        public GameObject Effect;

        /// <summary>
        /// Set when a sale panel opens from the group flow or when a sale completes. The tip-close
        /// handlers consume it to put the mask back once.
        /// </summary>
        private bool tipsCostGoldMask;

        private enum SORTTYPE
        {
            Max2Min,
            Min2Max,
            EQUALLASTTIME
        }

        /// <summary>
        /// Collects the indices of the active add slots; for example, filled slots 0 and 2 give [0,
        /// 2]. FusionRsp calls this before FalseAddGO hides the slots, so the list reflects the
        /// materials just consumed.
        /// </summary>
        private void StrengthenAnim()
        {
            List<int> strengthenNumList = new List<int>();
            for (int i = 0; i < strengthenAddGO.Length; i++)
            {
                if (strengthenAddGO[i].activeSelf)
                    strengthenNumList.Add(i);
            }

            // The instance starts inactive, and PlayAnim receives both the index list and the
            // instance. Unity's Invoke then runs AnimCenterDestroy after animCenterTime seconds.
            animInst = UICommon.CreatePrefabOri(animParent, animItemStrengthen, "anim");
            animInst.transform.localPosition = Vector3.zero;
            animInst.SetActive(false);
            animInst.GetComponent<ItemStrengthenAnimScript>().PlayAnim(strengthenNumList, animInst);
            Invoke("AnimCenterDestroy", animCenterTime);
        }

        private void AnimCenterDestroy()
        {
            // A destroyed UnityEngine.Object compares equal to null, so this check also covers an
            // instance that Unity has already destroyed.
            if (null != animInst)
            {
                UnityEngine.Object.Destroy(animInst);
            }
        }

        /// <summary>
        /// Applies a completed equip request. It optionally shows a pop-up on the target slot and
        /// drops the view of any item this one replaced. It then rebuilds allEquipDict from
        /// GetUserItemIds, which maps id to position, and leaves EQUIP mode.
        /// </summary>
        public void EquipItemRsp()
        {
            GameObject equipItem = null;
            selectGridPanel.selfPanel.SetActive(false);
            int openGrid = ItemModule.Instance().GetOpenGrid();

            // EquipItemPos holds the requested slot position as a string; int.Parse throws if the
            // string is not numeric.
            int openQuailty = int.Parse(ItemModule.Instance().EquipItemPos);

            // The pop-up appears only when the target slot exists and lies past the open count.
            // For example, with openGrid 1, position 2 gives 2 <= 2 and the pop-up shows, while
            // position 1 gives no pop-up.
            if (allEquipGridDict.ContainsKey(openQuailty.ToString()) && (openGrid + 1) <= openQuailty)
            {
                // The pop-up is reparented under the target slot, so the offset given to
                // SetPopPosition is relative to that slot.
                mainPanel.popObject.transform.parent = allEquipGridDict[openQuailty.ToString()].transform;
                mainPanel.SetPopPosition(new Vector3(180, 0, 0));
                // Positions 1 to 4 put B, A, A+ or S in place of '#' in the translated text; any
                // other position leaves the previous label.
                switch (openQuailty)
                {
                    case 1:
                        mainPanel.SetPopLabel(config.Config.Instance().GetTransateConfig("4010005").Description.Replace("#", "B"));
                        break;
                    case 2:
                        mainPanel.SetPopLabel(config.Config.Instance().GetTransateConfig("4010005").Description.Replace("#", "A"));
                        break;
                    case 3:
                        mainPanel.SetPopLabel(config.Config.Instance().GetTransateConfig("4010005").Description.Replace("#", "A+"));
                        break;
                    case 4:
                        mainPanel.SetPopLabel(config.Config.Instance().GetTransateConfig("4010005").Description.Replace("#", "S"));
                        break;
                }
                UICommon.SetTween(mainPanel.popObject, TweenType.Alpha);
                mainPanel.popObject.GetComponent<UIPanel>().enabled = true;
                mainPanel.popObject.SetActive(true);
            }

            //判断是否卸下了装备
            string oldItem = DataModule.Instance().MyItemDAO.GetCommonTypeItemInUse(ItemModule.Instance().EquipItemId);
            // An empty result means nothing was displaced. Otherwise the displaced item's equipped
            // view and its Status marker are removed first.
            if (!oldItem.Equals(string.Empty))
            {
                DropOffRsp(oldItem);
            }

            // Maps each equipped item id to its slot position; the rest of the method makes the
            // views match this map.
            Dictionary<string, int> allEquip = DataModule.Instance().MyItemDAO.GetUserItemIds();
            foreach (string key in allItemDict.Keys)
            {
                // The Status marker on each bag view shows whether that item is equipped.
                allItemDict[key].transform.Find("Status").gameObject.SetActive(allEquip.ContainsKey(key));
            }

            // Stale ids are collected here and removed after the loop, because removing from a
            // Dictionary while enumerating it throws InvalidOperationException.
            List<string> removeEquipDict = new List<string>();
            foreach (string key in allEquipDict.Keys)
            {
                if (!allEquip.ContainsKey(key))
                {
                    UnityEngine.Object.Destroy(allEquipDict[key]);
                    removeEquipDict.Add(key);
                }
            }

            foreach (string id in removeEquipDict)
            {
                allEquipDict.Remove(id);
            }

            // Existing views are refreshed and moved under their slot, which may be new; missing
            // views are created with DropItemListener as the click handler. Each position must be
            // a key of allEquipGridDict, or the lookup throws KeyNotFoundException.
            foreach (string itemId in allEquip.Keys)
            {
                if (allEquipDict.ContainsKey(itemId))
                {
                    UIZillionaireCommon.SetItem(allEquipDict[itemId], DataModule.Instance().MyItemDAO.GetItem(itemId).ConfigId, itemId, false, -1);
                    allEquipDict[itemId].transform.parent = allEquipGridDict[allEquip[itemId].ToString()].transform;
                    allEquipDict[itemId].transform.localPosition = Vector3.zero;
                }
                else
                {
                    equipItem = UICommon.CreatePrefab(allEquipGridDict[allEquip[itemId].ToString()].transform, itemPrefab, "ItemEquiping", itemId, "DropItemListener", this.gameObject);
                    UIZillionaireCommon.SetItem(equipItem, DataModule.Instance().MyItemDAO.GetItem(itemId).ConfigId, itemId, false, -1);
                    equipItem.transform.localPosition = Vector3.zero;
                    allEquipDict.Add(itemId, equipItem);
                }
            }

            // Turns off the slot highlights lit by EquipButtonListener and re-enables the equipped
            // views before returning to NORMAL mode.
            foreach (string id in allEquipGridDict.Keys)
            {
                allEquipGridDict[id].transform.Find("LightSprite").gameObject.SetActive(false);
                SetAllEquipEnable(true);
            }
            equipGridStatus = EquipGridStatus.NORMAL;
        }

        /// <summary>
        /// Handles a take-off result, and EquipItemRsp also calls it for a displaced item. It
        /// closes the detail panel and mask, destroys the equipped view and clears the bag view's
        /// Status marker. Unknown ids are ignored.
        /// </summary>
        public void DropOffRsp(string itemId)
        {
            equipPanel.selfPanel.SetActive(false);
            maskPanel.SetActive(false);
            if (allEquipDict.ContainsKey(itemId))
            {
                UnityEngine.Object.Destroy(allEquipDict[itemId]);
                allEquipDict.Remove(itemId);
            }

            if (allItemDict.ContainsKey(itemId))
            {
                allItemDict[itemId].transform.Find("Status").gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// After a bag extension succeeds, refreshes the count label, appends gridCount new slots,
        /// re-sorts the bag and hides every IsNew badge.
        /// </summary>
        public void ExtendRsp(int gridCount)
        {
            SetItemNum();
            extendGridPanel.ShowPanel(false);
            WindowCommonUI.Instance().TipsSuccessAlert(this.transform, config.Config.Instance().GetTransateConfig("BW200001").Description, false);
            // CreateGrid names new slots from the grid's current child count, so the new slots
            // continue the existing numbering.
            CreateGrid(gridCount);
            SortAllItem(SORTTYPE.EQUALLASTTIME);
            foreach (string key in allItemDict.Keys)
            {
                allItemDict[key].transform.Find("IsNew").gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// For the cheap draw button, CheapDrawPrice is the cost shown. CheapDrawMoney, the amount
        /// that DrawItemListener checks against that price, replaces '#' in the caption.
        /// </summary>
        public void SetDrawFirstPrice()
        {
            buyPanel.SetBuy1CostBtn(config.Config.Instance().GetConfigIntValue("CheapDrawPrice").ToString(), config.Config.Instance().GetTransateConfig("4010021").Description.Replace("#", DataModule.Instance().MySelfDAO.CheapDrawMoney.ToString()));
        }

        /// <summary>
        /// Maps a draw type to its price: 1 gives MediumDrawPrice, 2 gives ExpensiveDrawPrice, and
        /// any other value, including 0, gives CheapDrawPrice.
        /// </summary>
        private int GetDrawCost(int idx)
        {
            switch (idx)
            {
                case 1:
                    return config.Config.Instance().GetConfigIntValue("MediumDrawPrice");
                case 2:
                    return config.Config.Instance().GetConfigIntValue("ExpensiveDrawPrice");
                default:
                    return config.Config.Instance().GetConfigIntValue("CheapDrawPrice");
            }
        }

        /// <summary>
        /// Handles a draw result in two stages. The effect plays and the new item joins the bag at
        /// once, while Destroy3D runs 1.35 s later through Invoke to show the result panel. newItem
        /// is stored first because Destroy3D reads it.
        /// </summary>
        public void DrawItemRsp(protocol.ItemDTO item)
        {
            this.newItem = item;
            itemLoopEffect.SetActive(false);
            bottomAddScript.gameObject.SetActive(false);
            instEffect = UICommon.CreatePrefabOri(getItemParentPanel, getItemEffect, "effect");
            instEffect.transform.localPosition = Vector3.zero;
            GameBeh.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0036"));
            Invoke("Destroy3D", 1.35f);

            // SetItem indexes allItemDict by the new id, so a free slot must exist.
            // DrawItemListener refuses draws when the item count equals PackageSize.
            CreateItem(item);
            UIZillionaireCommon.SetItem(allItemDict[item.Id], item.ConfigId, item.Id, false, -1);
            SetItemNum();
            SortAllItem(SORTTYPE.EQUALLASTTIME);
        }

        /// <summary>
        /// Second, delayed stage of a draw. It fills the success panel from newItem, removes the
        /// draw effect, and brings back the looping effect, the raised background and the buy
        /// panel.
        /// </summary>
        private void Destroy3D()
        {
            buyPanel.ShowBuySuccessPanel(true);
            UICommon.SetTween(buyPanel.buySuccessStretch, TweenType.Scale);
            SetItemDetail(this.newItem.Id, buyPanel.newItemBg, buyPanel.newItem, buyPanel.newItemQuality, null);
            buyPanel.SetNewItemLabel(ItemModule.Instance().GetLevelItemDescribe(this.newItem.Id, this.newItem.Level), ItemModule.Instance().GetItemName(this.newItem.Id));
            DestroyItemEffect();
            itemLoopEffect.SetActive(true);
            this.SetBuyItemBg(true);

            buyPanel.ShowBuyItemPanel(true);
            bottomAddScript.gameObject.SetActive(true);
        }

        private void DestroyItemEffect()
        {
            if (null != instEffect)
            {
                UnityEngine.Object.Destroy(instEffect);
            }
        }

        /// <summary>
        /// Shows or hides the draw background and sets the 2D camera's depth to 5 or 2. In Unity, a
        /// camera with greater depth renders after, and therefore over, cameras with lower depth.
        /// </summary>
        public void SetBuyItemBg(bool isActive)
        {
            if (null != getItemBg)
            {
                getItemBg.SetActive(isActive);
            }
            if (isActive)
            {
                UI2DCamera.depth = 5;
            }
            else
            {
                UI2DCamera.depth = 2;
            }
        }

        /// <summary>
        /// InvokeRepeating from BuyItemListener calls this every second. Buttons are filled in the
        /// enumeration order of GetCdTime: a positive remaining time shows the price and a
        /// countdown, and zero or less shows the free caption. Button index i is priced by
        /// GetDrawCost(i + 1), so index 0 gives MediumDrawPrice and index 1 gives
        /// ExpensiveDrawPrice. GetCdTime must not hold more entries than buyItemBtn has buttons.
        /// </summary>
        private void SetCdTime()
        {
            Dictionary<int, long> cdTime = DataModule.Instance().MyItemDAO.GetCdTime();
            int count = 0;
            foreach (int type in cdTime.Keys)
            {
                if (cdTime[type] > 0)
                {
                    buyItemBtn[count].ShowBuyCost(true);
                    buyItemBtn[count].ShowBuyFree(false);
                    buyItemBtn[count].SetBuyCost(GetDrawCost(count + 1).ToString(), config.Config.Instance().GetTransateConfig("4010028").Description.Replace("#", UICommon.GetCdTime(cdTime[type], FormatTimeType.Hour)));
                }
                else
                {
                    buyItemBtn[count].ShowBuyCost(false);
                    buyItemBtn[count].ShowBuyFree(true);
                    buyItemBtn[count].SetBuyFree(config.Config.Instance().GetTransateConfig("4010022").Description);
                }

                count += 1;
            }
        }

        #region listener
        /// <summary>
        /// Both navigation handlers reset ShopModule.ReturnFunc first, so the BuyItem check in
        /// LateUpdate no longer matches when the window is shown again.
        /// </summary>
        private void HomeListener()
        {
            ShopModule.Instance().ReturnFunc = ReturnType.Null;
            WindowManagerBeh.Instance().PushWindow(Window.MAIN);
        }

        private void BackListener()
        {
            ShopModule.Instance().ReturnFunc = ReturnType.Null;
            WindowManagerBeh.Instance().PopWindow();
        }

        /// <summary>
        /// Opens the shop's gold page.
        /// </summary>
        private void LessGoldConfirm()
        {
            ShopModule.Instance().EnterGold(true);
        }

        /// <summary>
        /// Handles a click on a bag item. In NORMAL mode it opens the detail panel; the sale button
        /// is disabled for equipped items, and SetClickItemButtonStatus sets the equip button. In
        /// SALE mode an equipped item is rejected with a tip, and any other item toggles in
        /// SaleIdList before the total label is refreshed.
        /// </summary>
        private void ItemClickListener(string id)
        {
            if (itemClickStatus == ItemClickStatus.NORMAL)
            {
                equipPanel.selfPanel.SetActive(true);
                SetItemDetail(id, equipPanel.equipItemBg, equipPanel.equipItem, equipPanel.equipItemQuality, equipPanel.equipItemLevel);
                equipPanel.SetEquipInfo(ItemModule.Instance().GetItemName(id), ItemModule.Instance().GetItemBackground(id), ItemModule.Instance().GetItemDestribe(id));
                equipPanel.SetSaleBtnId(id);                
                if (allEquipDict.ContainsKey(id))
                {
                    UIZillionaireCommon.SetBtnDisable(equipPanel.saleBtn, false);
                }
                else
                {
                    UIZillionaireCommon.SetBtnEnable(equipPanel.saleBtn, UIZillionaireCommon.BTNCOLOR.GREEN, false);
                }
                SetClickItemButtonStatus(id);
            }
            else
            {
                #region 判断是否已装备
                Dictionary<string, int> userItem = DataModule.Instance().MyItemDAO.GetUserItemIds();
                if (userItem.ContainsKey(id))
                {
                    WindowCommonUI.Instance().TipsFailCenterAlert(this.transform, config.Config.Instance().GetTransateConfig("4010070").Description, false);
                    return;
                }
                #endregion

                WindowCommonUI.Instance().CloseAllAlert();
                SelectNeedSailItems(id);
                mainPanel.SetGroupSaleCostLabel(UIZillionaireCommon.GetFormatNumber(ItemModule.Instance().GetSaleCost()));
            }
        }

        private void CloseTipPanel()
        {
            WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
        }

        /// <summary>
        /// Flips the bag sort direction. The first click turns the initial true into false and
        /// shows the increase arrow; the next click restores the decrease arrow.
        /// </summary>
        private void SortAllItemListener()
        {
            mainPanel.SetSortAllItemBtnLabel(config.Config.Instance().GetTransateConfig("4010009").Description);
            itemSortMax2Min = !itemSortMax2Min;
            if (!itemSortMax2Min)
            {
                mainPanel.SetSortAllItemBtnTriangle("Common04_Icon_ArrowIncrease");
            }
            else
            {
                mainPanel.SetSortAllItemBtnTriangle("Common04_Icon_ArrowDecrease");
            }            
            SortAllItem(SORTTYPE.EQUALLASTTIME);
        }

        /// <summary>
        /// Restores the mask only when a cost tip was flagged during bulk sale (isSellOnly false),
        /// and clears the flag so this happens once. In every other case the mask is hidden.
        /// </summary>
        private void TipsOnlyTextCloseListener()
        {
            if (tipsCostGoldMask && !isSellOnly)
            {
                maskPanel.SetActive(true);
                tipsCostGoldMask = false;
            }
            else
            {
                maskPanel.SetActive(false);
            }
        }

        private void TipsTextSendMessageClose()
        {
        }

        /// <summary>
        /// Help entries are created on the first call only, one per BaseItemConfig. The tip number
        /// comes from the first ability's Number list at index GrowLevel - 1, so GrowLevel is
        /// 1-based: GrowLevel 3 reads index 2. Each config needs at least one ability and at least
        /// GrowLevel numbers.
        /// </summary>
        private void HelpListener()
        {
            if (!createHelp)
            {
                config.BaseItemConfigMap configMap = config.Config.Instance().BaseItemMap;
                foreach (config.BaseItemConfig config in configMap.ConfigMap.Values)
                {
                    string tips = ItemModule.Instance().GetItemTips(config.AbilityList[0].Number[config.GrowLevel - 1], config.Tips, '#');
                    GameObject item = CreateHelpItem(config.Id, config.Name, tips, config.TipsBackground, config.Sort.ToString());
                }
                createHelp = true;
            }
            // The label shows owned item types over configured types, for example '12/40'.
            helpPanel.SetHelpItemLabel(ItemModule.Instance().GetAllItemTypeCount().ToString() + "/" + config.Config.Instance().BaseItemMap.ConfigMap.Count.ToString());
            helpPanel.selfPanel.SetActive(true);
            helpPanel.ResetPanel();
        }

        private void ItemHelpCloseListener()
        {
            helpPanel.selfPanel.SetActive(false);
        }

        /// <summary>
        /// Equip button on the detail panel. For an equipped item it asks ItemModule to take the
        /// item off. Otherwise it opens the slot picker, stores the id in EquipItemId for
        /// EquipItemRsp and enters EQUIP mode. It also lights every equipment slot and disables the
        /// equipped views.
        /// </summary>
        private void EquipButtonListener(string id)
        {
            if (allEquipDict.ContainsKey(id))
            {
                ItemModule.Instance().TakeOffItemReq(id);
            }
            else
            {
                equipPanel.selfPanel.SetActive(false);
                selectGridPanel.selfPanel.SetActive(true);
                SetItemDetail(id, selectGridPanel.selectGridBg, selectGridPanel.selectGridItem, selectGridPanel.selectGridQuality, null);
                selectGridPanel.SetSelectGridLabelInfo(ItemModule.Instance().GetItemName(id), ItemModule.Instance().GetLevelItemDescribe(id, DataModule.Instance().MyItemDAO.GetItem(id).Level));
                selectGridPanel.SetDescribeLabel(config.Config.Instance().GetTransateConfig("4010045").Description);
                ItemModule.Instance().EquipItemId = id;
                equipGridStatus = EquipGridStatus.EQUIP;
                foreach (string key in allEquipGridDict.Keys)
                {
                    allEquipGridDict[key].transform.Find("LightSprite").gameObject.SetActive(true);
                    SetAllEquipEnable(false);
                }
            }
        }

        /// <summary>
        /// posId is the slot's position string set by CreateEquipGrid; outside EQUIP mode the click
        /// only shows a tip. Every slot click clears tipsCostGoldMask.
        /// </summary>
        private void EquipGridListener(string posId)
        {
            tipsCostGoldMask = false;

            if (equipGridStatus == EquipGridStatus.EQUIP)
            {
                ItemModule.Instance().EquipItemReq(posId);
            }
            else
            {
                WindowCommonUI.Instance().TipsScreenCenter(this.transform, config.Config.Instance().GetTransateConfig("4010008").Description, false);
            }
        }

        /// <summary>
        /// Cancels slot picking: hides the highlights, re-enables the equipped views and returns to
        /// NORMAL. EquipItemRsp does the same cleanup after a successful equip.
        /// </summary>
        private void SelectGridPanelCloseListener()
        {
            selectGridPanel.selfPanel.SetActive(false);
            foreach (string key in allEquipGridDict.Keys)
            {
                allEquipGridDict[key].transform.Find("LightSprite").gameObject.SetActive(false);
                SetAllEquipEnable(true);
            }
            equipGridStatus = EquipGridStatus.NORMAL;
        }

        /// <summary>
        /// Handles a click on an equipped view. It reopens the detail panel with the 4010038
        /// caption, the same one SetClickItemButtonStatus uses for equipped items, and disables the
        /// sale button.
        /// </summary>
        private void DropItemListener(string itemId)
        {
            if (allEquipDict.ContainsKey(itemId))
            {
                equipPanel.SetEquipBtn(config.Config.Instance().GetTransateConfig("4010038").Description, "blueBtn");
                equipPanel.selfPanel.SetActive(true);
                SetItemDetail(itemId, equipPanel.equipItemBg, equipPanel.equipItem, equipPanel.equipItemQuality, equipPanel.equipItemLevel);
                equipPanel.SetEquipInfo(ItemModule.Instance().GetItemName(itemId), ItemModule.Instance().GetItemBackground(itemId), ItemModule.Instance().GetItemDestribe(itemId));
                UIZillionaireCommon.SetBtnDisable(equipPanel.saleBtn, false);
            }
        }

        private void EquipPanelCloseListener()
        {
            equipPanel.selfPanel.SetActive(false);
        }

        /// <summary>
        /// Button handler of the success panel when the main item is still below max level, as set
        /// in FusionRsp.
        /// </summary>
        private void StrengthenSuccessListener()
        {
            strengthenPanel.ShowSuccessPanel(false);
        }

        /// <summary>
        /// Bag extension is blocked once PackageSize equals PackageMaxSize. Otherwise the panel
        /// shows the step size and ItemModule's current cost.
        /// </summary>
        private void AddGridListener()
        {
            if (DataModule.Instance().MySelfDAO.PackageSize == config.Config.Instance().GetConfigIntValue("PackageMaxSize"))
            {
                string tips = config.Config.Instance().GetTransateConfig("4010034").Description.Replace("#", config.Config.Instance().GetConfigIntValue("ExtendPackageSize").ToString());
                WindowCommonUI.Instance().TipsFailCenterAlert(this.transform, tips, false);
            }
            else
            {
                extendGridPanel.ShowPanel(true);
                extendGridPanel.SetDescribe(config.Config.Instance().GetTransateConfig("4010015").Description.Replace("#", config.Config.Instance().GetConfigIntValue("ExtendPackageSize").ToString()));
                extendGridPanel.SetExtendCostLabel(ItemModule.Instance().GetExtendCost().ToString());
            }
        }

        private void AddGridCloseListener()
        {
            extendGridPanel.ShowPanel(false);
        }

        /// <summary>
        /// Checks the cap again, then calls ExtendPackage only when the cost is within the Diamond
        /// balance. A shortfall closes the panel and offers BuyDiamondListener. ExtendRsp handles
        /// the result.
        /// </summary>
        private void ExtendConfirmListener()
        {
            if (DataModule.Instance().MySelfDAO.PackageSize == config.Config.Instance().GetConfigIntValue("PackageMaxSize"))
            {
                WindowCommonUI.Instance().TipsFailCenterAlert(this.transform, config.Config.Instance().GetTransateConfig("4010034").Description, false);
            }
            else if (ItemModule.Instance().GetExtendCost() <= DataModule.Instance().MySelfDAO.Diamond)
            {
                ItemModule.Instance().ExtendPackage();
            }
            else
            {
                extendGridPanel.ShowPanel(false);
                WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(this.transform, config.Config.Instance().GetTransateConfig("4010061").Description, this.gameObject, "TipsTextNoTitleClose", "BuyDiamondListener", config.Config.Instance().GetTransateConfig("4010062").Description, string.Empty, false);
            }
        }

        /// <summary>
        /// Switches the window to the draw view. InvokeRepeating calls SetCdTime at once and then
        /// every second to refresh prices and countdowns. LateUpdate also reaches this method when
        /// the shop returns with ReturnType.BuyItem.
        /// </summary>
        private void BuyItemListener()
        {
            SetBuyItemBg(true);
            mainPanel.popObject.SetActive(false);
            mainPanel.ReSetItemOwnPanelPosition();
            buyPanel.ShowBuyItemPanel(true);
            mainPanel.ShowPanel(false);
            equipmentPanel.ShowPanel(false);
            SetDrawFirstPrice();
            InvokeRepeating("SetCdTime", 0f, 1f);

            itemAnimBg.SetActive(true);
            itemLoopEffect.SetActive(true);
            itemTag = ItemTag.Buy;
            GameBeh.Instance().PlayMainBackgroundMusic(config.Config.Instance().GetConfigStringValue("BGMDrawItemPage"), true);
        }

        /// <summary>
        /// Closes the strengthen panel, destroys every candidate view and empties
        /// allStrengthenDict; StrengthenItemListener needs the map empty because it adds each
        /// candidate id again. The selected add slots are reset before the bag is re-sorted.
        /// </summary>
        private void StrengthenPanelCloseListener()
        {
            maskPanel.SetActive(false);
            strengthenPanel.ShowPanel(false);
            foreach (string key in allStrengthenDict.Keys)
            {
                Destroy(allStrengthenDict[key]);
            }

            allStrengthenDict.Clear();
            ReSetStrengthenAdd();
            SortAllItem(SORTTYPE.EQUALLASTTIME);
        }

        /// <summary>
        /// Checks run in this order before strengthening. With no materials nothing happens. If the
        /// materials include high-quality or A-quality items, a confirmation with a warning
        /// appears. Otherwise confirmation is asked only when the main item is below max level, and
        /// IsItemMaxLevel shows the max-level tip itself. Each dialog's confirm button calls
        /// StartStrengthenListener.
        /// </summary>
        private void StrengthenListener()
        {
            if (ItemModule.Instance().StrengthenAddList.Count == 0)
                return;

            if (ItemModule.Instance().IsContainsHighQualityItem())
            {
                WindowCommonUI.Instance().TipsTextSureCancleNoTitleAlert(this.transform, config.Config.Instance().GetTransateConfig("4010051").Description, this.gameObject, "TipsTextSureCancleNoTitleAlertClose", "StartStrengthenListener", string.Empty, config.Config.Instance().GetTransateConfig("4010055").Description, config.Config.Instance().GetTransateConfig("4010054").Description, false);
            }
            else if (ItemModule.Instance().IsContainsAQualityItem())
            {
                WindowCommonUI.Instance().TipsTextSureCancleNoTitleAlert(this.transform, config.Config.Instance().GetTransateConfig("4010052").Description, this.gameObject, "TipsTextSureCancleNoTitleAlertClose", "StartStrengthenListener", string.Empty, config.Config.Instance().GetTransateConfig("4010055").Description, config.Config.Instance().GetTransateConfig("4010054").Description, false);
            }
            else if (!IsItemMaxLevel(ItemModule.Instance().StrengthenMain))
            {
                WindowCommonUI.Instance().TipsTextSureCancleNoTitleAlert(this.transform, config.Config.Instance().GetTransateConfig("4010053").Description, this.gameObject, "TipsTextSureCancleNoTitleAlertClose", "StartStrengthenListener", string.Empty, config.Config.Instance().GetTransateConfig("4010055").Description, config.Config.Instance().GetTransateConfig("4010054").Description, false);
            }
        }

        /// <summary>
        /// The strengthen cost from GetStrengthenExp is paid in gold. If it exceeds Gold, a
        /// gold-shortfall alert replaces the confirmation dialog; otherwise FusionItemReq is sent
        /// and FusionRsp follows.
        /// </summary>
        private void StartStrengthenListener()
        {
            equipPanel.ShowPanel(false);
            if (ItemModule.Instance().GetStrengthenExp() > DataModule.Instance().MySelfDAO.Gold)
            {
                WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(this.transform, config.Config.Instance().GetTransateConfig("4010060").Description, this.gameObject, "TipsTextNoTitleClose", "TipsTextNoTitleMessageGold", config.Config.Instance().GetTransateConfig("4010054").Description, string.Empty, false);
                WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
            }
            else
            {
                ItemModule.Instance().FusionItemReq();
            }
        }

        /// <summary>
        /// Opens the strengthen panel for item id unless that item is at max level. max2min is set
        /// to true first, so the QualitySortListener call at the end always sorts max-to-min with
        /// the decrease arrow, then flips the flag so the next quality click reverses it.
        /// allStrengthenDict must be empty here, because Dictionary.Add throws ArgumentException on
        /// a repeated id.
        /// </summary>
        private void StrengthenItemListener(string id)
        {
            max2min = true;
            if (ItemModule.Instance().ItemMaxLevel(id))
            {
                WindowCommonUI.Instance().TipsSuccessAlert(this.transform, config.Config.Instance().GetTransateConfig("4010057").Description, false);
                return;
            }
            ReSetStrengthenAdd();
            ItemModule.Instance().StrengthenMain = id;
            equipPanel.ShowPanel(false);
            UICommon.RepositionPanel(strengthenPanel.canStrengthenPanel);
            strengthenPanel.ShowPanel(true);
            for (int i = 0; i < strengthenAddGO.Length; i++)
            {
                strengthenAddGO[i].SetActive(false);
            }
            UIZillionaireCommon.SetItem(strengthenPanel.mainItem, DataModule.Instance().MyItemDAO.GetItem(id).ConfigId, id, true, -1);
            // GetUnUseItem(id) supplies the candidate materials. Each candidate view calls
            // StrengthenAddListener when clicked and starts with Status and Outline hidden.
            List<protocol.ItemDTO> allStrengthen = DataModule.Instance().MyItemDAO.GetUnUseItem(id);
            foreach (protocol.ItemDTO strengthen in allStrengthen)
            {
                GameObject itemInst = UICommon.CreatePrefab(strengthenPanel.canStrengthenGrid.transform, itemPrefab, string.Empty, strengthen.Id, "StrengthenAddListener", this.gameObject);
                itemInst.transform.localPosition = Vector3.zero;
                UIZillionaireCommon.SetItem(itemInst, strengthen.ConfigId, strengthen.Id, false, -1);
                itemInst.transform.Find("Status").gameObject.SetActive(false);
                itemInst.transform.Find("Outline").gameObject.SetActive(false);
                allStrengthenDict.Add(strengthen.Id, itemInst);
            }
            strengthenPanel.RepositionCanStrengthenGrid();
            strengthenPanel.DisableStrengthenAlertBtn();
            QualitySortListener();
        }

        /// <summary>
        /// Puts material id into the first empty add slot, meaning one that is null or
        /// string.Empty. Setting i to the array length ends the loop after one slot is filled; for
        /// example, with slots [x, '', '', ...] the id goes into slot 1. An id already in
        /// StrengthenAddList is not added again.
        /// </summary>
        private void StrengthenAddListener(string id)
        {
            string[] strengthenAdd = ItemModule.Instance().StrengthenAdd;
            List<string> strengthenAddList = ItemModule.Instance().StrengthenAddList;
            protocol.ItemDTO addItem = DataModule.Instance().MyItemDAO.GetItem(id);
			afterStrengthenExp += addItem.Exp;
            for (int i = 0; i < strengthenAdd.Length; i++)
            {
                if (strengthenAdd[i] == null || strengthenAdd[i].Equals(string.Empty))
                {
                    if (!strengthenAddList.Contains(id))
                    {
                        strengthenAdd[i] = id;
                        strengthenAddList.Add(id);
                        strengthenPanel.SetLightSprite();
                        UIZillionaireCommon.SetItem(strengthenAddGO[i], addItem.ConfigId, addItem.Id, false, -1);
                        // The candidate view gets a mask sprite and a check mark, which mark it as
                        // already chosen.
                        UISprite statusSprite = allStrengthenDict[id].transform.Find("Status").GetComponent<UISprite>();
                        statusSprite.spriteName = "mask";
                        UIZillionaireCommon.SetSpriteTrueSize(statusSprite);
                        statusSprite.transform.localPosition = Vector3.zero;
                        statusSprite.gameObject.SetActive(true);
                        strengthenAddGO[i].GetComponent<ButtonIdScript>().id = id;
                        strengthenAddGO[i].SetActive(true);
                        strengthenPanel.SetStrengthenAdd("xp " + ItemModule.Instance().GetItemStrengthenAdd(id).ToString(), i);
                        i = strengthenAdd.Length;

                        ShowCheckStatus(allStrengthenDict[id], true);
                    }
                }
            }

            // The info panel and the strengthen button turn on once any material is chosen.
            if (strengthenAddList.Count > 0)
            {
                strengthenPanel.ShowStrenghtenInfoPanel(true);
                strengthenPanel.EnableStrengthenAlertBtn();
            }

            // The local addExp holds the cost from GetStrengthenExp, which is shown on the cost
            // label. The field this.addExp receives the parsed GetAddExpByExp value at the end,
            // and FusionRsp shows it when no level is gained.
            int upgradeTo = ItemModule.Instance().GetUpgradeTo();
            int addExp = ItemModule.Instance().GetStrengthenExp();
            strengthenPanel.SetStrengthenCostLabel(UIZillionaireCommon.GetFormatNumber(addExp));
            strengthenPanel.SetStrengthenToLabel(upgradeTo.ToString());

            int level = DataModule.Instance().MyItemDAO.GetItem(ItemModule.Instance().StrengthenMain).Level;
            string maxExp = ItemModule.Instance().GetMaxExpByLevel(upgradeTo).ToString();
            string exp = ItemModule.Instance().GetAddExpByExp(addExp, level, upgradeTo).ToString();
            // The NGUI colour codes tint the gained value; for example, 350 out of 800 gives 'xp:
            // [9CCA46]350[DFF5FF]/800'.
            strengthenPanel.SetStrengthenTotalLabel("xp: [9CCA46]" + exp + "[DFF5FF]/" + maxExp);

            this.addExp = int.Parse(exp);
        }

        /// <summary>
        /// Shows or hides the check-mark sprite and the outline on a candidate view.
        /// </summary>
        private void ShowCheckStatus(GameObject item, bool isShow)
        {
            UISprite selectSprite = item.transform.Find("Select").GetComponent<UISprite>();
            selectSprite.gameObject.SetActive(isShow);
            selectSprite.spriteName = "HreoUpgrade01_Icon_Checkmark";

            item.transform.Find("Outline").gameObject.SetActive(isShow);
        }

        /// <summary>
        /// Removes material id from its add slot and writes string.Empty back, so
        /// StrengthenAddListener sees the slot as free. Equals is called on each slot, so slots
        /// must be non-null; ReSetStrengthenAdd ensures this. When the last material is removed,
        /// the info panel closes and addExp resets to 0, and then the labels are recomputed as in
        /// StrengthenAddListener.
        /// </summary>
        private void StrengthenPlusListener(string id)
        {
            protocol.ItemDTO plusItem = DataModule.Instance().MyItemDAO.GetItem(id);
            for (int i = 0; i < ItemModule.Instance().StrengthenAdd.Length; i++)
            {
                if (ItemModule.Instance().StrengthenAdd[i].Equals(id))
                {
                    ItemModule.Instance().StrengthenAdd[i] = string.Empty;
                    ItemModule.Instance().StrengthenAddList.Remove(id);
                    strengthenAddGO[i].SetActive(false);
                    allStrengthenDict[id].transform.Find("Status").gameObject.SetActive(false);
                    i = ItemModule.Instance().StrengthenAdd.Length;

                    ShowCheckStatus(allStrengthenDict[id], false);
                }
            }

            if (ItemModule.Instance().StrengthenAddList.Count == 0)
            {
                strengthenPanel.ShowStrenghtenInfoPanel(false);
				this.addExp = 0;
                strengthenPanel.DisableStrengthenAlertBtn();
            }

            int upgradeTo = ItemModule.Instance().GetUpgradeTo();
            int addExp = ItemModule.Instance().GetStrengthenExp();
            strengthenPanel.SetStrengthenCostLabel(UIZillionaireCommon.GetFormatNumber(addExp));
            strengthenPanel.SetStrengthenToLabel(upgradeTo.ToString());

            int level = DataModule.Instance().MyItemDAO.GetItem(ItemModule.Instance().StrengthenMain).Level;
            string maxExp = ItemModule.Instance().GetMaxExpByLevel(upgradeTo).ToString();
            string exp = ItemModule.Instance().GetAddExpByExp(addExp, level, upgradeTo).ToString();
            strengthenPanel.SetStrengthenTotalLabel("xp: [9CCA46]" + exp + "[DFF5FF]/" + maxExp);

            this.addExp = int.Parse(exp);
        }

        /// <summary>
        /// Renames each candidate view to its quality followed by its config Sort value; for
        /// example, quality 3 and Sort 12 give '312'. The grid is then repositioned in the
        /// direction max2min holds, and max2min is flipped so the next click reverses it.
        /// </summary>
        private void QualitySortListener()
        {
            foreach (string key in allStrengthenDict.Keys)
            {
                string configId = DataModule.Instance().MyItemDAO.GetItem(key).ConfigId;
                allStrengthenDict[key].name = config.Config.Instance().GetBaseItemConfig(configId).Quality.ToString() + config.Config.Instance().GetBaseItemConfig(configId).Sort.ToString();
            }

            strengthenPanel.levelSortTriangle.gameObject.SetActive(false);
            strengthenPanel.qualitySortTriangle.gameObject.SetActive(true);
            if (!max2min)
            {
                strengthenPanel.SetQualitySortTriggle("Common04_Icon_ArrowIncrease");
            }
            else
            {
                strengthenPanel.SetQualitySortTriggle("Common04_Icon_ArrowDecrease");
            }

            strengthenPanel.SetCanStrengthenMax2Min(max2min);
            strengthenPanel.RepositionCanStrengthenGrid();
            max2min = !max2min;
            UICommon.RepositionPanel(strengthenPanel.canStrengthenPanel);
            strengthenPanel.canStrengthenPanel.GetComponent<UIDraggablePanel>().ResetSpringPanel();
        }

        /// <summary>
        /// Renames each candidate to its level written as three digits: level 7 gives '007' and
        /// level 45 gives '045'. Text order therefore matches numeric order for levels below 1000.
        /// min2max starts true and flips after each use.
        /// </summary>
        private void LevelSortListener()
        {
            foreach (string key in allStrengthenDict.Keys)
            {
                int level = DataModule.Instance().MyItemDAO.GetItem(key).Level;
                allStrengthenDict[key].name = (level / 100).ToString() + ((level % 100) / 10).ToString() + (level % 10).ToString();
            }
            strengthenPanel.levelSortTriangle.gameObject.SetActive(true);
            strengthenPanel.qualitySortTriangle.gameObject.SetActive(false);
            if (!min2max)
            {
                strengthenPanel.SetLevelSortTriggle("Common04_Icon_ArrowIncrease");
            }
            else
            {
                strengthenPanel.SetLevelSortTriggle("Common04_Icon_ArrowDecrease");
            }
            strengthenPanel.SetCanStrengthenMax2Min(min2max);
            strengthenPanel.RepositionCanStrengthenGrid();
            min2max = !min2max;
            UICommon.RepositionPanel(strengthenPanel.canStrengthenPanel);
            strengthenPanel.canStrengthenPanel.GetComponent<UIDraggablePanel>().ResetSpringPanel();
        }

        /// <summary>
        /// Button handler of the success panel when the main item has reached max level, as set in
        /// FusionRsp. It hides the panel and closes the strengthen view.
        /// </summary>
        private void StrengthenMaxListener()
        {

            strengthenPanel.ShowSuccessPanel(false);
            StrengthenPanelCloseListener();
        }

        /// <summary>
        /// Confirm handler of the bag-full alert raised in DrawItemListener; it leaves the draw
        /// view and returns to the bag.
        /// </summary>
        private void ItemGridMaxListener()
        {
            CheckNewItem();
            SetBuyItemBg(false);
            buyPanel.ShowBuyItemPanel(false);
            mainPanel.ShowPanel(true);
            equipmentPanel.ShowPanel(true);
            itemLoopEffect.SetActive(false);
            itemAnimBg.SetActive(false);
            CloseAllAlert();
        }

        private void CloseBuySuccessListener()
        {
            buyPanel.ShowBuySuccessPanel(false);
        }

        /// <summary>
        /// Draw button for type id. A full bag, where the item count equals PackageSize, only shows
        /// an alert. Type '0' is paid from CheapDrawMoney; other types in cooldown are paid in
        /// diamonds at GetDrawCost; other types not in cooldown are sent directly. Every path,
        /// including the failing ones, ends by storing the type in DrawItemType, so id must parse
        /// as an int.
        /// </summary>
        private void DrawItemListener(string id)
        {
            if (DataModule.Instance().MySelfDAO.PackageSize == DataModule.Instance().MyItemDAO.GetAllItem().Count)
            {
                WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(this.transform, config.Config.Instance().GetTransateConfig("4010032").Description, this.gameObject, "TipsTextNoTitleCloseBtnClose", "ItemGridMaxListener", config.Config.Instance().GetTransateConfig("4010054").Description, id, false);
            }
            else if (id.Equals("0"))
            {
                if (config.Config.Instance().GetConfigIntValue("CheapDrawPrice") > DataModule.Instance().MySelfDAO.CheapDrawMoney)
                {
                    WindowCommonUI.Instance().TipsFailCenterAlert(this.transform, config.Config.Instance().GetTransateConfig("4010004").Description, false);
                }
                else
                {
                    ItemModule.Instance().DrawItemReq(true, id);
                    buyPanel.ShowBuyItemPanel(false);
                    // SetRebuyBtn wires the result panel's button to ReceiveNewItemListener with
                    // the same type, which calls back into this method for another draw.
                    buyPanel.SetRebuyBtn(this.gameObject, "ReceiveNewItemListener", id);
                }

            }
            else if (DataModule.Instance().MyItemDAO.GetInCD(int.Parse(id)))
            {
                if (GetDrawCost(int.Parse(id)) > DataModule.Instance().MySelfDAO.Diamond)
                {
                    WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(this.transform, config.Config.Instance().GetTransateConfig("4010061").Description, this.gameObject, "TipsTextNoTitleClose", "BuyDiamondListener", config.Config.Instance().GetTransateConfig("4010054").Description, id, false);
                }
                else
                {
                    ItemModule.Instance().DrawItemReq(false, id);
                    buyPanel.ShowBuyItemPanel(false);
                    buyPanel.SetRebuyBtn(this.gameObject, "ReceiveNewItemListener", id);
                }
            }
            else
            {
                ItemModule.Instance().DrawItemReq(true, id);
                buyPanel.ShowBuyItemPanel(false);
                buyPanel.SetRebuyBtn(this.gameObject, "ReceiveNewItemListener", id);
            }

            ItemModule.Instance().DrawItemType = int.Parse(id);
        }

        private void BuyDiamondListener()
        {
            ShopModule.Instance().EnterDiamond(true);
        }

        /// <summary>
        /// Leaves the draw view for the bag: removes any draw effect, re-sorts, applies the
        /// new-item badges and updates the tip sprite. Unlike BuyItemPanelCloseListener, it keeps
        /// the current music.
        /// </summary>
        private void GoToAllItemListener()
        {
            SetBuyItemBg(false);
            buyPanel.ShowBuyItemPanel(false);
            buyPanel.ShowBuySuccessPanel(false);
            mainPanel.ShowPanel(true);
            equipmentPanel.ShowPanel(true);
            itemLoopEffect.SetActive(false);
            itemAnimBg.SetActive(false);

            DestroyItemEffect();
            
            SortAllItem(SORTTYPE.EQUALLASTTIME);
            CheckNewItem();
            ReSetDragPanel();
            itemTag = ItemTag.Equip;
            SetItemTip();
        }

        /// <summary>
        /// Repeats a draw of type id from the result panel.
        /// </summary>
        private void ReceiveNewItemListener(string id)
        {
            itemLoopEffect.SetActive(true);
            buyPanel.ShowBuySuccessPanel(false);
            DrawItemListener(id);
        }

        /// <summary>
        /// Returns to the bag like GoToAllItemListener, and also resets the owned-panel position
        /// and switches back to the BGMMainPage music. OnMonoDisable calls it as well, to reset the
        /// view.
        /// </summary>
        private void BuyItemPanelCloseListener()
        {
            mainPanel.ReSetItemOwnPanelPosition();
            SetBuyItemBg(false);
            buyPanel.ShowBuyItemPanel(false);
            mainPanel.ShowPanel(true);
            equipmentPanel.ShowPanel(true);
            itemLoopEffect.SetActive(false);
            itemAnimBg.SetActive(false);

            DestroyItemEffect();
            
            SortAllItem(SORTTYPE.EQUALLASTTIME);
            CheckNewItem();
            ReSetDragPanel();
            itemTag = ItemTag.Equip;
            GameBeh.Instance().PlayMainBackgroundMusic(config.Config.Instance().GetConfigStringValue("BGMMainPage"), true);
            SetItemTip();
        }

        /// <summary>
        /// Enters bulk-sale mode. Clicks now toggle selection and the mask goes up; the sale button
        /// stays disabled until SelectNeedSailItems records at least one selection.
        /// </summary>
        private void ItemGroupSaleListener()
        {
            isSellOnly = false;
            mainPanel.ShowGroupOperationBtn(true);
            mainPanel.ShowGetItemBtn(false);
            maskPanel.SetActive(true);
            itemClickStatus = ItemClickStatus.SALE;
            mainPanel.SetGroupSaleCostLabel(UIZillionaireCommon.GetFormatNumber(ItemModule.Instance().GetSaleCost()));
            mainPanel.DisableGroupSaleBtn();
        }

        /// <summary>
        /// Leaves bulk-sale mode, clears SaleIdList and every Select marker, and closes alerts.
        /// </summary>
        private void GroupCancelListener()
        {
            maskPanel.SetActive(false);
            mainPanel.ShowGroupOperationBtn(false);
            mainPanel.ShowGetItemBtn(true);
            mainPanel.EnableGroupSaleBtn();
            itemClickStatus = ItemClickStatus.NORMAL;
            ItemModule.Instance().SaleIdList.Clear();
            foreach (string key in allItemDict.Keys)
            {
                allItemDict[key].transform.Find("Select").gameObject.SetActive(false);
            }
            WindowCommonUI.Instance().CloseAllAlert();
        }

        /// <summary>
        /// Sells the selection. Zero items does nothing, one item opens the single-item sale panel,
        /// and more items open the multi-sale panel with confirm id 'all'; the prompt text depends
        /// on GetItemContainsA. Both sale cases set tipsCostGoldMask, so a tip that closes later
        /// can restore the mask.
        /// </summary>
        private void GroupSaleListener()
        {
            if (ItemModule.Instance().SaleIdList.Count == 0)
            {
                return;
            }
            else if (ItemModule.Instance().SaleIdList.Count == 1)
            {
                string itemId = ItemModule.Instance().SaleIdList[0];
                maskPanel.SetActive(false);
                tipsCostGoldMask = true;
                SaleButtonListener(itemId);
            }
            else
            {
                maskPanel.SetActive(false);
                tipsCostGoldMask = true;

                if (ItemModule.Instance().GetItemContainsA())
                {
                    string tips1 = "x " + UIZillionaireCommon.GetFormatNumber(ItemModule.Instance().GetSaleCost()).ToString();
                    string tips2 = "可获得";
                    string tips3 = "[FFF7A3]选择了A以上的宝物，是否出售？";
                    saleMultiplePanel.SetSaleCostLabel(tips1, tips2, tips3);
                    saleMultiplePanel.SetConfirmAndCancelLabels(config.Config.Instance().GetTransateConfig("4010012").Description, config.Config.Instance().GetTransateConfig("4010013").Description);
                    saleMultiplePanel.ShowPanel(true);
                }
                else
                {
                    string tips1 = "x " + UIZillionaireCommon.GetFormatNumber(ItemModule.Instance().GetSaleCost()).ToString();
                    string tips2 = "可获得";
                    string tips3 = "[FFF7A3]是否出售已选宝物？";
                    saleMultiplePanel.SetSaleCostLabel(tips1, tips2, tips3);
                    saleMultiplePanel.SetConfirmAndCancelLabels(config.Config.Instance().GetTransateConfig("4010012").Description, config.Config.Instance().GetTransateConfig("4010013").Description);
                    saleMultiplePanel.ShowPanel(true);
                }
                saleMultiplePanel.SetSaleConfirmBtnId("all");
            }
        }

        /// <summary>
        /// Puts the mask back up and closes all alerts, success tips included.
        /// </summary>
        private void CloseTipsTextSureAlert()
        {
            maskPanel.SetActive(true);
            CloseAllAlert(true);
        }

        /// <summary>
        /// Cancelling the multi-sale panel also leaves bulk-sale mode.
        /// </summary>
        private void CloseSaleMultiplePanel()
        {
            saleMultiplePanel.ShowPanel(false);
            GroupCancelListener();
        }

        /// <summary>
        /// Opens the single-item sale panel with the price from GetSaleCost(id). Setting isSellOnly
        /// to true stops the tip-close handlers from restoring the mask.
        /// </summary>
        private void SaleButtonListener(string id)
        {
            isSellOnly = true;
            
            equipPanel.ShowPanel(false);
            salePanel.ShowPanel(true);
            SetItemDetail(id, salePanel.saleBg, salePanel.saleItem, salePanel.saleQuality, salePanel.lbl_itemNum);
            salePanel.SetSaleCostLabel(UIZillionaireCommon.GetFormatNumber(ItemModule.Instance().GetSaleCost(id)));
            salePanel.SetSaleConfirmBtnId(id);
        }

        /// <summary>
        /// id is the item id, or 'all' for a multi-item sale; SaleRsp handles the result.
        /// </summary>
        private void SaleConfirmButtonListener(string id)
        {
            ItemModule.Instance().SellItemReq(id);
        }

        private void SalePanelCloseListener()
        {
            maskPanel.SetActive(false);
            salePanel.ShowPanel(false);
            GroupCancelListener();
        }
        #endregion

        #region override
        /// <summary>
        /// Builds the window each time it is shown, in an order that matters. itemBgChildCount is
        /// read and slots are made before items, because CreateItem needs free slots. Equipment
        /// slots are made before CreateEquip, because CreateEquip looks slots up by position. Bag
        /// items are placed in list order and sorted Max2Min, and the locks follow the equipped
        /// items.
        /// </summary>
        public override void OnMonoEnable()
        {
            CommonNotificationBeh.Instance().SetActive(false);
			Top.SetActive(false);
			Effect.SetActive(false);
			// The group-sale control is shown only when ItemBlukSaleIsOpen is set.
			mainPanel.groupSaleCollider.gameObject.SetActive(DataModule.Instance().MySelfDAO.ItemBlukSaleIsOpen);
            this.itemBgChildCount = this.itemBgPrefab.transform.childCount;
            itemLoopEffect.SetActive(false);
            itemAnimBg.SetActive(false);

            UI2DCamera.GetComponent<UICamera>().enabled = true;

            int gridCount = DataModule.Instance().MySelfDAO.PackageSize;
            CreateGrid(gridCount);
            List<protocol.ItemDTO> allItemList = DataModule.Instance().MyItemDAO.GetAllItem();
            for (int i = 0; i < allItemList.Count; i++)
            {
                CreateItem(allItemList[i]);
                UIZillionaireCommon.SetItem(allItemDict[allItemList[i].Id], allItemList[i].ConfigId, allItemList[i].Id, true, -1);
            }
            SortAllItem(SORTTYPE.Max2Min);
            int equipSize = config.Config.Instance().GetConfigIntValue("ItemEquipSize");
            CreateEquipGrid(equipSize);
            Dictionary<string, int> userItem = DataModule.Instance().MyItemDAO.GetUserItemIds();
            foreach (string key in userItem.Keys)
            {
                CreateEquip(key, userItem[key]);
            }
            
            int openGrid = ItemModule.Instance().GetOpenGrid();
            CreateCloseEquip(openGrid);
            equipmentPanel.SetCardInfoLabel(config.Config.Instance().GetTransateConfig("4010007").Description.Replace("#", openGrid.ToString()));
            SetHeroClass();
            SetItemNum();
            bottomAddScript.UpdateBottom();
            CheckNewItem();
            SetItemTip();
        }

        /// <summary>
        /// Destroys every view this class created and clears the maps, so the next OnMonoEnable
        /// starts empty. After EquipItemRsp, popObject may sit under an equipment slot.
        /// Object.Destroy takes effect at the end of the frame, so moving popObject back under
        /// mainPanel here keeps it from being destroyed with that slot. The listener calls then
        /// reset each panel, the mask and the modes.
        /// </summary>
        public override void OnMonoDisable()
        {
            foreach (string key in allGridDict.Keys)
            {
                UnityEngine.Object.Destroy(allGridDict[key]);
            }
            foreach (string key in allItemDict.Keys)
            {
                UnityEngine.Object.Destroy(allItemDict[key]);
            }
            foreach (string key in allEquipGridDict.Keys)
            {
                UnityEngine.Object.Destroy(allEquipGridDict[key]);
            }
            foreach (string key in allEquipDict.Keys)
            {
                UnityEngine.Object.Destroy(allEquipDict[key]);
            }
            foreach (string key in allStrengthenDict.Keys)
            {
                UnityEngine.Object.Destroy(allStrengthenDict[key]);
            }

            allGridDict.Clear();
            allItemDict.Clear();
            allEquipGridDict.Clear();
            allEquipDict.Clear();
            allStrengthenDict.Clear();
            mainPanel.popObject.transform.parent = mainPanel.transform;
            mainPanel.popObject.GetComponent<UIPanel>().alpha = 0f;
            CloseAllAlert();
            ItemModule.Instance().ClearModuleData();

            ItemHelpCloseListener();
            AddGridCloseListener();
            BuyItemPanelCloseListener();
            SelectGridPanelCloseListener();
            SalePanelCloseListener();
            EquipPanelCloseListener();
            StrengthenPanelCloseListener();
            ItemHelpCloseListener();
            EquipPanelCloseListener();
            StrengthenSuccessListener();
            AddGridCloseListener();
            StrengthenPanelCloseListener();
            CloseBuySuccessListener();
            BuyItemPanelCloseListener();
            CloseTipsTextSureAlert();
            SalePanelCloseListener();
            TipsTextNoTitleClose();
        }

        /// <summary>
        /// Opens the draw view once when the shop returns with ReturnType.BuyItem, and triggers a
        /// single grid reposition after equipment slots are created.
        /// </summary>
        void LateUpdate()
        {
            if (ShopModule.Instance().ReturnFunc == ReturnType.BuyItem && updateLate)
            {
                BuyItemListener();
                updateLate = false;
            }

            if (updateEquipGrid)
            {
                equipmentPanel.itemEquipGrid.GetComponent<UIGrid>().repositionNow = true;
                updateEquipGrid = false;
            }
        }

        /// <summary>
        /// Repositions the strengthen candidate grid on every physics step.
        /// </summary>
        void FixedUpdate()
        {
            strengthenPanel.RepositionNowCanStrengthenGrid();
        }
        #endregion

        /// <summary>
        /// Counts the draw types still cooling down. With at most one, the tip sprite shows; for
        /// example, remaining times [0, 120, 0] give 1, while two or more hide it.
        /// </summary>
        private void SetItemTip()
        {
            Dictionary<int, long> cdTime = DataModule.Instance().MyItemDAO.GetCdTime();
            int count = 0;
            foreach (int type in cdTime.Keys)
            {
                if (cdTime[type] > 0)
                {
                    count += 1;
                }
            }
            if (count <= 1)
            {
                mainPanel.GetComponent<ItemMainScript>().ShowTipSprite();
            }
            else
            {
                mainPanel.GetComponent<ItemMainScript>().HideTipSprite();
            }
        }

        /// <summary>
        /// Builds the equipment card's class sprite name from the current hero's quality and type,
        /// with 'Class' appended.
        /// </summary>
        private void SetHeroClass()
        {
            string heroId = DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId).ConfigId;
            config.BaseHeroConfig hero = config.Config.Instance().GetBaseHeroConfig(heroId);
            equipmentPanel.SetCardQualitySprite(UIZillionaireCommon.GetPlayerSprite(hero.Quality, hero.Type) + "Class");
        }

        /// <summary>
        /// Shows the owned count over the capacity, for example '23/30'.
        /// </summary>
        private void SetItemNum()
        {
            mainPanel.SetItemNumberLabel(DataModule.Instance().MyItemDAO.GetAllItem().Count.ToString() + "/" + DataModule.Instance().MySelfDAO.PackageSize.ToString());
        }

        /// <summary>
        /// Shows IsNew on items in NewGetItemList and renames their slot 'zzzz', a name that
        /// compares after any slot name starting with a digit. All other items hide the badge. The
        /// list is cleared afterwards, so an item is flagged only on the first check after it
        /// arrives.
        /// </summary>
        private void CheckNewItem()
        {
            foreach (string id in allItemDict.Keys)
            {
                if (ItemModule.Instance().NewGetItemList.Contains(id))
                {
                    allItemDict[id].transform.Find("IsNew").gameObject.SetActive(true);
                    allItemDict[id].transform.parent.name = "zzzz";
                }
                else
                {
                    allItemDict[id].transform.Find("IsNew").gameObject.SetActive(false);
                }
            }
            mainPanel.RepositionItemOwnGrid();
            mainPanel.RepositionNowItemOwnGrid();
            ItemModule.Instance().ClearNewGetItemList();
        }

        /// <summary>
        /// Creates one help entry, named by its sort value. The config id is passed to SetItem as
        /// the item, and the entry's Level child is hidden.
        /// </summary>
        private GameObject CreateHelpItem(string id, string name, string tips, string background, string sort)
        {
            GameObject helpItem = UICommon.CreatePrefabOri(helpPanel.itemHelpGrid.transform, itemHelp, sort);
            helpItem.transform.Find("name").GetComponent<UILabel>().text = name;
            helpItem.transform.Find("tips").GetComponent<UILabel>().text = background;
            helpItem.transform.Find("describe").GetComponent<UILabel>().text = tips;
            UIZillionaireCommon.SetItem(helpItem.transform.Find("Item").gameObject, id, string.Empty, false, -1);
            helpItem.transform.Find("Item").transform.Find("Level").gameObject.SetActive(false);

            return helpItem;
        }

        private void TipsTextNoTitleMessageGold(string id)
        {
            ShopModule.Instance().EnterGold(true);
        }

        private void TipsTextNoTitleMessageDiamond(string id)
        {
            ShopModule.Instance().EnterDiamond(true);
        }

        /// <summary>
        /// Closes the extend panel, the mask if it is up, and the no-title alert. The diamond and
        /// gold shortfall alerts name this method as their close handler.
        /// </summary>
        private void TipsTextNoTitleClose()
        {
            extendGridPanel.ClosePanel();
            if (maskPanel.activeSelf)
            {
                maskPanel.SetActive(false);
            }
            WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
        }

        private void TipsTextSureCancleNoTitleAlertClose()
        {
            WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
        }

        private void TipsTextNoTitleCloseBtnClose()
        {
            WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
        }

        /// <summary>
        /// Applies the same mask rule as TipsOnlyTextCloseListener, then closes the cost alert.
        /// </summary>
        private void TipsCostAlertClose()
        {
            if (tipsCostGoldMask && !isSellOnly)
            {
                maskPanel.SetActive(true);
                tipsCostGoldMask = false;
            }
            else
            {
                maskPanel.SetActive(false);
            }
            WindowCommonUI.Instance().TipsCostAlertClose();
        }

        /// <summary>
        /// Closes alerts only when a WindowCommonUI instance exists, and passes isSucTipClose
        /// through; FusionRsp passes false.
        /// </summary>
        private void CloseAllAlert(bool isSucTipClose = true)
        {
            if (null != WindowCommonUI.Instance())
            {
                WindowCommonUI.Instance().CloseAllAlert(isSucTipClose);
            }
        }
    
        /// <summary>
        /// An equipped item gets the 4010038 caption and EquipButtonListener as its handler; any
        /// other item only gets the 4010037 caption.
        /// </summary>
        private void SetClickItemButtonStatus(string id)
        {
            if (allEquipDict.ContainsKey(id))
            {
                equipPanel.SetEquipBtn(config.Config.Instance().GetTransateConfig("4010038").Description, "blueBtn");
                equipPanel.SetEquipBtnFuncName("EquipButtonListener");
            }
            else
            {
                equipPanel.SetEquipBtn(config.Config.Instance().GetTransateConfig("4010037").Description, "blueBtn");
            }
        }

        /// <summary>
        /// Toggles id in SaleIdList and toggles its Select marker. The group sale button is enabled
        /// only while the list is not empty.
        /// </summary>
        private void SelectNeedSailItems(string id)
        {
            if (ItemModule.Instance().SaleIdList.Contains(id))
            {
                allItemDict[id].transform.Find("Select").gameObject.SetActive(false);
                ItemModule.Instance().SaleIdList.Remove(id);
            }
            else
            {
                allItemDict[id].transform.Find("Select").gameObject.SetActive(true);
                ItemModule.Instance().SaleIdList.Add(id);
            }
            if (ItemModule.Instance().SaleIdList.Count > 0)
            {
                mainPanel.EnableGroupSaleBtn();
            }
            else
            {
                mainPanel.DisableGroupSaleBtn();
            }
        }

        /// <summary>
        /// Appends gridCount bag slots. Each name is '0000' plus the grid's child count before the
        /// slot is created; for example, with 12 slots the next one is '000012'. If the name is
        /// already in allGridDict, the new slot is created but not tracked.
        /// </summary>
        private void CreateGrid(int gridCount)
        {
            string count = string.Empty;

            for (int i = 0; i < gridCount; i++)
            {
                count = "0000" + mainPanel.itemOwnGrid.transform.childCount.ToString();

                GameObject item = UICommon.CreatePrefabOri(mainPanel.itemOwnGrid.transform, this.itemBgPrefab, count);
                if (!allGridDict.ContainsKey(count))
                {
                    allGridDict.Add(count, item);
                }
            }
        }

        /// <summary>
        /// Places an item view in a free slot, meaning one whose child count equals
        /// itemBgChildCount. The ContainsKey check stops placement after the first free slot in
        /// enumeration order, and when no slot is free nothing is created. The slot takes the
        /// view's name, the config Sort value, so slot and item sort together.
        /// </summary>
        private void CreateItem(protocol.ItemDTO item)
        {
            foreach (string key in allGridDict.Keys)
            {
                if (allGridDict[key].transform.childCount == itemBgChildCount
                    && !allItemDict.ContainsKey(item.Id))
                {
                    GameObject itemPrefabInst = UICommon.CreatePrefab(allGridDict[key].transform, this.itemPrefab,
                                                    config.Config.Instance().GetBaseItemConfig(item.ConfigId).Sort.ToString(), item.Id, "ItemClickListener", this.gameObject);
                    itemPrefabInst.transform.localPosition = Vector3.zero;
                    itemPrefabInst.transform.parent.name = itemPrefabInst.name;
                    allItemDict.Add(item.Id, itemPrefabInst);
                }
            }
        }

        /// <summary>
        /// Fills the sprites of any panel, and its level label when one is given. It also sets
        /// equipPanel's equip and strengthen button ids to id, whichever panel is being filled.
        /// </summary>
        private void SetItemDetail(string id, UISprite bg, UISprite item, UISprite quality, UILabel level)
        {
            equipPanel.SetEquipBtnId(id);
            equipPanel.SetStrengthenBtnId(id);
            protocol.ItemDTO itemDTO = DataModule.Instance().MyItemDAO.GetItem(id);
            config.BaseItemConfig cfg = config.Config.Instance().GetBaseItemConfig(itemDTO.ConfigId);
            item.spriteName = cfg.Icon;
            bg.spriteName = UIZillionaireCommon.GetItemBgSprite(cfg.Quality);
            quality.spriteName = UIZillionaireCommon.GetItemQualitySprite(cfg.Quality);
            if (null != level)
            {
                level.text = itemDTO.Level.ToString();
            }
            UIZillionaireCommon.SetSpriteTrueSize(item);
        }

        /// <summary>
        /// Creates equipSize slots, each named and keyed by the child count plus one, which gives
        /// '1', '2', ... on an empty grid. The click handler receives the same string as posId.
        /// </summary>
        private void CreateEquipGrid(int equipSize)
        {
            string gridId = string.Empty;
            for (int i = 0; i < equipSize; i++)
            {
                gridId = (equipmentPanel.itemEquipGrid.transform.childCount + 1).ToString();

                GameObject equipGridInst = UICommon.CreatePrefab(equipmentPanel.itemEquipGrid.transform, itemLightPrefab, gridId, gridId, "EquipGridListener", this.gameObject);
                equipGridInst.transform.Find("LightSprite").gameObject.SetActive(false);
                if (!allEquipGridDict.ContainsKey(gridId))
                {
                    allEquipGridDict.Add(gridId, equipGridInst);
                }
            }
            updateEquipGrid = true;
            SetAllEquipEnable(true);
        }

        /// <summary>
        /// pos must be a key of allEquipGridDict, or the lookup throws KeyNotFoundException.
        /// SetItem runs only when the id was not already in allEquipDict.
        /// </summary>
        private void CreateEquip(string id, int pos)
        {
            Transform parent = allEquipGridDict[pos.ToString()].transform;
            GameObject instance = UICommon.CreatePrefab(parent, itemPrefab, "ItemEquiping", id, "DropItemListener", this.gameObject);
            instance.transform.localPosition = Vector3.zero;
            if (!allEquipDict.ContainsKey(id))
            {
                allEquipDict.Add(id, instance);
                UIZillionaireCommon.SetItem(instance, DataModule.Instance().MyItemDAO.GetItem(id).ConfigId, id, false, -1);
            }
        }

        /// <summary>
        /// Locks slots above what the hero's quality allows. Starting at quality + 1, each pass
        /// advances startPos by that quality's count before locking, then moves to the next quality
        /// until the count is 0. For example, start 2 with counts 1, 1, 0: the first pass makes
        /// startPos 3 and locks '3', the second makes it 4 and locks '4', then the loop stops.
        /// Positions with no slot are skipped.
        /// </summary>
        private void CreateCloseEquip(int openGrid)
        {
            int startQuality = config.Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId).ConfigId).Quality + 1;
            int startPos = ItemModule.Instance().GetQualityCloseStart(startQuality);
            int count = ItemModule.Instance().GetQualityCloseCount(startQuality);

            while (count > 0)
            {
                startPos += count;
                string quality = ItemModule.Instance().GetQualityCloseSprite(startQuality);
                for (int i = 0; i < count; i++)
                {
                    if (allEquipGridDict.ContainsKey((startPos + i).ToString()))
                    {
                        GameObject instance = UICommon.CreatePrefabOri(allEquipGridDict[(startPos + i).ToString()].transform, ItemQualityLimitPrefab, "lock");
                        instance.transform.localPosition = Vector3.zero;
                        instance.transform.Find("QualityLabel").GetComponent<UILabel>().text = quality;
                    }
                }
                startQuality++;
                count = ItemModule.Instance().GetQualityCloseCount(startQuality);
            }
        }

        /// <summary>
        /// Enables or disables every equipped view as a button; EquipButtonListener disables them
        /// while EQUIP mode is active.
        /// </summary>
        private void SetAllEquipEnable(bool enable)
        {
            foreach (string key in allEquipDict.Keys)
            {
                if (enable)
                {
                    UIZillionaireCommon.SetBtnEnable(allEquipDict[key], UIZillionaireCommon.BTNCOLOR.NULL, true);
                }
                else
                {
                    UIZillionaireCommon.SetBtnDisable(allEquipDict[key], true);
                }
            }
        }

        /// <summary>
        /// Renames every item view to the key SortItemByRull gives for the current direction and
        /// copies that name to its slot. Slots with fewer than two children become '0000'. Both
        /// reposition calls then rebuild the bag grid.
        /// </summary>
        private void SortAllItem(SORTTYPE sortType)
        {
            foreach (string key in allItemDict.Keys)
            {
                allItemDict[key].name = ItemModule.Instance().SortItemByRull(key, itemSortMax2Min);
                allItemDict[key].transform.parent.name = allItemDict[key].name;
            }

            foreach (string key in allGridDict.Keys)
            {
                if (allGridDict[key].transform.childCount < 2)
                {
                    allGridDict[key].name = "0000";
                }
            }

            mainPanel.RepositionNowItemOwnGrid();
            mainPanel.RepositionItemOwnGrid();
        }

        private void ReSetDragPanel()
        {
            mainPanel.RepositionItemOwnGrid();
        }

        /// <summary>
        /// Clears StrengthenAddList and writes string.Empty into every StrengthenAdd slot, the
        /// non-null empty value that the add and remove listeners check for.
        /// </summary>
        private void ReSetStrengthenAdd()
        {
            ItemModule.Instance().StrengthenAddList.Clear();
            for (int i = 0; i < ItemModule.Instance().StrengthenAdd.Length; i++)
            {
                ItemModule.Instance().StrengthenAdd[i] = string.Empty;
            }
        }

        /// <summary>
        /// Returns true for a max-level item, and in that case also hides the detail panel and
        /// shows the max-level tip.
        /// </summary>
        private bool IsItemMaxLevel(string id)
        {
            if (ItemModule.Instance().ItemMaxLevel(id))
            {
                equipPanel.ShowPanel(false);
                WindowCommonUI.Instance().TipsSuccessAlert(this.transform, config.Config.Instance().GetTransateConfig("4010057").Description, false);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Applies a strengthen result. The 2D camera's UICamera is disabled until AnimColliderTrue
        /// re-enables it after animOutDestroy + animCenterTime seconds, the same moment the success
        /// panel is scheduled to appear. If LowLevel equals the item's current level, no panel
        /// opens; a tip shows addExp in place of '#' instead. Consumed materials are then removed
        /// from the candidate and bag views, and the main item's views are refreshed.
        /// </summary>
        public void FusionRsp(List<string> addStrengthen, string mainStrengthen)
        {
            UI2DCamera.GetComponent<UICamera>().enabled = false;
            if (ItemModule.Instance().IsItemMaxLevel(mainStrengthen))
            {
                strengthenPanel.SetTitleLabel(config.Config.Instance().GetTransateConfig("4010057").Description);
                strengthenPanel.SetBtnFuncName("StrengthenMaxListener");
            }
            else
            {
                strengthenPanel.SetTitleLabel("强化成功");
                strengthenPanel.SetBtnFuncName("StrengthenSuccessListener");
            }
            SetItemDetail(mainStrengthen, strengthenPanel.equipItemBg, strengthenPanel.equipItem, strengthenPanel.equipItemQuality, strengthenPanel.equipItemLevel);
            strengthenPanel.SetItemLevelLabel(config.Config.Instance().GetBaseItemConfig(DataModule.Instance().MyItemDAO.GetItem(mainStrengthen).ConfigId).Name, ItemModule.Instance().GetLevelItemDescribe(mainStrengthen, DataModule.Instance().MyItemDAO.GetItem(mainStrengthen).Level), ItemModule.Instance().GetLevelItemDescribe(mainStrengthen, ItemModule.Instance().LowLevel));
            if (ItemModule.Instance().LowLevel == DataModule.Instance().MyItemDAO.GetItem(mainStrengthen).Level)
            {
                strengthenPanel.ShowSuccessPanel(false);
                WindowCommonUI.Instance().TipsSuccessAlert(this.transform, config.Config.Instance().GetTransateConfig("4010058").Description.Replace("#", addExp.ToString()), false);
            }
            else
            {
                Invoke("StrengthenSuccessPanelTrue", animOutDestroy + animCenterTime);
            }
            
			// StrengthenAnim reads which add slots are active now; FalseAddGO hides them only
			// after animOutDestroy seconds.
			StrengthenAnim();

            Invoke("FalseAddGO", animOutDestroy);
            Invoke("AnimColliderTrue", animOutDestroy + animCenterTime);


            UIZillionaireCommon.SetItem(strengthenPanel.mainItem, DataModule.Instance().MyItemDAO.GetItem(mainStrengthen).ConfigId, mainStrengthen, true, -1);
            foreach (string item in addStrengthen)
            {
                if (allStrengthenDict.ContainsKey(item))
                {
                    UnityEngine.Object.Destroy(allStrengthenDict[item]);
                    allStrengthenDict.Remove(item);
                }
                if (allItemDict.ContainsKey(item))
                {
                    // The slot is renamed to '100' plus (count - 1), for example '10024' with 25
                    // items. This matters because Object.Destroy is deferred to the end of the
                    // frame: the slot still counts this child during the SortAllItem below, so it
                    // keeps this name rather than '0000'.
                    allItemDict[item].transform.parent.name = "100" + (allItemDict.Count - 1).ToString();
                    Object.Destroy(allItemDict[item]);
                    allItemDict.Remove(item);
                }
            }
            if (allItemDict.ContainsKey(mainStrengthen))
            {
                protocol.ItemDTO mainItem = DataModule.Instance().MyItemDAO.GetItem(mainStrengthen);
                UIZillionaireCommon.SetItem(allItemDict[mainStrengthen], mainItem.ConfigId, mainStrengthen, true, -1);
                strengthenPanel.SetStrengthenToLabel(mainItem.Level.ToString());
            }
            if (allEquipDict.ContainsKey(mainStrengthen))
            {
                UIZillionaireCommon.SetItem(allEquipDict[mainStrengthen], DataModule.Instance().MyItemDAO.GetItem(mainStrengthen).ConfigId, mainStrengthen, false, -1);
            }

            // The cost label resets to 0 because the materials it priced are gone.
            strengthenPanel.SetStrengthenCostLabel("0");
            SortAllItem(SORTTYPE.EQUALLASTTIME);
            SetItemNum();
            UICommon.RepositionPanel(strengthenPanel.canStrengthenPanel);
            
            //强化成功将强化提示关闭
            CloseAllAlert(false);
            strengthenPanel.ShowStrenghtenInfoPanel(false);
            strengthenPanel.DisableStrengthenAlertBtn();
        }

        private void FalseAddGO()
        {
            for (int i = 0; i < strengthenAddGO.Length; i++)
            {
                strengthenAddGO[i].SetActive(false);
            }
        }

        private void StrengthenSuccessPanelTrue()
        {
            strengthenPanel.ShowSuccessPanel(true);
        }

        private void AnimColliderTrue()
        {
            UI2DCamera.GetComponent<UICamera>().enabled = true;
        }

        /// <summary>
        /// Applies a sale result. It leaves bulk-sale mode, removes the sold items' views the same
        /// way FusionRsp removes materials, re-sorts the bag and updates the count. The mask is
        /// hidden, then set to whether the group-cancel button is still active.
        /// </summary>
        public void SaleRsp(List<string> saleIdList)
        {
            maskPanel.SetActive(false);
            mainPanel.ShowGroupOperationBtn(false);
            mainPanel.ShowGetItemBtn(true);
            salePanel.ShowPanel(false);
            equipPanel.ShowPanel(false);
            maskPanel.SetActive(mainPanel.groupCancleBtn.activeSelf);
            WindowCommonUI.Instance().TipsScreenCenter(this.transform, config.Config.Instance().GetTransateConfig("4010044").Description, false);
            itemClickStatus = ItemClickStatus.NORMAL;
            tipsCostGoldMask = true;
            mainPanel.SetGroupSaleCostLabel("0");
            foreach (string itemIds in saleIdList)
            {
                if (allItemDict.ContainsKey(itemIds))
                {
                    // Renames the slot before the deferred Destroy, so the SortAllItem below,
                    // which still sees the child, leaves this name in place.
                    allItemDict[itemIds].transform.parent.name = "100" + (allItemDict.Count - 1).ToString();
                    Object.Destroy(allItemDict[itemIds]);
                    allItemDict.Remove(itemIds);
                }
            }
            SortAllItem(SORTTYPE.EQUALLASTTIME);
            SetItemNum();
            WindowCommonUI.Instance().TipsCostAlertClose();
            CloseAllAlert(true);
            saleMultiplePanel.ShowPanel(false);
        }
    }
}
