// The scene table's card windows of the main scene: dice, hero cards, items and the shop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using zillionaire.module.dice;
using zillionaire.module.herocard;
using zillionaire.module.item;
using zillionaire.module.shop;

namespace Host
{
	public static partial class Scenes
	{
		static partial void CardWindowParts(WindowManagerBeh windows)
		{
			Prefabs.Register("AlbumPage", CardParts.AlbumPage);
			CardParts.Dice(windows.Dice.GetComponent<UIDiceScript>());
			CardParts.Hero(windows.Hero.GetComponent<UIHeroCardScript>());
			CardParts.Item(windows.Item.GetComponent<UIItemScript>());
			Prefabs.Register("CardRoleItem", CardParts.CardRoleItem);
			// A card box's turn: its clip turns the drawn cards face up, one after another.
			Prefabs.Register("turnCardBoxAnimOne", CardParts.CardBoxTurn, "CardTurnDone");
			Prefabs.Register("turnCardBoxAnimFive", CardParts.CardBoxTurn, Enumerable.Repeat("CardTurnDone", 5).ToArray());
			Prefabs.Register("turnCardBoxAnimTen", CardParts.CardBoxTurn, Enumerable.Repeat("CardTurnDone", 10).ToArray());
			CardParts.Shop(windows.Shop.GetComponent<UIShopScript>());
		}

		static class CardParts
		{
			// The dice window: the detail panel's rows of ability names and tips (under their table), the
			// property bars (a grid per ability for the slots and the points), and the buy and upgrade buttons.
			internal static void Dice(UIDiceScript dice)
			{
				GameObject d = dice.gameObject;
				dice.AllDiceGrid = Child(d, "AllDiceGrid");
				dice.AllDiceGrid.AddComponent<UIGrid>();

				DiceDescribeScript describe = Add<DiceDescribeScript>(d, "DiceDescribe");
				GameObject table = Child(describe.gameObject, "Tips");
				table.AddComponent<UITable>();
				describe.tipsNameList = new List<UILabel>(Labels(table, "TipName", 3));
				describe.tipsList = new List<UILabel>(Labels(table, "Tip", 3));
				dice.DiceDescribe = describe.gameObject;

				DicePropertyScript property = Add<DicePropertyScript>(d, "Property");
				property.name = new List<UILabel>(Labels(property.gameObject, "PropertyName", 3));
				property.point = new List<UILabel>(Labels(property.gameObject, "PropertyPoint", 3));
				property.propertyGrid = Grids(property.gameObject, "PropertyGrid", 3);
				property.propertyIconGrid = Grids(property.gameObject, "PropertyIconGrid", 3);
				dice.property = property;

				DiceWantDetailScript want = Add<DiceWantDetailScript>(d, "DiceWantDetail", false);
				want.diceWantButtonId = IdButton(want.gameObject, "DiceBuyButton", d, "DiceBuyListener");
				dice.diceDetailWantScript = want;

				DiceDetailOwnScript own = Add<DiceDetailOwnScript>(d, "DiceDetailOwn", false);
				own.DiceUpgradeButton = IdButton(own.gameObject, "DiceUpgradeButton", d, "DiceLevelUpListener").gameObject;
				dice.diceDetailOwnScript = own;
			}

