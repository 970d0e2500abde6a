/*
 * Drives the game's dice, hero card, item and shop windows end to end through GameSession. Each
 * test builds a session from a script file, logs in, clicks named buttons and list items, then
 * checks three things: the messages the client sent the server, the player's data in DataModule,
 * and the widget texts on game.Screen. List items are ButtonIdScript objects matched by id and
 * listener name. Pick sends them OnClick and runs one frame, so each click's effects land before
 * the next step.
 */
using System;
using System.IO;
using System.Linq;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The card windows from the main window: dice, hero cards, items and the shop.
	/// </summary>
	public class CardsTests
	{
		/// <summary>
		/// Buys dice 102 and 103 by clicking their objects, then equips 101 and upgrades it. The
		/// buys show up as the dice ids d2 and d3 in MyDiceDAO, while the server sees the config
		/// ids 300002 and 300003.
		/// </summary>
		[Fact]
		public void DiceAreBoughtWithGoldAndDiamondsThenEquippedAndUpgraded()
		{
			using (GameSession game = new GameSession(GameSession.Script("dice.script")))
			{
				game.Login();
				game.Do("click DiceButton");
				// The window counts as open once a C2SEquipDice has gone out. The later check
				// after clicking 101 reads the same message type for d1.
				game.WaitFor<C2SEquipDice>();
				Assert.Contains("Golden dice", game.Screen);

				Buy(game, "102");
				game.RunUntil(() => DataModule.Instance().MyDiceDAO.GetDice("d2") != null, "the golden dice bought");
				Buy(game, "103");
				game.RunUntil(() => DataModule.Instance().MyDiceDAO.GetDice("d3") != null, "the crystal dice bought");
				// Both buys must have reached the server, and in click order.
				Assert.Equal(new[] { "300002", "300003" }, game.Server.Received.OfType<C2SBuyDice>().Select(m => m.DiceConfigId));

				game.Do("click 101");
				game.Frames(2);
				Assert.Equal("d1", game.Received<C2SEquipDice>().DiceId);
				Assert.Equal("d1", DataModule.Instance().MySelfDAO.UseDiceId);
				game.Do("click DiceUpgradeButton");
				game.WaitFor<C2SUpgradeLevel>();
				// Screen shows each widget name, two spaces, then its text in quotes, so "\"2/5\""
				// matches a label reading 2/5 exactly.
				game.RunUntil(() => game.Screen.Contains("\"2/5\""), "the wooden dice at level 2");
				Assert.Equal("d1", game.Received<C2SUpgradeLevel>().DiceId);
				Assert.Contains("goldLabel  \"10,000\"", game.Screen);
			}
		}

		/// <summary>
		/// Runs four hero-window steps in one session: equip h2, strengthen h1 with h4, upgrade h5
		/// and h6 together, then embed h3 and claim the album star. Each step waits for its own
		/// client message before asserting that message's fields.
		/// </summary>
		[Fact]
		public void HeroCardsAreEquippedStrengthenedUpgradedAndEmbeddedWithAStar()
		{
			using (GameSession game = new GameSession(GameSession.Script("hero.script")))
			{
				game.Login();
				game.Do("click HeroButton");
				// The card list is built after the window opens, so frames run until h2 has an
				// active PlayerCardListener item.
				game.RunUntil(() => Find("h2", "PlayerCardListener") != null, "the card list");
				game.Do("click CardTabButton");
				Pick(game, "h2", "PlayerCardListener");
				game.Do("click ChangeHeroButton");
				game.WaitFor<C2SEquipHero>();
				game.RunUntil(() => DataModule.Instance().MySelfDAO.HeroId == "h2", "Bruno in use");
				Assert.Equal("h2", game.Received<C2SEquipHero>().EquipId);

				// Strengthen Alice h1 with the exp card h4.
				game.Do("click StrengthenTabButton");
				Pick(game, "h1", "PlayerCardListener");
				game.Do("click SelectStrengthenButton");
				Pick(game, "h4", "StrengthenHeroListener");
				game.Do("click CardFusionOKButton");
				game.Do("click StrengthenButton");
				game.Do("click StrengthenConfirmButton");
				game.WaitFor<C2SFusionHero>();
				Assert.Equal("h1", game.Received<C2SFusionHero>().MainHero);
				Assert.Equal(new[] { "h4" }, game.Received<C2SFusionHero>().AdditionalHero.ToArray());
				// h4 leaving MyHeroDAO shows the fusion answer was applied, so h1's level is only
				// read after that.
				game.RunUntil(() => DataModule.Instance().MyHeroDAO.GetHeroById("h4") == null, "the exp card used up");
				Assert.Equal(2, DataModule.Instance().MyHeroDAO.GetHeroById("h1").Level);

				// Upgrade the two top-level A cards into one A+ card (the list opened and closed first).
				game.Do("click QualityGrowButton");
				game.Do("click CardMixCloseButton");
				game.Do("click QualityGrowButton");
				game.Frames(1);
				// Opening and closing the list before reopening it must not leave a second h5
				// item; with two, Find's pick would depend on object order.
				Assert.Single(UnityEngine.Object.FindObjectsOfType<ButtonIdScript>(), b => b.id == "h5" && b.funcName == "StrengthenMixListener");
				Pick(game, "h5", "StrengthenMixListener");
				Pick(game, "h6", "StrengthenMixListener");
				game.Do("click GrowUpButton");
				game.Do("click sureBtn");
				game.WaitFor<C2SUpgradeHero>();
				Assert.Equal(new[] { "h5", "h6" }, game.Received<C2SUpgradeHero>().Heros);
				game.RunUntil(() => game.Screen.Contains("\"Diego\""), "the new card shown");

				// Embed Alice h3 in album 1; the server counts two card draws; claim the stars.
				game.Do("click AlbumTabButton");
				game.Do("click AlbumCard1");
				game.Do("click EmbedButton");
				game.Do("click EmbedConfirmButton");
				game.WaitFor<C2SEmbedHero>();
				Assert.Equal("h3", game.Received<C2SEmbedHero>().HeroId);
				// The count for task 31001 under key 31 is read only once the key exists, since
				// the indexer would fail before then.
				game.RunUntil(() => DataModule.Instance().MyTaskDAO.RecordedTasks[31].ContainsKey("31001"), "the card draws counted");
				Assert.Equal(2, DataModule.Instance().MyTaskDAO.RecordedTasks[31]["31001"]);
				game.Do("click AlbumCard1");
				game.Do("click StarButton");
				game.WaitFor<C2SEmbedStar>();
				Assert.Equal(new[] { "1" }, game.Received<C2SEmbedStar>().TaskConfigIds);
				game.RunUntil(() => game.Screen.Contains("rewardStarLabel  \"Luck+1\""), "the star's reward shown");
			}
		}

		/// <summary>
		/// Covers the bag in one session. It checks slot locks, then draws a free item and a paid
		/// one, then equips i1 in a locked slot and takes it off. It ends by selling i2 alone and
		/// i3 with i4, extending the bag and strengthening i1 with i5.
		/// </summary>
		[Fact]
		public void ItemsAreDrawnEquippedTakenOffSoldExtendedAndStrengthened()
		{
			using (GameSession game = new GameSession(GameSession.Script("item.script")))
			{
				game.Login();
				game.Do("click ItemButton");
				game.RunUntil(() => Find("i1", "ItemClickListener") != null, "the bag");

				// The B hero opens slot 1 of four; slots 2-4 carry the A, A+ and S locks.
				Assert.Null(Find("5", "EquipGridListener"));
				// SingleOrDefault gives null for slot 1, which has no QualityLabel, and one lock
				// text for each of slots 2 to 4. It would throw if a slot held two such labels.
				Assert.Equal(new[] { null, "2010003", "2010004", "2010005" }, Enumerable.Range(1, 4).Select(slot => Find(slot.ToString(), "EquipGridListener")
					.GetComponentsInChildren<UILabel>().Where(label => label.name == "QualityLabel").Select(label => label.text).SingleOrDefault()));

				// The cheap draw is refused (no draw money), the draw panel closed; the medium draw: free, then
				// (while it waits) for diamonds.
				game.Do("click DrawItemButton");
				game.Do("click DrawButton0");
				// The cheap draw's refusal is checked only by the text 4010004 appearing on
				// screen.
				Assert.Contains("4010004", game.Screen);
				game.Do("click BuyItemCloseButton");
				game.RunUntil(() => Find("i1", "ItemClickListener") != null, "the bag again");
				game.Do("click DrawItemButton");
				game.Do("click DrawButton1");
				game.RunUntil(() => Engine.Find("RebuyButton") != null, "the drawn item shown");
				game.Do("click RebuyButton");
				game.RunUntil(() => DataModule.Instance().MyItemDAO.GetItem("i7") != null, "the second item drawn");
				// The first draw must go out as free and the rebuy as paid, in that order.
				Assert.Equal(new[] { true, false }, game.Server.Received.OfType<C2SDrawItem>().Select(m => m.ForFree));
				Assert.Equal(200, DataModule.Instance().MySelfDAO.Diamond);
				game.RunUntil(() => Engine.Find("BackToBagButton") != null, "the second item shown");
				game.Do("click BackToBagButton");

				// Equip i1 in the locked slot 2, which alerts that it needs an A hero, then take it off.
				Pick(game, "i1", "ItemClickListener");
				game.Do("click ItemEquipButton");
				Pick(game, "2", "EquipGridListener");
				game.WaitFor<C2SEquipItem>();
				game.RunUntil(() => Find("i1", "DropItemListener") != null, "i1 in its slot");
				// The equip is accepted into slot 2 even though the slot is locked. The alert is
				// checked by popObject being active and by popLabel's text.
				Assert.Equal(2, game.Received<C2SEquipItem>().Position);
				ItemMainScript main = UnityEngine.Object.FindObjectOfType<ItemMainScript>();
				Assert.True(main.popObject.activeSelf);
				Assert.Equal("4010005", main.popLabel.text);
				Pick(game, "i1", "DropItemListener");
				game.Do("click ItemEquipButton");
				game.WaitFor<C2STakeOffItem>();
				game.RunUntil(() => !DataModule.Instance().MyItemDAO.GetUserItemIds().ContainsKey("i1"), "i1 taken off");

				// Sell i2; then sell i3 and i4 together.
				Pick(game, "i2", "ItemClickListener");
				game.Do("click ItemSaleButton");
				game.Do("click SaleConfirmButton");
				game.RunUntil(() => Find("i2", "ItemClickListener") == null, "i2 sold");
				game.Do("click BulkSaleButton");
				Pick(game, "i3", "ItemClickListener");
				Pick(game, "i4", "ItemClickListener");
				game.Do("click GroupSaleButton");
				game.Do("click SaleMultipleConfirmButton");
				game.RunUntil(() => Find("i4", "ItemClickListener") == null, "i3 and i4 sold");
				// The bulk sale sends both ids in one C2SSellItem, in pick order.
				Assert.Equal(new[] { "i3", "i4" }, game.Received<C2SSellItem>().ItemIds);

				// Room for five more items; strengthen i1 with i5.
				game.Do("click AddGridButton");
				game.Do("click ExtendConfirmButton");
				game.WaitFor<C2SExtendPackage>();
				// The label reads items held over bag size, so 4/25 means the bag has grown to 25.
				game.RunUntil(() => game.Screen.Contains("itemNumberLabel  \"4/25\""), "the bag of 25");
				Pick(game, "i1", "ItemClickListener");
				game.Do("click ItemStrengthenButton");
				Pick(game, "i5", "StrengthenAddListener");
				game.Do("click ItemStrengthenStartButton");
				game.Do("click sureBtn");
				game.WaitFor<C2SFusionItem>();
				Assert.Equal(new[] { "i5" }, game.Received<C2SFusionItem>().AdditionalItems);
				game.RunUntil(() => DataModule.Instance().MyItemDAO.GetItem("i1").Level == 2, "i1 at level 2");
				Assert.Contains("goldLabel  \"10,400\"", game.Screen);
			}
		}

		/// <summary>
		/// Runs in one session: a hero card box, gold pack G1, clover pack C1, a diamond gift to a
		/// friend, and finally diamond pack D1 paid with money, which the billing SDK answers as
		/// unpaid.
		/// </summary>
		[Fact]
		public void ShopSellsACardBoxGoldAndCloversAndSendsDiamondsButAnUnpaidDiamondOrderCreditsNothing()
		{
			// The cashier's answer to the order (the script names it by a path from the repository root).
			string cashier = Path.GetTempFileName();
			File.WriteAllText(cashier, "{\"s\":0,\"bill\":{\"product_id\":\"D1\",\"_id\":\"bill-1\",\"cash\":600}}");
			// The temporary file's path replaces the script's cashier path. The replace only takes
			// effect if the script line holds that exact text.
			string[] script = GameSession.Script("shop.script").Select(l => l.Replace("stubs/GameServer/cashier.json", cashier)).ToArray();
			using (GameSession game = new GameSession(script))
			{
				game.Login();
				game.Do("click HeroButton");
				game.Do("click AddCardButton");
				game.RunUntil(() => Find("H1", "BuyListener") != null, "the hero card panel");
				Pick(game, "H1", "BuyListener");
				game.Do("click confirmBtn");
				game.WaitFor<C2SBuyHero>();
				game.RunUntil(() => DataModule.Instance().MyHeroDAO.GetHeroById("h2") != null, "the box's card");
				// Besides the button existing, its BoxCollider being enabled is the sign used here
				// that the drawn card is fully shown.
				game.RunUntil(() => Engine.Find("CardNextButton") != null && Engine.Find("CardNextButton").GetComponent<BoxCollider>().enabled, "the drawn card shown");
				Assert.Contains("name  \"Bruno\"", game.Screen);
				game.Do("click CardTurnButton");
				game.RunUntil(() => game.Screen.Contains("Label  \"Lu\""), "the card's abilities");
				game.Do("click CardNextButton");

				Buy(game, "ShopGoldButton", "G1");
				game.RunUntil(() => DataModule.Instance().MySelfDAO.Gold == 20000, "the gold bought");
				Buy(game, "ShopCloverButton", "C1");
				game.RunUntil(() => DataModule.Instance().MySelfDAO.Clover == 5, "the clovers bought");
				// Each shop buy must have reached the server, and in order.
				Assert.Equal(new[] { "G1", "C1" }, game.Server.Received.OfType<C2SBuyShop>().Select(m => m.ShopId));

				// The 60 diamonds of pack D1 to the friend Ann.
				game.Do("click ShopBackButton");
				game.Do("click ShopDiamondButton");
				Pick(game, "D1", "SendGiftListener");
				game.Do("type SendGiftMessage Have fun");
				game.Do("click SendGiftButton");
				game.WaitFor<C2SSendGift>();
				C2SSendGift gift = game.Received<C2SSendGift>();
				// Friend id, diamonds and message are joined into one string, so a single assert
				// checks all three.
				Assert.Equal("20001 60 Have fun", gift.FriendId + " " + gift.Diamond + " " + gift.Message);

				// Pack D1 for money: the cashier takes the order, the billing SDK answers unpaid.
				int heard = game.Server.Received.Count;
				TextWriter console = Console.Out;
				StringWriter log = new StringWriter();
				// Console.Out is redirected into a StringWriter, so the test can wait for the
				// "charge fail!" line and then look for the charge JSON.
				Console.SetOut(log);
				try
				{
					Pick(game, "D1", "BuyListener");
					game.Do("click confirmBtn");
					game.RunUntil(() => log.ToString().Contains("charge fail!"), "the billing SDK's answer");
					// Ten more frames give any late crediting a chance to show before the balance
					// is read.
					game.Frames(10);
				}
				finally
				{
					// Restoring the console in finally keeps the redirect from outliving a failed
					// wait.
					Console.SetOut(console);
				}
				Assert.Contains("\"action\":\"charge\"", log.ToString());
				// The unpaid order must leave the diamonds at 455 and send no new message.
				Assert.Equal(455, DataModule.Instance().MySelfDAO.Diamond);
				Assert.Equal(heard, game.Server.Received.Count);
				game.RunUntil(() => game.Screen.Contains("diamondLabel  \"455\""), "the diamonds shown");
			}
			File.Delete(cashier);
		}

		[Fact]
		public void DiceAndShopItemsThePlayerCannotPayAreRefusedWithAWayToTheShop()
		{
			// 40000 gold cannot buy the golden dice (50000), 40 diamonds not the crystal dice (100) nor gold pack G2 (50 diamonds).
			string[] script = GameSession.Script("dice.script").Select(l => l.Replace("\"4\":{\"i32\":70000},\"5\":{\"i32\":100}", "\"4\":{\"i32\":40000},\"5\":{\"i32\":40}")).ToArray();
			using (GameSession game = new GameSession(script))
			{
				game.Login();
				game.Do("click DiceButton");
				Buy(game, "102");
				Assert.Contains("textLabel  \"4010060\"", game.Screen);
				Buy(game, "103");
				Assert.Contains("textLabel  \"4010061\"", game.Screen);
				// Neither refusal may have sent a C2SBuyDice.
				Assert.Null(game.Received<C2SBuyDice>());

				// The lack of diamonds leads to the shop; there gold pack G2 is refused too, with a way to diamonds.
				game.Do("click messageBtn");
				// The crystal dice's refusal, with its messageBtn, must lead to the shop with its
				// diamond panel open.
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.SHOP && Engine.Find("BuyDiamondPanel") != null, "the shop's diamonds");
				game.Do("click ShopBackButton");
				game.Do("click ShopGoldButton");
				Pick(game, "G2", "BuyListener");
				Assert.Contains("钻石不足", game.Screen);
				game.Do("click sureBtn");
				// After the refusal is confirmed, the gold panel must be gone and the diamond
				// panel shown instead.
				game.Frames(2);
				Assert.NotNull(Engine.Find("BuyDiamondPanel"));
				Assert.Null(Engine.Find("BuyGoldPanel"));
				Assert.Null(game.Received<C2SBuyShop>());
			}
		}

		// Opens a panel of the shop from its main panel, picks an item and confirms the price.
		static void Buy(GameSession game, string panel, string item)
		{
			// The back press comes first, so the helper works while another shop panel is still
			// open, as with the gold buy followed by the clover buy.
			game.Do("click ShopBackButton");
			game.Do("click " + panel);
			Pick(game, item, "BuyListener");
			game.Do("click confirmBtn");
		}

		// Clicks the active list item that sends this id to this listener.
		static void Pick(GameSession game, string id, string listener)
		{
			ButtonIdScript item = Find(id, listener);
			// Fails naming the id and listener when no active item matches.
			Assert.True(item != null, "no item " + id + " for " + listener);
			// OnClick is sent straight to the item's scripts without going through Input. The
			// frame afterwards lets the click's effects run.
			item.gameObject.SendMessage("OnClick");
			game.Frames(1);
		}

		static ButtonIdScript Find(string id, string listener)
		{
			// Only items active in the hierarchy count, so copies left in closed panels are
			// skipped. With several matches, the first in FindObjectsOfType's order is taken.
			return UnityEngine.Object.FindObjectsOfType<ButtonIdScript>().FirstOrDefault(b => b.id == id && b.funcName == listener && b.gameObject.activeInHierarchy);
		}

		// Picks a dice for sale, presses buy and confirms the price.
		static void Buy(GameSession game, string item)
		{
			// The dice is clicked by its object name rather than through Pick, since dice are
			// found by name, not as ButtonIdScript items.
			game.Do("click " + item);
			game.Do("click DiceBuyButton");
			game.Do("click confirmBtn");
		}
	}
}
