/*
 * Dice screen window. On enable it builds one grid item per entry from GetOwnDice and per gold- or
 * diamond-priced dice that is for sale, then selects and equips the dice the player is using.
 * Clicking an owned item sends an equip request, restyles the owned items and shows that dice's
 * level, upgrade cost and properties. Clicking a shop item shows level-1 details and its buy
 * price. Purchases and upgrades go out as DiceModule requests, and the public DiceBuyRsp and
 * DiceLevelUpRsp apply their results to the grid and details. Grid items live in diceOwnDict and
 * diceWantDict keyed by config id. These and the property dictionaries handed to
 * DicePropertyScript are destroyed and cleared on disable, so every enable rebuilds from
 * DataModule.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using config;
using zillionaire.uicommon;
using zillionaire.module.shop;

namespace zillionaire.module.dice {
	public class UIDiceScript : AbsUIWindow {
		public GameObject AllDiceGrid;
		public UISprite OwnDiceBackSprite;
		public UISprite OwnDiceFrontSprite;
		
		public GameObject diceOwnPrefab;
		public GameObject diceGoldPrefab;
		public GameObject diceDiamondPrefab;
	
		public GameObject propertyBgPrefab;
		public GameObject propertyIconPrefab;
			
		public GameObject selected;
		
		public UIPanel dragPanel;
		/// <summary>
		/// Owned-dice grid items keyed by config id; OwnDiceListener restyles every entry and
		/// OnMonoDisable destroys them all.
		/// </summary>
		private Dictionary<string,GameObject> diceOwnDict = new Dictionary<string, GameObject>();
		/// <summary>
		/// Shop items for gold and diamond dice keyed by config id; DiceBuyRsp destroys and removes
		/// an entry once that dice is bought.
		/// </summary>
		private Dictionary<string,GameObject> diceWantDict = new Dictionary<string, GameObject>();
		/// <summary>
		/// Property background and icon objects, passed to DicePropertyScript on every detail
		/// refresh and destroyed list by list on disable.
		/// </summary>
		private Dictionary<string,List<GameObject>> propertyDict = new Dictionary<string, List<GameObject>>();
		private Dictionary<string,List<GameObject>> propertyIconDict = new Dictionary<string, List<GameObject>>();
		/// <summary>
		/// Selection marker reparented onto the clicked item; it is destroyed along with its parent
		/// item, which is why DiceSelect recreates it when null.
		/// </summary>
		private GameObject diceSelected;
		
		public UIBottomAddScript bottomAddScript;
				
		private Vector3 diceTipsPos;
		private Vector4 diceTipsClip;
		
		public GameObject Top;
		public GameObject Effect;
		
		private bool isEnable;
		public DiceWantDetailScript diceDetailWantScript;
		public DiceDetailOwnScript diceDetailOwnScript;
	
		public DicePropertyScript property;
		public GameObject DiceDescribe;
	
		public GameObject diceUpgradeAnim;
		
		public GameObject help;
	
		private GameObject diceUpgradeAnimInst;
	
		public Transform animParent;
		
		/// <summary>
		/// Current upgrade animation instance; DiceLevelUpRsp destroys the previous one before
		/// creating the next, so this field only refers to the latest.
		/// </summary>
		private GameObject anim;
		
		/// <summary>
		/// All three item groups are built before the final call, because OwnDiceListener looks up
		/// the equipped dice in diceOwnDict to place the selection marker.
		/// </summary>
		public override void OnMonoEnable ()
		{
			CommonNotificationBeh.Instance().SetActive(false);
			Top.SetActive(false);
			Effect.SetActive(false);
			diceSelected = UICommon.CreatePrefabOri(this.transform,selected,"Selected");
			
			CreateOwnDice();
			CreateGoldDice();
			CreateDiamondDice();
			isEnable = true;
			bottomAddScript.UpdateBottom();
			// Selects the dice in use; OwnDiceListener also sends an EquipDiceReq for it, so every
			// enable re-equips the current dice.
			OwnDiceListener(DataModule.Instance().MyDiceDAO.GetDice(DataModule.Instance().MySelfDAO.UseDiceId).ConfigId);
		}
		
		public override void OnMonoDisable() {
			// Items are destroyed and dictionaries cleared here so the next OnMonoEnable can Add
			// the same ids without a duplicate-key exception.
			WindowCommonUI.Instance().CloseAllAlert(true);
			foreach(string id in diceOwnDict.Keys) {
				GameObject.Destroy(diceOwnDict[id]);
			}
			diceOwnDict.Clear();
			
			foreach(string id in diceWantDict.Keys) {
				GameObject.Destroy(diceWantDict[id]);
			}
			diceWantDict.Clear();
			
			foreach(string id in propertyDict.Keys) {
				for (int i=0;i<propertyDict[id].Count;i++) {
					GameObject.Destroy(propertyDict[id][i]);
				}
			}
			propertyDict.Clear();
			
			foreach(string id in propertyIconDict.Keys) {
				for (int i=0;i<propertyIconDict[id].Count;i++) {
					GameObject.Destroy(propertyIconDict[id][i]);
				}
			}
			propertyIconDict.Clear();
			help.GetComponent<UIHelpScript>().HelpCloseListener();
		}

		private void ReSetAllDiceDragPanel() {
		}

		/// <summary>
		/// Resets the UIDraggablePanel on dragPanel; every item click calls this before showing
		/// details.
		/// </summary>
		private void ReSetTipsClip() {
			this.dragPanel.GetComponent<UIDraggablePanel>().ResetPosition();
		}

		private GameObject CreateSelected() {
			return UICommon.CreatePrefabOri(this.transform,selected,"Selected");
		}
		
		/// <summary>
		/// Callback named in the not-enough-gold alert; the id argument is ignored and the gold
		/// shop opens.
		/// </summary>
		private void TipsTextNoTitleMessageGold(String id) {
			ShopModule.Instance().EnterGold(true);
		}
		
		/// <summary>
		/// Counterpart for the diamond alert, opening the diamond shop.
		/// </summary>
		private void TipsTextNoTitleMessageDiamond(String id) {
			ShopModule.Instance().EnterDiamond(true);
		}

		private void TipsTextNoTitleClose() {
			WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
		}

		private void TipsTextSureCancleNoTitleAlertClose() {
			WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
		}
		private void TipsTextNoTitleCloseBtnClose() {
			WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
		}

		private void CloseAllAlert() {
			if (WindowCommonUI.Instance()!=null) {
				WindowCommonUI.Instance().CloseAllAlert(true);
			}
		}

		/// <summary>
		/// One owned item per GetOwnDice entry, named by its Sort value and wired to
		/// OwnDiceListener by method name together with this object.
		/// </summary>
		private void CreateOwnDice() {
			Dictionary<String,BaseDiceConfig> dict = DataModule.Instance().MyDiceDAO.GetOwnDice();
			foreach(String id in dict.Keys) {
				GameObject inst = UICommon.CreatePrefab(AllDiceGrid.transform,diceOwnPrefab,dict[id].Sort.ToString(),id,"OwnDiceListener",base.gameObject);
				inst.transform.localPosition=Vector3.zero;
				String name = dict[id].Name;
				String describe = Config.Instance().GetTransateConfig("TZ300003").Description;
				String outLabel = "haveGetOut";
				// These defaults describe an unequipped dice (TZ300003 text, haveGetOut label,
				// this color); the equipped dice switches to TZ300004, ownDiceListOut and a second
				// color.
				Color c=new Color((float)71/255,(float)105/255,(float)123/255);
				String sprite = "BottomPerDiceBg";
				String front = DiceModule.Instance().GetDiceIconFront(id);
				String back = DiceModule.Instance().GetDiceIconBack(id);
				if (DataModule.Instance().MySelfDAO.UseDiceId.Equals(id)) {
					describe = Config.Instance().GetTransateConfig("TZ300004").Description;
					outLabel = "ownDiceListOut";
					c = new Color((float)109/255,(float)128/255,(float)39/255);
					sprite="BottomPerDiceBg";
				};
				inst.GetComponent<DiceOwnItemScript>().SetDiceOwnItem(name,describe,outLabel,front,back,sprite,c);
				diceOwnDict.Add(id,inst);
			}
		}

		/// <summary>
		/// Gold-priced dice with ForSale 0 are skipped, so they get neither a grid item nor a
		/// diceWantDict entry.
		/// </summary>
		private void CreateGoldDice() {
			Dictionary<String,BaseDiceConfig> dict = DataModule.Instance().MyDiceDAO.GetGoldDice();
			foreach(String id in dict.Keys) {
				if (dict[id].ForSale==0) {
					continue;
				}
				// Wired to GoldDiceListener by method name; the amount shown comes from PriceGold.
				GameObject inst = UICommon.CreatePrefab(AllDiceGrid.transform,diceGoldPrefab,dict[id].Sort.ToString(),id,"GoldDiceListener",base.gameObject);
				inst.transform.localPosition=Vector3.zero;
				String name = dict[id].Name;
				String front = DiceModule.Instance().GetDiceIconFront(id);
				String back = DiceModule.Instance().GetDiceIconBack(id);
				String amount = dict[id].PriceGold.ToString();
				inst.GetComponent<DiceGoldItemScript>().SetDiceGoldItem(amount,name,front,back);
				diceWantDict.Add(id,inst);

			}
		}
		
		/// <summary>
		/// Same as CreateGoldDice for diamond-priced dice, wired to DiamondDiceListener and showing
		/// PriceDiamond; both groups share diceWantDict, so a config id present in both lists would
		/// make Add throw.
		/// </summary>
		private void CreateDiamondDice() {
			Dictionary<String,BaseDiceConfig> dict = DataModule.Instance().MyDiceDAO.GetDiamondDice();
			foreach(String id in dict.Keys) {
				if (dict[id].ForSale==0) {
					continue;
				}
				GameObject inst = UICommon.CreatePrefab(AllDiceGrid.transform,diceDiamondPrefab,dict[id].Sort.ToString(),id,"DiamondDiceListener",base.gameObject);
				inst.transform.localPosition=Vector3.zero;
				String name = dict[id].Name;
				String front = DiceModule.Instance().GetDiceIconFront(id);
				String back = DiceModule.Instance().GetDiceIconBack(id);
				String amount = dict[id].PriceDiamond.ToString();
				inst.GetComponent<DiceDiamondItemScript>().SetDiceDiamondItem(name,amount,front,back);
				diceWantDict.Add(id,inst);
			}
		}

		/// <summary>
		/// Fills the owned-dice detail panel for configId at its current level and hides the buy
		/// info; isUpdate adds an effect tip, and isUpgradeDice is passed on to the property icons.
		/// </summary>
		private void ShowDice(String configId,bool isUpdate,bool isUpgradeDice) {
			int level = DataModule.Instance().MyDiceDAO.GetDiceByConfig(configId).Level;
			DiceDetailShow(level,configId,isUpgradeDice);
			OwnDiceBackSprite.spriteName = DiceModule.Instance().GetDiceIconBack(configId);
			OwnDiceFrontSprite.spriteName = DiceModule.Instance().GetDiceIconFront(configId);
			this.diceDetailWantScript.DisableDiceWantBuyInfo();
			int maxLevel=DiceModule.Instance().GetDiceConfig(configId).MaxLevel;
			// At max level the progress shows full, the buy fields are blanked apart from the
			// TZ300013 text, and the upgrade button is disabled.
			if (level==maxLevel) {
				this.diceDetailOwnScript.SetDiceOwnShow(level+"/"+maxLevel, (float)level/maxLevel);
				this.diceDetailOwnScript.SetDiceBuy(String.Empty, String.Empty, String.Empty, String.Empty, Config.Instance().GetTransateConfig("TZ300013").Description);
				UIZillionaireCommon.SetBtnDisable(this.diceDetailOwnScript.DiceUpgradeButton,false);
			}else {
				this.diceDetailOwnScript.SetDiceOwnShow(level+"/"+maxLevel, (float)level/maxLevel);
				string icon = "Common04_Icon_Gold";
				// The next-level cost sits at UpgradeValueList[level-1], so level must be at least
				// 1. Example: at level 3 of 5 the label reads 3/5, the bar fills 0.6, the title
				// gets 4, and index 2 supplies the cost and currency icon.
				if (Config.Instance().GetBaseDiceConfig(configId).UpgradeValueList[level-1].Type==CurrencyTypeEnum.DIAMOND) {
					icon="Common04_Icon_Diamond";
				}
				this.diceDetailOwnScript.SetDiceBuy(	Config.Instance().GetTransateConfig("TZ300006").Description.Replace("#",(level+1).ToString()),
					UIZillionaireCommon.GetFormatNumber(DiceModule.Instance().GetDiceConfig(configId).UpgradeValueList[level-1].Number),
					icon,
					configId, 
					String.Empty);
				UIZillionaireCommon.SetBtnEnable(this.diceDetailOwnScript.DiceUpgradeButton,UIZillionaireCommon.BTNCOLOR.GREEN,false);
			}
			// Whenever isUpdate is set, the effect text for the current level is shown as a
			// centered tip, whether or not the dice is at max level.
			if ((level!=maxLevel)&&isUpdate) {
				string tips = DiceModule.Instance().GetDiceEffect(configId,level);
				WindowCommonUI.Instance().TipsScreenCenter(this.transform,tips,false);
			}else if (isUpdate){
				string tips = DiceModule.Instance().GetDiceEffect(configId,level);
				WindowCommonUI.Instance().TipsScreenCenter(this.transform,tips,false);
			}
		}

		/// <summary>
		/// Fills the name, unlock note, tips and properties for configId at currentLevel; shop item
		/// clicks pass level 1.
		/// </summary>
		private void DiceDetailShow(int currentLevel,string configId,bool isUpgradeDice) {
			string addTip=Config.Instance().GetTransateConfig("TZ300007").Description
				.Replace("#",DiceModule.Instance().GetDiceConfig(configId).LevelLock.ToString())
				.Replace("$",DiceModule.Instance().GetDiceConfig(configId).PriceGold.ToString());
			// The note fills # with LevelLock and $ with PriceGold, and is cleared once the
			// player's level reaches LevelLock; with LevelLock 10, a player at level 10 or higher
			// sees no note.
			if (DataModule.Instance().MySelfDAO.Level>=DiceModule.Instance().GetDiceConfig(configId).LevelLock) {
				addTip=String.Empty;
			}
			this.DiceDescribe.GetComponent<DiceDescribeScript>().SetDiceDescribe(
				DiceModule.Instance().GetDiceConfig(configId).Name,
				addTip);
			
			List<string> nameList = DiceModule.Instance().GetDiceNameDescribe(configId);
			List<string> tipList = DiceModule.Instance().GetDiceTipsDestribe(configId,currentLevel);
			this.DiceDescribe.GetComponent<DiceDescribeScript>().SetDiceTips(
				nameList,
				tipList);

			this.property.SetProperty(DiceModule.Instance().GetDiceName(configId),
				                              DiceModule.Instance().GetDiceProperty(configId,currentLevel), 
				                              DiceModule.Instance().GetMaxLevelProperty(configId));
			// Both point lists, for max level and for currentLevel, go to CreatePropertyBg and
			// CreateProperty along with the dictionaries that OnMonoDisable later empties.
			List<int> maxPointList = DiceModule.Instance().GetDiceMaxLevelPoint(configId);
			List<int> currentPointList = DiceModule.Instance().GetDiceLevelPoint(configId,currentLevel);
			this.property.CreatePropertyBg(this.propertyDict,this.propertyBgPrefab,maxPointList,currentPointList,configId);
			this.property.CreateProperty(this.propertyIconDict,this.propertyIconPrefab,maxPointList,currentPointList,configId,isUpgradeDice);
		}
		
		/// <summary>
		/// Moves the marker onto the item for id at zero local offset; an id missing from
		/// operateDict leaves the marker where it was.
		/// </summary>
		private void DiceSelect(Dictionary<String,GameObject> operateDict, string id) {
			if (operateDict.ContainsKey(id)) {
				// Unity reports a destroyed object as null, so a marker lost with a destroyed item
				// is rebuilt here.
				if (diceSelected==null) {
					diceSelected = CreateSelected();					
				}
				this.diceSelected.transform.parent=operateDict[id].transform;
				this.diceSelected.transform.localPosition=Vector3.zero;
			}
		}

		/// <summary>
		/// Sets repositionNow on every physics step, so the grid re-lays out after items are added
		/// or destroyed without each path asking for it.
		/// </summary>
		private void FixedUpdate() {
			AllDiceGrid.GetComponent<UIGrid>().repositionNow=true;
		}
		
		private void ClickHome() {
			WindowManagerBeh.Instance().PushWindow(Window.MAIN);
		}
		
		/// <summary>
		/// Picks a flow from CanBuy: a shortage alert that can open the shop, a cost confirmation
		/// in the matching currency, or a direct buy request for any other result.
		/// </summary>
		private void DiceBuyListener(string configId) {
			DiceModule.BuyRsp rsp = DiceModule.Instance().CanBuy(configId);	
			switch (rsp) {
				case DiceModule.BuyRsp.LESSGOLD :
					// Alert callbacks are method names on this object: TipsTextNoTitleClose closes
					// the alert and TipsTextNoTitleMessageGold opens the gold shop.
					WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(this.transform,
					                                                       Config.Instance().GetTransateConfig("4010060").Description,
					                                                       base.gameObject,
					                                                       "TipsTextNoTitleClose",
		                                                                   "TipsTextNoTitleMessageGold",
		                                                                   Config.Instance().GetTransateConfig("2020016").Description,
		                                                                   configId,
		                                                                   false);
					break;
				case DiceModule.BuyRsp.LESSDIAMOND :
					WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(this.transform,
					                                                       Config.Instance().GetTransateConfig("4010061").Description,
					                                                       base.gameObject,
					                                                       "TipsTextNoTitleClose",
		                                                                   "TipsTextNoTitleMessageDiamond",
		                                                                   Config.Instance().GetTransateConfig("2020016").Description,
		                                                                   configId,
		                                                                   false);
					break;
				case DiceModule.BuyRsp.OKDIAMOND :
					// Confirming calls ConfirmDiamondBuy, which sends the buy request, while
					// TipsCostClose dismisses the alert.
					WindowCommonUI.Instance().TipsCostAlert(	this.transform,
					                                         	Config.Instance().GetTransateConfig("TZ300008").Description,
					                                         	Config.Instance().GetTransateConfig("TZ300009").Description,
					                                         	"Common04_Icon_Diamond",
					                                         	UIZillionaireCommon.GetFormatNumber(DiceModule.Instance().GetDiceConfig(configId).PriceDiamond),
			                                                    configId,
			                                                    base.gameObject,
			                                                    "TipsCostClose",
			                                                    "ConfirmDiamondBuy",
			                                                    false);
					break;
				case DiceModule.BuyRsp.OKGOLD :
					WindowCommonUI.Instance().TipsCostAlert(	this.transform,
					                                         	Config.Instance().GetTransateConfig("TZ300008").Description,
					                                         	Config.Instance().GetTransateConfig("TZ300009").Description,
					                                         	"Common04_Icon_Gold",
					                                         	UIZillionaireCommon.GetFormatNumber(DiceModule.Instance().GetDiceConfig(configId).PriceGold),
			                                                    configId,
			                                                    base.gameObject,
			                                                    "TipsCostClose",
			                                                    "ConfirmGoldBuy",
			                                                    false);
					break;
			// Any other result skips confirmation and sends the buy request straight away.
			default:
				DiceModule.Instance().BuyDiceReq(configId);
					break;
			}
		}
		
		/// <summary>
		/// Handles a click on an owned item: marks it, equips it, restyles the owned items and
		/// shows its details without a tip.
		/// </summary>
		private void OwnDiceListener(string configId) {
			this.ReSetTipsClip();
			this.DiceSelect(diceOwnDict,configId);
			DiceModule.Instance().EquipDiceReq(DataModule.Instance().MyDiceDAO.GetDiceByConfig(configId).Id);
			// UseDiceId is set locally right after the request is sent, without waiting for a
			// response, so MySelfDAO already holds the new id when the loop below runs.
			DataModule.Instance().MySelfDAO.UseDiceId=DataModule.Instance().MyDiceDAO.GetDiceByConfig(configId).Id;
			// The entry whose key equals GetUseDiceConfigId gets the equipped text, label,
			// background and color, and every other owned item is reset to the unequipped look.
			foreach(string dicecode in diceOwnDict.Keys) {
				if (DiceModule.Instance().GetUseDiceConfigId().Equals(dicecode)) {
					this.diceOwnDict[dicecode].GetComponent<DiceOwnItemScript>().SetDiceOwnUse( Config.Instance().GetTransateConfig("TZ300004").Description ,
					                                                                	"ownDiceListOut", 
					                                                                	"ownDiceListBg",
					                                                                	new Color((float)109/255,(float)128/255,(float)39/255));
				}else {
					this.diceOwnDict[dicecode].GetComponent<DiceOwnItemScript>().SetDiceOwnUse(
						Config.Instance().GetTransateConfig("TZ300003").Description,
						"haveGetOut",
						"BottomPerDiceBg",
						new Color((float)71/255,(float)105/255,(float)123/255));
				}
			}
			this.ShowDice(configId,false,false);
		}
		
		private void TipsOnlyTextCloseListener() {
			
		}
		
		/// <summary>
		/// Handles a click on a gold shop item: hides the owned-dice panel and shows level-1
		/// details with the gold price and the dice icons.
		/// </summary>
		private void GoldDiceListener(string configId) {
			this.ReSetTipsClip();
			this.DiceSelect(diceWantDict,configId);
			this.diceDetailOwnScript.DisableDiceDetailOwn();
			int level=1;
			this.DiceDetailShow(level,configId,false);
			// The want panel's buy button is given configId, which pairs it with the dice shown
			// here.
			this.diceDetailWantScript.SetDiceWantBuyButtonId(configId);
			this.diceDetailWantScript.SetDiceWantBuyInfo(UIZillionaireCommon.GetFormatNumber(DiceModule.Instance().GetDiceConfig(configId).PriceGold),"Common04_Icon_Gold",
					DiceModule.Instance().GetDiceIconFront(configId),
					DiceModule.Instance().GetDiceIconBack(configId));
		}
		
		/// <summary>
		/// Diamond counterpart of GoldDiceListener, showing PriceDiamond with the diamond icon.
		/// </summary>
		private void DiamondDiceListener(string configId) {
			this.ReSetTipsClip();
			this.DiceSelect(this.diceWantDict,configId);
			this.diceDetailOwnScript.DisableDiceDetailOwn();
			int level=1;
			this.DiceDetailShow(level,configId,false);
			this.diceDetailWantScript.SetDiceWantBuyButtonId(configId);
			this.diceDetailWantScript.SetDiceWantBuyInfo(UIZillionaireCommon.GetFormatNumber(DiceModule.Instance().GetDiceConfig(configId).PriceDiamond),"Common04_Icon_Diamond",
					DiceModule.Instance().GetDiceIconFront(configId),DiceModule.Instance().GetDiceIconBack(configId));
		}
		
		/// <summary>
		/// The upgrade button collider goes off before the request and comes back here only when no
		/// request is sent; DiceLevelUpRsp turns it on again while below max level.
		/// </summary>
		private void DiceLevelUpListener(string id) {
			this.diceDetailOwnScript.SetDiceUpgradeButtonCollider(false);
			if (DiceModule.Instance().CanLevelUp(id)) {
				DiceModule.Instance().UpgradeLevelReq(id);
			}else {
				// Whenever CanLevelUp is false, this reuses the not-enough-gold alert and
				// gold-shop callback from DiceBuyListener.
				WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(this.transform,
				                                                       Config.Instance().GetTransateConfig("4010060").Description,
				                                                       base.gameObject,
				                                                       "TipsTextNoTitleClose",
			                                                           "TipsTextNoTitleMessageGold",
			                                                           Config.Instance().GetTransateConfig("2020016").Description,
			                                                           id,
			                                                           false);
				diceDetailOwnScript.SetDiceUpgradeButtonCollider(true);
			}
		}
		
		/// <summary>
		/// Confirm callbacks named in the cost alerts; both send the same BuyDiceReq.
		/// </summary>
		private void ConfirmGoldBuy(string id) {
			DiceModule.Instance().BuyDiceReq(id);
		}
		
		private void ConfirmDiamondBuy(string id) {
			DiceModule.Instance().BuyDiceReq(id);
		}
		
		/// <summary>
		/// Close callback named in the cost alerts; DiceBuyRsp also calls it to close the cost
		/// alert after a purchase.
		/// </summary>
		private void TipsCostClose() {
			WindowCommonUI.Instance().TipsCostAlertClose();
		}
		
		private void TipsCostDiamondClose() {
				
		}
		
		private void TipsCostGoldClose() {
				
		}
		
		/// <summary>
		/// Shows the help panel on tag 1; OnMonoDisable later calls its HelpCloseListener.
		/// </summary>
		private void DiceHelpListener() {
			this.help.SetActive(true);
			this.help.GetComponent<UIHelpScript>().HelpTagListener("1");
		}
		
	/// <summary>
	/// Applies a finished purchase: oriConfigId's owned item is reset to the unequipped look, and
	/// the bought configId gets a new owned item with the equipped look.
	/// </summary>
	public void DiceBuyRsp(String oriConfigId, string configId) {
			// The shop item for the bought dice is destroyed and dropped from diceWantDict.
			if (this.diceWantDict.ContainsKey(configId)) {
				GameObject.Destroy(this.diceWantDict[configId]);
				this.diceWantDict.Remove(configId);
			}
			
			foreach(string dicecode in diceOwnDict.Keys) {
				if (dicecode.Equals(oriConfigId)){
					this.diceOwnDict[dicecode].GetComponent<DiceOwnItemScript>().SetDiceOwnUse(	Config.Instance().GetTransateConfig("TZ300003").Description,
						"haveGetOut",
						"BottomPerDiceBg",
						new Color((float)71/255,(float)105/255,(float)123/255));
					break;
				}
			}
			// configId must already be in GetOwnDice, since its Sort and Name are read from there
			// and a missing key throws.
			Dictionary<String,BaseDiceConfig> dict = DataModule.Instance().MyDiceDAO.GetOwnDice();
			GameObject inst = UICommon.CreatePrefab(this.AllDiceGrid.transform,
			                                        this.diceOwnPrefab,
			                                        dict[configId].Sort.ToString(),
			                                        configId,
			                                        "OwnDiceListener",
			                                        base.gameObject);
			// The ContainsKey guard keeps Add from throwing when configId already has an owned
			// item.
			if (!diceOwnDict.ContainsKey(configId)) {
				this.diceOwnDict.Add(configId,inst);
			}
			String name = dict[configId].Name;
			String describe = Config.Instance().GetTransateConfig("TZ300004").Description;
			String outLabel = "ownDiceListOut";
			String front = DiceModule.Instance().GetDiceIconFront(configId);
			String back = DiceModule.Instance().GetDiceIconBack(configId);
			inst.GetComponent<DiceOwnItemScript>().SetDiceOwnItem(name,
			                                                      describe,
			                                                      outLabel,
			                                                      front,
			                                                      back,
			                                                      "ownDiceListBg",
			                                                      new Color((float)109/255,(float)128/255,(float)39/255));
			// Shows the bought dice's details, then closes the cost alert, shows the TZ300010 tip
			// and opens the share panel with the dice name filled into Share000003.
			this.ShowDice(configId,false,false);
			
			this.TipsCostClose();
			this.TipsCostDiamondClose();
			this.TipsCostGoldClose();
			WindowCommonUI.Instance().TipsScreenCenter(this.transform,Config.Instance().GetTransateConfig("TZ300010").Description,false);
			
			WindowCommonUI.Instance().ShowShareMainPanel(	this.transform,
			                                             		Config.Instance().GetTransateConfig("Share000010").Description,
			                                             		Config.Instance().GetTransateConfig("Share000003").Description.Replace("#",
			                                               			Config.Instance().GetBaseDiceConfig(configId).Name),
			                                             		Config.Instance().GetTransateConfig("Share000010").Description,
			                                             		false);
		}
	
	/// <summary>
	/// Applies a finished upgrade: plays the sound, re-lays out the grid at once and redraws the
	/// details with the effect tip and isUpgradeDice set.
	/// </summary>
	public void DiceLevelUpRsp(string configId)
	{
		GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0035"));
		AllDiceGrid.GetComponent<UIGrid>().Reposition();
		ShowDice(configId, true, true);
		// At max level the share panel opens and the upgrade button collider stays off; below it
		// the collider is turned back on for the next upgrade.
		if (DataModule.Instance().MyDiceDAO.GetDiceByConfig(configId).Level == DiceModule.Instance().GetDiceConfig(configId).MaxLevel)
		{
			WindowCommonUI.Instance().ShowShareMainPanel(this.transform, Config.Instance().GetTransateConfig("Share000010").Description, Config.Instance().GetTransateConfig("Share000008").Description.Replace("#", Config.Instance().GetBaseDiceConfig(configId).Name), Config.Instance().GetTransateConfig("Share000010").Description, false);
		}
		else
		{
			diceDetailOwnScript.SetDiceUpgradeButtonCollider(true);
		}
		// Only one upgrade animation is kept: the previous instance is destroyed before a new one
		// is created under animParent.
		if (this.anim != null)
		{
			GameObject.Destroy(this.anim);
		}
		this.anim = UICommon.CreatePrefabOri(this.animParent, this.diceUpgradeAnim, "anim");
		this.anim.transform.localPosition = Vector3.zero;
	}
	}
}