			// The hero card window: its three tabs (equip, strengthen, album) with the panels they fill, each made
			// here so that its own inspector fields get their blanks.
			internal static void Hero(UIHeroCardScript hero)
			{
				GameObject h = hero.gameObject;
				HeroCardScript equip = Rows(Part<HeroCardScript>(h, "HeroCardTab"), 7);
				equip.Tag1PlayerCard = Part<PlayerCardHalfScript>(equip.gameObject, "Tag1PlayerCard");
				equip.ChangeCardPlayer = Part<PlayerCardHalfScript>(equip.gameObject, "ChangeCardPlayer");
				equip.changeHeroButton = IdButton(equip.gameObject, "ChangeHeroButton", h, "ChangeHeroCardListener");
				hero.heroCardTab = equip;

				// Strengthen: pick the main card, open the list of cards to feed it (select), pick them and close
				// the list (OK), strengthen and confirm; upgrade: open the top-level cards (or close them), pick two
				// and grow.
				CardStrengthenScript strengthen = Rows(Part<CardStrengthenScript>(h, "StrengthenTab"), 7);
				GameObject st = strengthen.gameObject;
				strengthen.btnSelectStrg = IdButton(st, "SelectStrengthenButton", h, "StrengthenSelectListener").gameObject;
				strengthen.alertCardFusion = Part<Transform>(st, "CardFusionAlert").gameObject;
				Button(strengthen.alertCardFusion, "CardFusionOKButton", h, "CardFusionAlertListener");
				strengthen.btnConfrimStrg = Button(st, "StrengthenButton", h, "StrengthenAlertListener");
				strengthen.confirmAlert = Part<ConfirmAlertScript>(st, "StrengthenConfirmAlert");
				Button(strengthen.confirmAlert.gameObject, "StrengthenConfirmButton", h, "StrengthenConfimListener");
				Button(st, "QualityGrowButton", h, "QualityGrowListener");
				strengthen.cardMixAlert = Part<Transform>(st, "CardMixAlert").gameObject;
				Button(strengthen.cardMixAlert, "GrowUpButton", h, "GrowUpListener");
				Button(strengthen.cardMixAlert, "CardMixCloseButton", h, "StrengthenMixCloseListener");
				hero.strengthenTab = strengthen;

				// The album: the C quality pages (a page prefab of eight album cards), and the panels of an owned
				// card (embed, with its confirmation) and an embedded one (claim stars).
				HeroEmbedScript album = Rows(Part<HeroEmbedScript>(h, "EmbedTab"), 5);
				album.embedPrefab = (GameObject)Resources.Load("AlbumPage", typeof(GameObject));
				album.embedNotHaveScript = Part<EmbedNotHaveScript>(album.gameObject, "EmbedNotHave");
				album.NotHavePanel = album.embedNotHaveScript.gameObject;
				EmbedNotEmbedScript embed = Part<EmbedNotEmbedScript>(album.gameObject, "EmbedNotEmbed");
				embed.btnScript = IdButton(embed.gameObject, "EmbedButton", h, "EmbedHeroListener");
				embed.btnMessageScript = embed.btnScript.gameObject.AddComponent<UIButtonMessage>();
				embed.confirmAlert = Part<Transform>(embed.gameObject, "EmbedConfirmAlert").gameObject;
				Button(embed.confirmAlert, "EmbedConfirmButton", h, "EmbedHeroAlertListener");
				// The embed effect's animation, one for each place on the page.
				embed.controllerList = new List<RuntimeAnimatorController>();
				for (int i = 0; i < 8; i++) embed.controllerList.Add(new RuntimeAnimatorController());
				embed.embedFallPosList = new List<Vector3>(new Vector3[8]);
				album.embedNotEmbedScript = embed;
				album.NotEmbedPanel = embed.gameObject;
				EmbedHaveScript have = Rows(Part<EmbedHaveScript>(album.gameObject, "EmbedHave"), 3);
				have.btnIdScript = IdButton(have.gameObject, "StarButton", h, "StarHeroListener");
				have.starBtn = have.btnIdScript.GetComponent<BoxCollider>();
				have.starOnRewardPosList = new List<Vector3>(new Vector3[3]);
				have.starOnHeroPosList = new List<Vector3>(new Vector3[3]);
				album.embedHaveScript = have;
				// The C quality pages turn by dragging; the album keeps the page number.
				DragPageParent pages = Part<DragPageParent>(album.gameObject, "EmbedCParent");
				pages.messageReceiver = album.gameObject;
				album.embedCParent = pages.transform;
				album.EmbedPanel = have.gameObject;
				hero.embedTab = album;
				hero.PanelLeft = Part<HeroAnchorLeftInfoScript>(h, "PanelLeft");
				hero.allCardClip = Part<AllCardClipScript>(h, "AllCardClip");
				hero.CardUtilityGrid = Part<UIGrid>(h, "CardUtilityGrid").gameObject;
				Button(h, "AddCardButton", h, "AddCardListener");
				hero.PanelLeft.LevelSortButton = Button(hero.PanelLeft.gameObject, "LevelSortButton", h, "LevelSortListener").transform;
				hero.PanelLeft.NewSortButton = Button(hero.PanelLeft.gameObject, "NewSortButton", h, "NewSortListener").transform;
				// The tabs: each sends its number to TagListener.
				string[] tabs = { "CardTab", "StrengthenTab", "AlbumTab" };
				hero.tags = new GameObject[tabs.Length];
				for (int i = 0; i < tabs.Length; i++)
				{
					ButtonIdScript tab = IdButton(h, tabs[i] + "Button", h, "TagListener");
					tab.id = i.ToString();
					tab.gameObject.AddComponent<ButtonPressScript>();
					hero.tags[i] = tab.gameObject;
				}
				// The strengthen effect: three bursts, each ending after its own time.
				hero.part1InactiveTime = new[] { 0.5f, 0.5f, 0.5f };
				hero.cardStrengthenAnimPart1Pos = new Vector3[3];
				Rows(hero, 3);
			}

