using System;
using System.Linq;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The fight: a guest enters a 2-player quick room on map 302, readies, and the server's fight
	/// messages run one at a time through FightModule and their handlers on the fight scene.
	/// </summary>
	public class FightTests
	{
		[Fact]
		public void OneTurnFromTheStartCardsToTheSettleAndBackToTheRoom()
		{
			using (GameSession game = new GameSession(GameSession.Script("fight.script")))
			{
				EnterFight(game);

				Assert.Equal(0, Tap<C2SChooseCard>(game, "FirstCardButton").Index);
				C2SRollDiceChoice roll = Roll(game);
				Assert.Equal(DiceControlChoice.None, roll.Choice);
				Assert.True(roll.Force > 1);

				// The dice say 3 and 4: the hero goes 7 tiles to City 5, where the land is for sale.
				string screen = Shows(game, "BuildButton");
				Assert.Contains("buildingNameLabel  \"City 5\"", screen);
				Tap<C2SBuildChoice>(game, "BuildButton");
				Assert.Equal(7, game.Received<C2SBuildChoice>().TileIndex);
				Assert.Equal(new[] { BuildLevel.Level1 }, game.Received<C2SBuildChoice>().Level.ToArray());

				// The rival lands on the city and pays its toll; then the fight ends.
				game.RunUntil(() => Engine.Find("SettleExitButton") != null, "the settle panel");
				Assert.Equal(new[] { 7 }, Hero(PlayerEnum.P1).GetHoldTiles(0).ToArray());
				Assert.Equal(7, Hero(PlayerEnum.P2).CurTileIndex);
				Assert.Equal(500000 - 45000 + 22500, Hero(PlayerEnum.P1).Cash);
				Assert.Equal(500000 - 22500, Hero(PlayerEnum.P2).Cash);
				Assert.Contains("goldLabel  \"1000\"", game.Screen);

				game.Do("click SettleExitButton");
				game.RunUntil(() => Engine.Find("WindowManager") != null && Engine.Find("StartGameButton") != null, "the room again");
				Assert.Equal(10000 + 1000, DataModule.Instance().MySelfDAO.Gold);
			}
		}

		[Fact]
		public void AControlledRollLandsOnTheStartPointAndBuildsOnTheChosenCity()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);

				// Even: the tiles an even sum reaches from the airport (2, 4, ... 12 tiles on) light up.
				game.Server.Send(new S2CRollDiceChoice { PlayerIndex = PlayerEnum.P1 });
				Click(game, "EvenButton");
				Assert.Equal(new[] { 0, 2, 4, 26, 28, 30 }, Tiles(t => t.oddEvenSprite.gameObject.activeSelf));
				Assert.Equal(DiceControlChoice.Even, Roll(game).Choice);

				// 4 and 4: the hero goes round to the start tile, is paid for the round and may build on a city of
				// its own.
				game.Server.Send(new S2CRollDice { PlayerIndex = PlayerEnum.P1, Point1 = 4, Point2 = 4, Distance = 8, UseOddEven = true });
				game.Server.Send(new S2CPassByStartPoint { PlayerIndex = PlayerEnum.P1, RewardCash = 200000 });
				game.Server.Send(new S2CStepInStartPointChoice { PlayerIndex = PlayerEnum.P1, Status = StartPointStatus.Build, TaxReward = 0 });
				game.RunUntil(() => Hero(PlayerEnum.P1).CurTileIndex == 0 && Engine.Find("TileUIPanel") != null, "the start point's choice");
				Assert.Equal(1, Hero(PlayerEnum.P1).OddEvenTimes);
				Assert.Equal(2, Hero(PlayerEnum.P1).CurRing);
				Assert.Equal(600000 + 200000, Hero(PlayerEnum.P1).Cash);

				Click(game, "Tile1");
				Tap<C2SBuildChoice>(game, "BuildButton");
				Assert.Equal(1, game.Received<C2SBuildChoice>().TileIndex);
				Assert.Equal(new[] { BuildLevel.Level2, BuildLevel.Level3 }, game.Received<C2SBuildChoice>().Level.OrderBy(l => l).ToArray());
			}
		}

		[Fact]
		public void BuildsAResortAndALandmarkAndTakesOverTheRivalsCity()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);

				// The free resort on tile 4: its first level, 100000 less the player's 10% discount.
				Move(game, PlayerEnum.P1, 12, 4);
				game.Server.Send(new S2CBuildChoice { PlayerIndex = PlayerEnum.P1 });
				string screen = Shows(game, "ScenicBuildButton");
				Assert.Contains("buyBtnLabel  \"9TL200001\"", screen);
				Tap<C2SBuildChoice>(game, "ScenicBuildButton");
				Assert.Equal(4, game.Received<C2SBuildChoice>().TileIndex);
				game.Server.Send(new S2CBuild { PlayerIndex = PlayerEnum.P1, TileIndex = 4, CostCash = -90000, BuildLevelSet = Set(BuildLevel.Level1), TargetPlayerIndex = PlayerEnum.P1, TargetCurAsset = 1000000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).HoldTile(4), "the resort");

				// City 3 has its land and three houses: the landmark, 210000 less the discount.
				Move(game, PlayerEnum.P1, 1, 5);
				game.Server.Send(new S2CBuildChoice { PlayerIndex = PlayerEnum.P1 });
				screen = Shows(game, "LandmarkBuildButton");
				Assert.Contains("buyBtnLabel  \"18TL2000019000\"", screen);
				Assert.Contains("saveLabel  \"2TL2000011000\"", screen);
				Tap<C2SBuildChoice>(game, "LandmarkBuildButton");
				Assert.Equal(new[] { BuildLevel.Level5 }, game.Received<C2SBuildChoice>().Level.ToArray());
				game.Server.Send(new S2CBuild { PlayerIndex = PlayerEnum.P1, TileIndex = 5, CostCash = -189000, BuildLevelSet = Set(BuildLevel.Level5), TargetPlayerIndex = PlayerEnum.P1, TargetCurAsset = 1000000 });
				game.RunUntil(() => Building(5, "Landmark/Sprite").activeSelf, "the landmark");
				Assert.False(Building(5, "House3/Sprite").activeSelf);
				Assert.Equal(600000 - 90000 - 189000, Hero(PlayerEnum.P1).Cash);

				// On the rival's City 5 the player takes it over; the first line then lacks only City 2, and the
				// monopoly warning shows on it.
				Move(game, PlayerEnum.P1, 2, 7);
				game.Server.Send(new S2CBuyTileChoice { PlayerIndex = PlayerEnum.P1, TileIndex = 7, CostCash = 90000, DiscountCash = 0 });
				Tap<C2SBuyTileChoice>(game, "TakeOverOKButton");
				Assert.True(game.Received<C2SBuyTileChoice>().BuyTile);
				game.Server.Send(new S2CBuyTile { PlayerIndex = PlayerEnum.P1, TargetIndex = PlayerEnum.P2, TileIndex = 7, CostCash = -90000, PlayerCurAsset = 1000000, TargetCurAsset = 500000 });
				game.RunUntil(() => Engine.Find("MonopolyTipsPanel") != null, "the monopoly tips");
				Assert.Equal(new[] { 1, 4, 5, 6, 7 }, Hero(PlayerEnum.P1).GetHoldTiles(0).OrderBy(t => t).ToArray());
				Assert.False(Hero(PlayerEnum.P2).HoldTile(7));
				Assert.Equal(300000 + 90000, Hero(PlayerEnum.P2).Cash);
				Assert.Contains("tipsLabel  \"7010021\"", game.Screen);
			}
		}

		[Fact]
		public void PaysTollsByAGoldLoanADiamondLoanAndSellingTilesThenGoesBroke()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);
				Move(game, PlayerEnum.P1, 11, 3);

				// 700000 against 600000 cash: the gold loan covers the 100000 short (100000 gold).
				game.Server.Send(new S2CPayTollChoice { PlayerIndex = PlayerEnum.P1, CostCash = -700000 });
				Click(game, "LoanButton");
				Assert.Contains("loanCostLabel  \"100000\"", game.Screen);
				Tap<C2SPayTollByGoldLoan>(game, "LoanOKButton");
				game.Server.Send(new S2CPayTollByGoldLoan { PlayerIndex = PlayerEnum.P1, TargetIndex = PlayerEnum.P2, CostCash = -700000 });
				game.RunUntil(() => Hero(PlayerEnum.P2).Cash == 300000 + 700000, "the toll by gold loan");
				Assert.Equal(0, Hero(PlayerEnum.P1).Cash);
				Assert.Equal(0, FightModule.Instance().GoldLoanTimes);

				// The gold loan is used: the diamond loan (10 diamonds a started 100000).
				game.Server.Send(new S2CPayTollChoice { PlayerIndex = PlayerEnum.P1, CostCash = -50000 });
				Click(game, "LoanButton");
				Assert.Contains("loanCostLabel  \"10\"", game.Screen);
				Tap<C2SPayTollByDiamondLoan>(game, "LoanOKButton");
				game.Server.Send(new S2CPayTollByDiamondLoan { PlayerIndex = PlayerEnum.P1, TargetIndex = PlayerEnum.P2, CostCash = -50000, PlayerCurCash = 0, CurAsset = 400000, GainDiamond = 0 });
				game.RunUntil(() => Hero(PlayerEnum.P2).Cash == 300000 + 750000, "the toll by diamond loan");
				Assert.Equal(0, FightModule.Instance().DiamondLoanTimes);

				// No loans left: the cheapest city (City 1, sold at 60%) pays 12000.
				game.Server.Send(new S2CPayTollChoice { PlayerIndex = PlayerEnum.P1, CostCash = -12000 });
				Click(game, "SaleTileButton");
				Tap<C2SPayTollBySaleTile>(game, "PayOKButton");
				Assert.Equal(new[] { 1 }, game.Received<C2SPayTollBySaleTile>().SoldTileIndexSet.ToArray());
				game.Server.Send(new S2CPayTollBySaleTile { PlayerIndex = PlayerEnum.P1, CostCash = -12000, TargetIndex = PlayerEnum.P2, CurCash = 3000, SoldTileIndexSet = Set(1), CardID = "", CurAsset = 393000 });
				game.RunUntil(() => !Hero(PlayerEnum.P1).HoldTile(1), "the toll by selling");
				Assert.Equal(3000, Hero(PlayerEnum.P1).Cash);

				// More than all the player has: broke, the player's cities go.
				game.Server.Send(new S2CPayTollChoice { PlayerIndex = PlayerEnum.P1, CostCash = -5000000 });
				Click(game, "BrokeButton");
				Tap<C2SRequestBroke>(game, "BrokeOKButton");
				game.Server.Send(new S2CPayTollBroke { PlayerIndex = PlayerEnum.P1, TargetIndex = PlayerEnum.P2, CostCash = -393000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).IsBroken, "the broke");
				Assert.Empty(Hero(PlayerEnum.P1).GetHoldTiles(0));
				Assert.Equal(0, Hero(PlayerEnum.P1).Asset);
			}
		}

		[Fact]
		public void PaysTaxesInCashByLoansAndBySellingTilesThenGoesBroke()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);
				Move(game, PlayerEnum.P1, 6, 30);

				game.Server.Send(new S2CTaxChoice { PlayerIndex = PlayerEnum.P1, OrginTax = -60000, Tax = -60000 });
				Tap<C2STaxChoice>(game, "TaxOKButton");
				game.Server.Send(new S2CTax { PlayerIndex = PlayerEnum.P1, Tax = -60000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).Cash == 540000, "the tax");

				// 700000 is more than the cash, and more gold than the player has: the diamond loan.
				game.Server.Send(new S2CTaxChoice { PlayerIndex = PlayerEnum.P1, OrginTax = -700000, Tax = -700000 });
				Click(game, "LoanButton");
				Tap<C2STaxByDiamondLoanChoice>(game, "LoanOKButton");
				game.Server.Send(new S2CTaxByDiamondLoan { PlayerIndex = PlayerEnum.P1, Tax = -700000, CardID = "", CostDiamond = -70, PlayerCurCash = 0, CurAsset = 450000 });
				game.RunUntil(() => DataModule.Instance().MySelfDAO.Diamond == 30, "the tax by diamond loan");

				game.Server.Send(new S2CTaxChoice { PlayerIndex = PlayerEnum.P1, OrginTax = -100000, Tax = -100000 });
				Click(game, "LoanButton");
				Tap<C2STaxByGoldLoanChoice>(game, "LoanOKButton");
				game.Server.Send(new S2CTaxByGoldLoan { PlayerIndex = PlayerEnum.P1, Tax = -100000, CardID = "", CostGold = -100000 });
				game.RunUntil(() => DataModule.Instance().MySelfDAO.Gold == 400000, "the tax by gold loan");

				// No loans left: the two cheapest cities (at 60%) cover 20000.
				game.Server.Send(new S2CTaxChoice { PlayerIndex = PlayerEnum.P1, OrginTax = -20000, Tax = -20000 });
				Click(game, "SaleTileButton");
				Tap<C2STaxBySaleTileChoice>(game, "PayOKButton");
				Assert.Equal(new[] { 1, 6 }, game.Received<C2STaxBySaleTileChoice>().TileIndexSet.OrderBy(t => t).ToArray());
				game.Server.Send(new S2CTaxBySaleTile { PlayerIndex = PlayerEnum.P1, TileIndexSet = Set(1, 6), Tax = -20000, LeftCash = 19000, CurAsset = 369000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).Cash == 19000, "the tax by selling");
				Assert.Equal(new[] { 5 }, Hero(PlayerEnum.P1).GetHoldTiles(0).ToArray());

				game.Server.Send(new S2CTaxChoice { PlayerIndex = PlayerEnum.P1, OrginTax = -9000000, Tax = -9000000 });
				Click(game, "BrokeButton");
				Tap<C2SRequestBroke>(game, "BrokeOKButton");
				game.Server.Send(new S2CTaxBroke { PlayerIndex = PlayerEnum.P1, Tax = -369000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).IsBroken, "the broke");
				Assert.Empty(Hero(PlayerEnum.P1).GetHoldTiles(0));
			}
		}

		[Fact]
		public void LeavesPrisonByDiceRansomAndCardThenGamblesAStakeAndTakesTheWinnings()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);
				Move(game, PlayerEnum.P1, 16, 8);

				game.Server.Send(new S2CInPrisonChoice { PlayerIndex = PlayerEnum.P1 });
				Assert.Equal(ChoiceInPrison.ThrowDice, Tap<C2SInPrisonChoice>(game, "PrisonRollButton").Choice);
				game.Server.Send(new S2CInPrison { PlayerIndex = PlayerEnum.P1, Choice = ChoiceInPrison.ThrowDice, CostCash = 0 });

				// The ransom is the prison's 50000.
				game.Server.Send(new S2CInPrisonChoice { PlayerIndex = PlayerEnum.P1 });
				Assert.Contains("ransomLabel  \"5TL200001\"", Shows(game, "PayRansomButton"));
				Assert.Equal(ChoiceInPrison.PayRansom, Tap<C2SInPrisonChoice>(game, "PayRansomButton").Choice);
				game.Server.Send(new S2CInPrison { PlayerIndex = PlayerEnum.P1, Choice = ChoiceInPrison.PayRansom, CostCash = -50000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).Cash == 550000, "the ransom");

				game.Server.Send(new S2CInPrisonChoice { PlayerIndex = PlayerEnum.P1 });
				Assert.Equal(ChoiceInPrison.BailCard, Tap<C2SInPrisonChoice>(game, "BailCardButton").Choice);
				game.Server.Send(new S2CInPrison { PlayerIndex = PlayerEnum.P1, Choice = ChoiceInPrison.BailCard, CostCash = 0 });
				game.RunUntil(() => Hero(PlayerEnum.P1).HoldCardID == null, "the bail card");

				// The gamble tile: the player stakes 100000 on the left wire, wins, and takes the 200000.
				Move(game, PlayerEnum.P1, 4, 12);
				game.Server.Send(new S2CGambleStart { PlayerIndex = PlayerEnum.P1, PreviousResult = new System.Collections.Generic.List<int> { 0, 1 } });
				Click(game, "Stake3Btn");
				Assert.Contains("expectRewardLabel  \"20TL200001\"", game.Screen);
				Tap<C2SGambleChoice>(game, "GambleLeftButton");
				Assert.Equal(2, game.Received<C2SGambleStakeChoice>().StakeIndex);
				Assert.Equal(GambleChoice.Left, game.Received<C2SGambleChoice>().Choice);
				game.Server.Send(new S2CGambleStakeChoice { PlayerIndex = PlayerEnum.P1, StakeIndex = 2 });
				game.Server.Send(new S2CGambleChoice { Choice = GambleChoice.Left, CurRewardCash = 200000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).Cash == 450000 && Engine.Find("GambleStopButton") != null && Engine.Find("GambleStopButton").GetComponent<Collider>().enabled, "the first wire cut");
				Tap<C2SStopGamble>(game, "GambleStopButton");
				game.Server.Send(new S2CGambleSettlement { PlayerIndex = PlayerEnum.P1, RewardCash = 200000 });
				game.RunUntil(() => Engine.Find("GamblePanel") == null && !FightModule.Instance().IsHandling, "the end of the gamble");
				Assert.Equal(650000, Hero(PlayerEnum.P1).Cash);
			}
		}

		[Fact]
		public void FliesFromTheAirportToTheCelebrationAndDoublesACitysToll()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);

				// On the airport every tile but the airport rises; the player taps the celebration tile.
				game.Server.Send(new S2CTransportChoice { PlayerIndex = PlayerEnum.P1 });
				Shows(game, "TileCancelButton");
				Assert.Equal(16, Tap<C2STransportChoice>(game, "Tile16").TileIndex);
				game.Server.Send(new S2CTransport { PlayerIndex = PlayerEnum.P1, Distance = 24, CashCost = -20000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).CurTileIndex == 16 && !FightModule.Instance().IsHandling, "the flight");
				Assert.Equal(580000, Hero(PlayerEnum.P1).Cash);

				// The celebration: the player's cities rise, and City 3 (toll 262500) gets the double toll.
				game.Server.Send(new S2CCelebrationChoice { PlayerIndex = PlayerEnum.P1, CelebrationFactor = 2 });
				Shows(game, "TileCancelButton");
				Assert.Equal(5, Tap<C2SCelebrationChoice>(game, "Tile5").TileIndex);
				game.Server.Send(new S2CCelebration { PlayerIndex = PlayerEnum.P1 });
				System.Collections.Generic.Dictionary<int, TileTollBuff> olympic = new System.Collections.Generic.Dictionary<int, TileTollBuff>();
				olympic[5] = new TileTollBuff { BuffType = TileTollBuffType.Olympic, Times = 2 };
				game.Server.Send(new S2CTileTollBuff { AddTileBuffMap = olympic });
				game.RunUntil(() => TileLayerBeh.Instance().GetBuildTileBeh(5).GetToll() == 525000, "the double toll");

				// A random celebration doubles City 1 as well, the camera flying over to it and back.
				System.Collections.Generic.Dictionary<int, TileTollBuff> random = new System.Collections.Generic.Dictionary<int, TileTollBuff>();
				random[1] = new TileTollBuff { BuffType = TileTollBuffType.RandomCelebration, Times = 2 };
				game.Server.Send(new S2CRandomCelebration { TileBuffMap = random });
				game.RunUntil(() => TileLayerBeh.Instance().GetBuildTileBeh(1).GetToll() == 25000 && !FightModule.Instance().IsHandling, "the random celebration");
			}
		}

		[Fact]
		public void ChanceCardsArrestSellExchangeAndStrikeCitiesAndGiveACard()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);

				game.Server.Send(new S2CChanceArrestedChoice { PlayerIndex = PlayerEnum.P1, EventId = "302001" });
				Assert.Contains("cardNameUILabel  \"ArrestPrision\"", Shows(game, "ChanceOKButton"));
				Tap<C2SChanceArrestedChoice>(game, "ChanceOKButton");

				// Force a sale: the rival's cities rise; the player picks City 5, which the rival sells.
				game.Server.Send(new S2CChanceForceSellChoice { PlayerIndex = PlayerEnum.P1, EventId = "302009" });
				Click(game, "ChanceOKButton");
				Shows(game, "TileCancelButton");
				Assert.Equal(7, Tap<C2SChanceForceSellChoice>(game, "Tile7").TileIndex);
				game.Server.Send(new S2CChanceForceSell { TargetIndex = PlayerEnum.P2, TileIndex = 7, Cash = 27000, TargetCurAsset = 500000 });
				game.RunUntil(() => !Hero(PlayerEnum.P2).HoldTile(7), "the forced sale");
				Assert.Equal(300000 + 27000, Hero(PlayerEnum.P2).Cash);

				// Exchange: one of the player's cities (City 1), then one of the rival's (City 2).
				game.Server.Send(new S2CChanceExchangeBuildingChoice { PlayerIndex = PlayerEnum.P1, EventId = "302011" });
				Click(game, "ChanceOKButton");
				Shows(game, "TileCancelButton");
				Click(game, "Tile1");
				game.RunUntil(() => Greyed(1) && !Greyed(3), "the rival's cities");
				C2SChanceExchangeBuildingChoice exchange = Tap<C2SChanceExchangeBuildingChoice>(game, "Tile3");
				Assert.Equal(1, exchange.TileIndex);
				Assert.Equal(3, exchange.TargetTileIndex);
				game.Server.Send(new S2CChanceExchangeBuilding { PlayerIndex = PlayerEnum.P1, EventId = "302011", TileIndex = 1, TargetPlayerIndex = PlayerEnum.P2, TargetTileIndex = 3, PlayerCurAsset = 1000000, TargetCurAsset = 500000 });
				game.RunUntil(() => Hero(PlayerEnum.P1).HoldTile(3) && Hero(PlayerEnum.P2).HoldTile(1), "the exchange of cities");

				// A storm on the rival's City 1 (now the rival's): its toll changes until the buff is cleared.
				game.Server.Send(new S2CChanceDisasterChoice { PlayerIndex = PlayerEnum.P1, EventId = "302012" });
				Click(game, "ChanceOKButton");
				Shows(game, "TileCancelButton");
				Assert.Equal(1, Tap<C2SChanceDisasterChoice>(game, "Tile1").TileIndex);
				game.Server.Send(new S2CChanceDisaster { EventId = "302012", DisasterLandList = new System.Collections.Generic.List<ChanceDisasterDTO> { new ChanceDisasterDTO { TileIndex = 1 } } });
				game.RunUntil(() => TileLayerBeh.Instance().GetBuildTileBeh(1).GetToll() == 25000, "the storm");
				game.Server.Send(new S2CClearBuff { TileIndex = 1, BuffType = TileTollBuffType.Disaster });
				game.RunUntil(() => TileLayerBeh.Instance().GetBuildTileBeh(1).GetToll() == 12500, "the storm's end");

				// A card given: the player accepts it and holds it.
				game.Server.Send(new S2CChanceGiveCardChoice { PlayerIndex = PlayerEnum.P1, CardID = "3", EventId = "302020" });
				Assert.True(Tap<C2SChanceGiveCardChoice>(game, "AcceptCardButton").Accepted);
				game.Server.Send(new S2CUseCard { PlayerIndex = PlayerEnum.P1, CardId = "3" });
				game.Server.Send(new S2CChanceGiveCard { PlayerIndex = PlayerEnum.P1, Accepted = true, CardID = "3" });
				game.RunUntil(() => Hero(PlayerEnum.P1).HoldCardID == "3" && !FightModule.Instance().IsHandling, "the card");
			}
		}

		[Fact]
		public void ChatsPlaysAutomaticallySyncsQuitsAndReconnects()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);

				// The quick chat: the player taps "Hurry up!"; the rival's "Hello!" shows over its panel.
				Click(game, "DialogueButton");
				Click(game, "PhraseTabButton");
				game.RunUntil(() => Engine.Find("Text(Clone)") != null, "the phrases");
				FightDialogueItemBeh hurry = UnityEngine.Object.FindObjectsOfType<FightDialogueItemBeh>().First(i => i.id == "LWZ002");
				Assert.Equal("Hurry up!", hurry.label.text);
				hurry.gameObject.SendMessage("OnClick");
				game.WaitFor<C2SFightChat>();
				Assert.Equal("LWZ002", game.Received<C2SFightChat>().ConfigId);
				game.Server.Send(new S2CFightChat { PlayerIndex = PlayerEnum.P2, ConfigId = "LWZ001" });
				game.RunUntil(() => Hero(PlayerEnum.P2).playerInfoPanelBeh.dialoguePanel.showLabel.text == "Hello!", "the rival's chat");

				// Auto play from the player's details; the spinning sign turns it off.
				Click(game, "PlayerIcon4");
				Tap<C2SAutoPlay>(game, "AutoPlayButton");
				game.Server.Send(new S2CAutoPlay { PlayerIndex = PlayerEnum.P1 });
				Tap<C2SCancelAutoPlay>(game, "CancelAutoPlayButton");
				Assert.True(Hero(PlayerEnum.P1).IsAuto);
				game.Server.Send(new S2CCancelAutoPlay { PlayerIndex = PlayerEnum.P1 });
				game.RunUntil(() => !Hero(PlayerEnum.P1).IsAuto && Engine.Find("AutoPlayPanel") == null, "auto play off");

				// The server's syncs: time and rounds left (10: the closing music starts), cash added, gold and
				// diamonds, a recommended city and a notice in the middle of the screen.
				game.Server.Send(new S2CSyncRoomInfo { LeftSecond = 300, LeftRound = 10, RoomAsset = 2000000 });
				game.Server.Send(new S2CAddCash { PlayerIndex = PlayerEnum.P1, AddCash = 1000 });
				game.Server.Send(new SyncProperty { CurGold = 12345, CurDiamond = 77 });
				game.Server.Send(new S2CRecommendTile { PlayerIndex = PlayerEnum.P2, TileIndex = 10 });
				game.Server.Send(new S2CStatusNotice { PlayerIndex = PlayerEnum.P1, StatusId = "2" });
				game.RunUntil(() => Engine.Find("StatusNoticePanel") != null, "the notice");
				Assert.Equal("Not enough cash", UIFightSceneBeh.Instance().statusNoticePanelBeh.line1Label.text);
				Assert.Equal("Cannot buy the land", UIFightSceneBeh.Instance().statusNoticePanelBeh.line2Label.text);
				Assert.Equal(10, FightModule.Instance().LeftRound);
				Assert.Equal(601000, Hero(PlayerEnum.P1).Cash);
				Assert.Equal(12345, DataModule.Instance().MySelfDAO.Gold);
				Assert.Equal(TileLayerBeh.Instance().GetTileBeh(10).transform.position, TileLayerBeh.Instance().recommendTip.transform.position);

				// A tap on a tile tells what it is; a city can be recommended to the team.
				Click(game, "Tile12");
				game.RunUntil(() => Engine.Find("CommonTilePanel") != null, "the gamble tile's details");
				Assert.Contains("desLabel  \"Gamble\"", game.Screen);
				Assert.Contains("detailDesLabel  \"Stake cash on the bombs\"", game.Screen);
				Click(game, "Tile7");
				Assert.Contains("nameLabel  \"City 5\"", Shows(game, "RecommendCityButton"));
				Assert.Equal(7, Tap<C2SRecommendTile>(game, "RecommendCityButton").TileIndex);

				// The server ends the player's fight: back to the level choice. Then it puts the player back in.
				FightSnapshootDTO snapshot = FightModule.Instance().Snapshoot;
				game.Server.Send(new S2CQuitFight());
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.FightLevel && Engine.Find("PrimaryLevelButton") != null, "the level choice");
				game.Server.Send(new S2CSyncFightSettle { GoldIncr = 500, DiamondIncr = 3, CupIncr = 10, ExpIncr = 20, Level = 2 });
				game.RunUntil(() => DataModule.Instance().MySelfDAO.Gold == 12845, "the fight's settle");
				Assert.Equal(80, DataModule.Instance().MySelfDAO.Diamond);
				game.Server.Send(new S2CFightReconnect { SnapshootDTO = snapshot, HostPlayerIndex = PlayerEnum.P1, IsManualCreate = false });
				game.RunUntil(() => UIFightSceneBeh.Instance() != null && FightModule.Instance().heroDict != null && !FightModule.Instance().IsHandling, "the fight again");
				Assert.Equal(new[] { 1, 5, 6 }, Hero(PlayerEnum.P1).GetHoldTiles(0).OrderBy(t => t).ToArray());
			}
		}

		[Fact]
		public void OnTheStarMapABlackHoleCarriesTheHeroAndTheTaxPaysTheStartPoint()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightstar.script")))
			{
				EnterFight(game);
				Assert.NotNull(StarMapBeh.Instance());

				game.Server.Send(new S2CBlackHole { EnterTileIndex = 10, ExitTileIndex = 20 });
				game.RunUntil(() => FightModule.Instance().BlackHoleEnterTileIndex == 10, "the black hole");
				Assert.Equal(Tile(20).transform.position, StarMapBeh.Instance().blackHole.blackHoleExport.transform.position);

				// The player moves the black hole's entrance: any tile but its own and the prison's.
				game.Server.Send(new S2CBlackHoleChoice { PlayerIndex = PlayerEnum.P1 });
				Shows(game, "BlackHoleCancelButton");
				Assert.True(Greyed(24) && Greyed(8) && !Greyed(13));
				Assert.Equal(13, Tap<C2SBlackHoleChoice>(game, "Tile13").TileIndex);
				game.Server.Send(new S2CBlackHole { EnterTileIndex = 13, ExitTileIndex = 2, RemovedEnterTileIndex = 10, RemovedExitTileIndex = 20 });
				game.Server.Send(new S2CEnterBlackHole { PlayerIndex = PlayerEnum.P1, ExitTileIndex = 2 });
				game.RunUntil(() => Hero(PlayerEnum.P1).CurTileIndex == 2 && !FightModule.Instance().IsHandling, "the trip through the black hole");
				Assert.Equal(Tile(13).transform.position, StarMapBeh.Instance().blackHole.blackHoleEntrance.transform.position);

				// The tax paid on the star map piles up as a reward on the start tile, and the next player there
				// takes it.
				Move(game, PlayerEnum.P1, 28, 30);
				game.Server.Send(new S2CTax { PlayerIndex = PlayerEnum.P1, Tax = -60000 });
				game.RunUntil(() => StarMapBeh.Instance().taxReward.cashHeapGO.activeSelf, "the tax reward");
				Move(game, PlayerEnum.P2, 32, 0);
				game.Server.Send(new S2CStepInStartPointChoice { PlayerIndex = PlayerEnum.P2, Status = StartPointStatus.HavaNoTile, TaxReward = 60000 });
				game.RunUntil(() => !StarMapBeh.Instance().taxReward.cashHeapGO.activeSelf, "the reward taken");
				Assert.Equal(300000 + 60000, Hero(PlayerEnum.P2).Cash);

				// The rival gambles on the stones and loses its 10000 stake; the player watches.
				Move(game, PlayerEnum.P2, 12, 12);
				game.Server.Send(new S2CGambleStart { PlayerIndex = PlayerEnum.P2, PreviousResult = new System.Collections.Generic.List<int> { 1 } });
				game.Server.Send(new S2CGambleStakeChoice { PlayerIndex = PlayerEnum.P2, StakeIndex = 0 });
				game.Server.Send(new S2CGambleChoice { Choice = GambleChoice.Right, CurRewardCash = 0 });
				game.Server.Send(new S2CGambleSettlement { PlayerIndex = PlayerEnum.P2, RewardCash = 0 });
				game.RunUntil(() => Engine.Find("GamblePanel") != null, "the stones");
				Assert.IsType<FightGambleStarBeh>(UIFightSceneBeh.Instance().gamblePanelBeh);
				game.RunUntil(() => Engine.Find("GamblePanel") == null && !FightModule.Instance().IsHandling, "the end of the rival's gamble");
				Assert.Equal(350000, Hero(PlayerEnum.P2).Cash);
			}
		}

		[Fact]
		public void UsesACardGivesACityAwayAndShowsTheBuffsOfCardsItemsAndAbilities()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);

				// The bail card, used now.
				game.Server.Send(new S2CUseCardChoice { PlayIndex = PlayerEnum.P1, CardId = "3" });
				Assert.Contains("nameLabel  \"BailCard\"", Shows(game, "UseCardButton"));
				Assert.Equal("3", Tap<C2SUseCardChoice>(game, "UseCardButton").CardId);
				game.Server.Send(new S2CUseCard { PlayerIndex = PlayerEnum.P1, CardId = "3" });
				game.RunUntil(() => Hero(PlayerEnum.P1).HoldCardID == null, "the card used");

				// A city to give: the player picks City 4 and the rival (in the first seat) gets it.
				game.Server.Send(new S2CChanceGiveBuildingChoice { PlayerIndex = PlayerEnum.P1, EventId = "302010" });
				Click(game, "ChanceOKButton");
				Shows(game, "TileCancelButton");
				Click(game, "Tile6");
				C2SChanceGiveBuildingChoice give = Tap<C2SChanceGiveBuildingChoice>(game, "GiveToP1Button");
				Assert.Equal(PlayerEnum.P2, give.TargetIndex);
				Assert.Equal(6, give.TileIndex);
				game.Server.Send(new S2CChanceGiveBuilding { PlayerIndex = PlayerEnum.P1, PlayerCurAsset = 960000, TileIndex = 6, TargetIndex = PlayerEnum.P2, TargetCurAsset = 540000, EventID = "302010" });
				game.RunUntil(() => Hero(PlayerEnum.P2).HoldTile(6), "the city given");

				// The double toll card shows over the hero until the server cancels it; charity takes 10000
				// from the rival for the player; a downgrade leaves the rival's City 2 a bare land.
				game.Server.Send(new S2CChanceDoubleTollChoice { PlayerIndex = PlayerEnum.P1, EventId = "302008" });
				Tap<C2SChanceDoubleTollChoice>(game, "ChanceOKButton");
				game.Server.Send(new S2CChanceDoubleToll { PlayerIndex = PlayerEnum.P1 });
				game.RunUntil(() => Hero(PlayerEnum.P1).buffSprite.gameObject.activeSelf, "the double toll");
				game.Server.Send(new S2CCancelDoubleToll { PlayerIndex = PlayerEnum.P1 });
				game.Server.Send(new S2CChanceCharityShareChoice { PlayerIndex = PlayerEnum.P1, EventId = "302017" });
				Tap<C2SChanceCharityShareChoice>(game, "ChanceOKButton");
				Assert.False(Hero(PlayerEnum.P1).buffSprite.gameObject.activeSelf);
				game.Server.Send(new S2CChanceCharityShare { TargetPlayerIndex = PlayerEnum.P1, SharePlayerList = new System.Collections.Generic.List<CharitySharePlayerDTO> { new CharitySharePlayerDTO { PlayerIndex = PlayerEnum.P2, CashDec = -10000 } } });
				game.RunUntil(() => Hero(PlayerEnum.P1).Cash == 610000, "the charity");
				Assert.Equal(290000, Hero(PlayerEnum.P2).Cash);
				game.Server.Send(new S2CChanceDowngradeBuilding { EventId = "302013", DownGradeTileList = new System.Collections.Generic.List<DownGradeTileDTO> { new DownGradeTileDTO { OwnerIndex = PlayerEnum.P2, TileIndex = 3, CurLevelSet = Set(BuildLevel.Level1), CurAsset = 500000 } } });
				game.RunUntil(() => TileLayerBeh.Instance().GetBuildTileBeh(3).GetToll() == 15000, "the downgrade");

				// The player's compass item and dice ability, and a prop of the rival's.
				game.Server.Send(new S2CItemBuff { PlayerIndex = PlayerEnum.P1, ItemConfigId = "200001" });
				game.Server.Send(new S2CAttrBuff { PlayerIndex = PlayerEnum.P1, AbilityConfigId = "1006" });
				game.Server.Send(new S2CUsePropNotice { PlayerIndex = PlayerEnum.P2, PropId = "T001" });
				game.RunUntil(() => Hero(PlayerEnum.P1).useItemPanel.gameObject.activeSelf && Hero(PlayerEnum.P2).additionPanel.gameObject.activeSelf, "the item and the prop");
				Assert.Equal("Compass", Hero(PlayerEnum.P1).useItemPanel.nameLabel.text);
				game.RunUntil(() => UIFightSceneBeh.Instance().abilityPanel.diceAbilityGO.activeSelf, "the dice ability");
			}
		}

		[Fact]
		public void ChanceCardsSendTheHeroAroundAndPickCitiesToCelebrateAndDowngrade()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightboard.script")))
			{
				EnterFight(game);

				// The cards that send the hero somewhere: the player agrees, the server moves the hero.
				game.Server.Send(new S2CChanceMoveToStartChoice { PalyerIndex = PlayerEnum.P1, EventId = "302004" });
				Tap<C2SChanceMoveToStartChoice>(game, "ChanceOKButton");
				game.Server.Send(new S2CChanceAirborne { PlayerIndex = PlayerEnum.P1, TargetTileIndex = 0 });
				game.Server.Send(new S2CChanceGambleChoie { PlayerIndex = PlayerEnum.P1, EventId = "302006" });
				Tap<C2SChanceGambleChoice>(game, "ChanceOKButton");
				Assert.Equal(0, Hero(PlayerEnum.P1).CurTileIndex);
				// A card that sends the hero back: from the start tile it goes round to tile 30, then on again.
				game.Server.Send(new S2CChanceMove { PlayerIndex = PlayerEnum.P1, Distance = -2 });
				game.RunUntil(() => Hero(PlayerEnum.P1).CurTileIndex == 30 && !FightModule.Instance().IsHandling, "the move back");
				game.Server.Send(new S2CChanceMove { PlayerIndex = PlayerEnum.P1, Distance = 2 });
				game.Server.Send(new S2CChanceMove { PlayerIndex = PlayerEnum.P1, Distance = 12 });
				game.Server.Send(new S2CChanceTaxChoice { PlayerIndex = PlayerEnum.P1, EventId = "302005" });
				Tap<C2SChanceTaxChoice>(game, "ChanceOKButton");
				Assert.Equal(12, Hero(PlayerEnum.P1).CurTileIndex);
				game.Server.Send(new S2CChanceMoveToCelebrationChoice { PlayerIndex = PlayerEnum.P1, EventId = "302007" });
				Tap<C2SChanceMoveToCelebrationChoice>(game, "ChanceOKButton");
				game.Server.Send(new S2CChanceTransportChoie { PlayerIndex = PlayerEnum.P1, EventId = "302003" });
				Tap<C2SChanceTransportChoice>(game, "ChanceOKButton");

				// A celebration card: the player's City 1; a downgrade card: the rival's City 2.
				game.Server.Send(new S2CChanceCelebrationChoice { PlayerIndex = PlayerEnum.P1, EventId = "302002", CelebrationFactor = 2 });
				Click(game, "ChanceOKButton");
				Shows(game, "TileCancelButton");
				Assert.Equal(1, Tap<C2SCelebrationChoice>(game, "Tile1").TileIndex);
				game.Server.Send(new S2CChanceDowngradeBuildingChoice { PlayerIndex = PlayerEnum.P1, EventId = "302013" });
				Click(game, "ChanceOKButton");
				Shows(game, "TileCancelButton");
				Assert.Equal(3, Tap<C2SChanceDowngradeBuildingChoice>(game, "Tile3").TileIndex);

				// A card that fails tells why; the rival's cards show and go by themselves; the rival's resort
				// rises a level.
				game.Server.Send(new S2CChanceEventInvalid { PlayerIndex = PlayerEnum.P1, StateId = "2" });
				game.RunUntil(() => Engine.Find("StatusNoticePanel") != null, "the notice");
				game.Server.Send(new S2CChanceArrestedChoice { PlayerIndex = PlayerEnum.P2, EventId = "302001" });
				game.RunUntil(() => Engine.Find("CommonChancePanel") != null, "the rival's card");
				System.Collections.Generic.Dictionary<int, BuildLevel> views = new System.Collections.Generic.Dictionary<int, BuildLevel>();
				views[9] = BuildLevel.Level2;
				game.Server.Send(new S2CViewLevelStatus { ViewsLevel = views });
				game.RunUntil(() => Building(9, "Resort2/Sprite").activeSelf && !FightModule.Instance().IsHandling && Engine.Find("CommonChancePanel") == null, "the resort's level");
			}
		}

		// Logs in, enters a 2-player quick room and readies; waits until the board is up and the
		// fight's messages may run.
		private static void EnterFight(GameSession game)
		{
			game.Login();
			foreach (string button in new[] { "FightButton", "PrimaryLevelButton", "QuickEntryButton", "FreekillButton", "TwoPersonButton", "StartGameButton" })
			{
				Click(game, button);
			}
			game.RunUntil(() => UIFightSceneBeh.Instance() != null && FightModule.Instance().heroDict != null && !FightModule.Instance().IsHandling, "the fight");
		}

		// Waits until the button has been on the screen for a frame at least (as long as a player takes to
		// tap it), and gives the screen.
		private static string Shows(GameSession game, string button)
		{
			int seen = 0;
			game.RunUntil(() => Engine.Find(button) == null ? (seen = 0) > 0 : ++seen > 1, button);
			return game.Screen;
		}

		private static void Click(GameSession game, string button)
		{
			Shows(game, button);
			game.Do("click " + button);
		}

		// Taps the button and waits for the message it sends to the server.
		private static T Tap<T>(GameSession game, string button) where T : Thrift.Protocol.TBase
		{
			int before = game.Server.Received.OfType<T>().Count();
			Click(game, button);
			game.RunUntil(() => game.Server.Received.OfType<T>().Count() > before, typeof(T).Name);
			return game.Received<T>();
		}

		// Holds the roll button until the force bar is past its middle, lets it go and gives the roll sent.
		private static C2SRollDiceChoice Roll(GameSession game)
		{
			Shows(game, "RollButton");
			game.Do("press RollButton");
			game.RunUntil(() => UIFightSceneBeh.Instance().rollDicePanelBeh.forceSlider.value > 0.5f, "the force bar");
			game.Do("release RollButton");
			game.WaitFor<C2SRollDiceChoice>();
			return game.Received<C2SRollDiceChoice>();
		}

		// The server moves a hero: its roll and the walk to the tile it lands on.
		private static void Move(GameSession game, PlayerEnum player, int distance, int tile)
		{
			game.Server.Send(new S2CRollDice { PlayerIndex = player, Point1 = 1, Point2 = distance - 1, Distance = distance, UseOddEven = false });
			game.RunUntil(() => Hero(player).CurTileIndex == tile && !FightModule.Instance().IsHandling, "the move to tile " + tile);
		}

		private static Thrift.Collections.THashSet<T> Set<T>(params T[] items)
		{
			Thrift.Collections.THashSet<T> set = new Thrift.Collections.THashSet<T>();
			foreach (T item in items)
			{
				set.Add(item);
			}
			return set;
		}

		// A part of a tile's buildings (Land, House1..3, Landmark; Resort1..3; each with its Sprite).
		private static GameObject Building(int tile, string name)
		{
			return TileLayerBeh.Instance().GetTileBeh(tile).transform.Find("Buildings/" + name).gameObject;
		}

		private static AbsTileBeh Tile(int tile)
		{
			return TileLayerBeh.Instance().GetTileBeh(tile);
		}

		// A tile that may not be picked now is greyed.
		private static bool Greyed(int tile)
		{
			return TileLayerBeh.Instance().GetTileBeh(tile).tileSprite.color == Color.grey;
		}

		// The indexes of the tiles that match.
		private static int[] Tiles(Func<AbsTileBeh, bool> match)
		{
			return Enumerable.Range(0, 32).Where(i => match(TileLayerBeh.Instance().GetTileBeh(i))).ToArray();
		}

		private static HeroBeh Hero(PlayerEnum player)
		{
			return FightModule.Instance().GetHeroBeh(player);
		}
	}
}