			// The item window: the bag (an item's panel to equip or take off, sell or strengthen it; bulk sale;
			// more room), the equip slots, the draw screen (a cheap draw and the medium and expensive draws, free
			// once their wait is over, else paid; its close back to the bag) and the strengthen panel with its six
			// material slots.
			internal static void Item(UIItemScript item)
			{
				GameObject d = item.gameObject;
				ItemMainScript main = Part<ItemMainScript>(d, "MainPanel");
				main.itemOwnGrid = Part<UIGrid>(main.gameObject, "ItemOwnGrid").gameObject;
				main.getItemBtn = Button(main.gameObject, "DrawItemButton", d, "BuyItemListener");
				Button(main.gameObject, "BulkSaleButton", d, "ItemGroupSaleListener");
				main.groupSaleBtn = Button(main.gameObject, "GroupSaleButton", d, "GroupSaleListener");
				main.groupSaleCollider = main.groupSaleBtn.GetComponent<BoxCollider>();
				main.groupCancleBtn = Button(main.gameObject, "GroupCancelButton", d, "GroupCancelListener");
				Button(main.gameObject, "AddGridButton", d, "AddGridListener");
				item.mainPanel = main;

				ItemEquipSprite equip = Part<ItemEquipSprite>(d, "EquipPanel");
				equip.selfPanel = Part<Transform>(equip.gameObject, "ItemInfo").gameObject;
				equip.equipBtn = IdButton(equip.selfPanel, "ItemEquipButton", d, "EquipButtonListener").gameObject;
				equip.saleBtn = IdButton(equip.selfPanel, "ItemSaleButton", d, "SaleButtonListener").gameObject;
				equip.strengthenBtn = IdButton(equip.selfPanel, "ItemStrengthenButton", d, "StrengthenItemListener").gameObject;
				item.equipPanel = equip;
				item.equipmentPanel = Part<ItemEquipmentScript>(d, "EquipmentPanel");
				item.equipmentPanel.itemEquipGrid = Part<UIGrid>(item.equipmentPanel.gameObject, "ItemEquipGrid").gameObject;

				ItemSaleScript sale = Part<ItemSaleScript>(d, "SalePanel");
				sale.saleConfirmBtn = IdButton(sale.gameObject, "SaleConfirmButton", d, "SaleConfirmButtonListener");
				item.salePanel = sale;
				ItemSaleMultipleItemsScript sales = Part<ItemSaleMultipleItemsScript>(d, "SaleMultiplePanel");
				sales.btn_confirm = IdButton(sales.gameObject, "SaleMultipleConfirmButton", d, "SaleConfirmButtonListener");
				item.saleMultiplePanel = sales;
				ItemExtendGridScript extend = Part<ItemExtendGridScript>(d, "ExtendGridPanel");
				extend.selfPanel = Part<Transform>(extend.gameObject, "ExtendGrid").gameObject;
				Button(extend.selfPanel, "ExtendConfirmButton", d, "ExtendConfirmListener");
				item.extendGridPanel = extend;

				ItemBuyScript buy = Part<ItemBuyScript>(d, "BuyPanel");
				buy.buyItemPanel = Part<Transform>(buy.gameObject, "BuyItemPanel").gameObject;
				IdButton(buy.buyItemPanel, "DrawButton0", d, "DrawItemListener").id = "0";
				Button(buy.buyItemPanel, "BuyItemCloseButton", d, "BuyItemPanelCloseListener");
				item.buyItemBtn = new ItemBuyButtonScript[2];
				for (int i = 1; i <= 2; i++)
				{
					ButtonIdScript draw = IdButton(buy.buyItemPanel, "DrawButton" + i, d, "DrawItemListener");
					draw.id = i.ToString();
					item.buyItemBtn[i - 1] = draw.gameObject.AddComponent<ItemBuyButtonScript>();
				}
				buy.buySuccessPanel = Part<Transform>(buy.gameObject, "BuySuccessPanel").gameObject;
				buy.rebuyBtn = IdButton(buy.buySuccessPanel, "RebuyButton", d, "ReceiveNewItemListener");
				Button(buy.buySuccessPanel, "BackToBagButton", d, "GoToAllItemListener");
				item.buyPanel = buy;

				ItemStrengthenScript strengthen = Rows(Part<ItemStrengthenScript>(d, "StrengthenPanel"), 6);
				strengthen.strengthenPanel = Part<Transform>(strengthen.gameObject, "Strengthen").gameObject;
				strengthen.btn = Button(strengthen.strengthenPanel, "ItemStrengthenStartButton", d, "StrengthenListener").GetComponent<UIButtonMessage>();
				strengthen.canStrengthenGrid = Part<UIGrid>(strengthen.strengthenPanel, "CanStrengthenGrid").gameObject;
				item.strengthenPanel = strengthen;
				for (int i = 0; i < item.strengthenAddGO.Length; i++)
					item.strengthenAddGO[i] = IdButton(strengthen.strengthenPanel, "StrengthenSlot" + i, d, "StrengthenPlusListener").gameObject;

				// The panels wait hidden until the code shows them.
				foreach (GameObject panel in new[] { equip.selfPanel, sale.gameObject, sales.gameObject, extend.selfPanel, buy.buyItemPanel, buy.buySuccessPanel, strengthen.strengthenPanel })
					panel.SetActive(false);
			}

			// The shop: the main panel's buttons to the gold, clover, diamond and hero card panels (each with the
			// grid of its mall items), the gift panel (friends, the send button), and the drawn cards' display.
			internal static void Shop(UIShopScript shop)
			{
				GameObject s = shop.gameObject;
				Button(s, "ShopBackButton", s, "Back");
				shop.BuyMainPanel = Part<Transform>(s, "BuyMainPanel").gameObject;
				ShopBuyEveryScript every = Part<ShopBuyEveryScript>(s, "BuyEveryPanel");
				shop.BuyGoldPanel = ShopPanel(shop, every, "Gold", "BuyGoldJumpListener", out every.buyGoldGrid);
				shop.BuyCloverPanel = ShopPanel(shop, every, "Clover", "BuyCloverJumpListener", out every.buyCloverGrid);
				shop.BuyDiamondPanel = ShopPanel(shop, every, "Diamond", "BuyDiamondJumpListener", out every.buyDiamondGrid);
				shop.BuyCardPanel = ShopPanel(shop, every, "Card", "BuyCardJumpListener", out every.buyCardGrid);
				shop.buyEveryPanel = every;

				ShopGiftScript gift = Part<ShopGiftScript>(s, "SendGiftPanel");
				gift.friendGrid = Part<UIGrid>(gift.gameObject, "FriendGrid").gameObject;
				gift.sendFriendsDiamondInput = Part<UIInput>(gift.gameObject, "SendGiftMessage");
				gift.sendGiftBtn = IdButton(gift.gameObject, "SendGiftButton", s, "SendGiftToFriend");
				Button(gift.gameObject, "SendGiftCloseButton", s, "SendPanelCloseListener");
				gift.gameObject.SetActive(false);
				shop.sendGiftPanel = gift;

				ShopShowNextScript cards = Part<ShopShowNextScript>(s, "ShowNextPanel");
				cards.cardGrid = Part<UIGrid>(cards.gameObject, "CardGrid").gameObject;
				cards.cardButton = Part<Transform>(cards.gameObject, "CardButtons").gameObject;
				cards.cardNextBtn = Button(cards.cardButton, "CardNextButton", s, "CardShowNextCloseListener");
				cards.cardTurnBtn = Button(cards.cardButton, "CardTurnButton", s, "CardTurnListener");
				cards.returnRoleBtn = Button(cards.cardButton, "ReturnRoleButton", s, "ReturnRoleListener");
				cards.gameObject.SetActive(false);
				shop.showNextPanel = cards;
				shop.cardRoleItemPrefab = (GameObject)Resources.Load("CardRoleItem", typeof(GameObject));
				shop.turnCardBoxAnimOne = (GameObject)Resources.Load("turnCardBoxAnimOne", typeof(GameObject));
				shop.turnCardBoxAnimFive = (GameObject)Resources.Load("turnCardBoxAnimFive", typeof(GameObject));
				shop.turnCardBoxAnimTen = (GameObject)Resources.Load("turnCardBoxAnimTen", typeof(GameObject));
			}

			// A panel of the shop, its button on the shop's main panel and the grid of its items.
			static GameObject ShopPanel(UIShopScript shop, ShopBuyEveryScript every, string name, string jump, out GameObject grid)
			{
				Button(shop.BuyMainPanel, "Shop" + name + "Button", shop.gameObject, jump);
				GameObject panel = Part<Transform>(every.gameObject, "Buy" + name + "Panel").gameObject;
				grid = Part<UIGrid>(panel, "Buy" + name + "Grid").gameObject;
				return panel;
			}

			// A drawn card of the shop: its portrait, and the back with a row for each ability.
			internal static void CardRoleItem(GameObject root)
			{
				CardRoleItemScript card = root.AddComponent<CardRoleItemScript>();
				card.portrait = Part<Transform>(root, "Portrait").gameObject;
				card.info = Part<Transform>(root, "Info").gameObject;
				card.infoSprite = card.info.GetComponent<UISprite>();
				card.gfxParent = Part<Transform>(root, "Gfx");
				root.AddComponent<TweenRotation>();
				ChildrenReference rows = root.AddComponent<ChildrenReference>();
				rows.cardInfo = new Transform[3];
				for (int i = 0; i < rows.cardInfo.Length; i++) rows.cardInfo[i] = Part<Transform>(card.info, "Ability" + i);
			}

			// A card box's turn effect: a composition of timed effects (none, as the art is missing).
			internal static void CardBoxTurn(GameObject root)
			{
				root.AddComponent<GFXCompositionBeh>().childGFXList = new List<GFXData>();
			}

			// A page of the album: eight album cards, each with its stars.
			internal static void AlbumPage(GameObject root)
			{
				EmbedHeroItem page = root.AddComponent<EmbedHeroItem>();
				page.embedHeroList = new List<EmbedOneHeroScript>();
				for (int i = 1; i <= 8; i++)
				{
					EmbedOneHeroScript card = Rows(Part<EmbedOneHeroScript>(root, "AlbumCard" + i), 3);
					card.gameObject.AddComponent<BoxCollider>();
					page.embedHeroList.Add(card);
				}
			}

			// A part of a window as a blank object (which takes on the widgets the code asks it for) with its script.
			static T Part<T>(GameObject parent, string name) where T : Component
			{
				return parent.transform.Find(name).gameObject.GetComponent<T>();
			}

			// The rows a prefab would hold: each empty list or array of objects or widgets of the script gets count
			// blank children (named after the field and the index).
			internal static T Rows<T>(T script, int count) where T : MonoBehaviour
			{
				foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) ? f.FieldType.GetGenericArguments()[0] : null;
					if (t == null || (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t)) || t.IsAbstract) continue;
					ICollection old = (ICollection)f.GetValue(script);
					if (old != null && old.Count > 0) continue;
					IList rows = f.FieldType.IsArray ? (IList)Array.CreateInstance(t, count) : (IList)Activator.CreateInstance(f.FieldType);
					for (int i = 0; i < count; i++)
					{
						GameObject go = script.transform.Find(f.Name + i).gameObject;
						object row = t == typeof(GameObject) ? (object)go : go.AddComponent(t);
						if (f.FieldType.IsArray) rows[i] = row; else rows.Add(row);
					}
					f.SetValue(script, rows);
				}
				return script;
			}

			// A button that sends its id to the receiver's method (the code sets the id).
			static ButtonIdScript IdButton(GameObject parent, string name, GameObject receiver, string function)
			{
				ButtonIdScript button = Part<ButtonIdScript>(parent, name);
				button.gameObject.AddComponent<BoxCollider>();
				button.messageReceiver = receiver;
				button.funcName = function;
				return button;
			}

			static List<GameObject> Grids(GameObject parent, string name, int count)
			{
				List<GameObject> grids = new List<GameObject>();
				for (int i = 0; i < count; i++) grids.Add(Add<UIGrid>(parent, name + i).gameObject);
				return grids;
			}
		}
	}
}
