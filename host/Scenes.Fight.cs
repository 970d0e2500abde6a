// The scene table's fight and rookie scenes (FightLoadingScene, FightScene, StarFightScene,
// RookieLoadingScene, RookieFightScene, ExitFightLoadingScene).
using config;
using PathologicalGames;
using protocol;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void RegisterFightScenes()
		{
			// The loading screens: the script's object is the whole screen (it destroys its own object when done).
			SceneTable.Register(GameBeh.FightLoadingScene, () => Add<FightLoadingSceneBeh>(null, "FightLoading"));
			SceneTable.Register(GameBeh.RookieLoadingScene, () => Add<RookieLoadingSceneBeh>(null, "RookieLoading"));
			SceneTable.Register(GameBeh.ExistFightLoadingScene, () => Add<ExitFightLoadingSceneBeh>(null, "ExitFightLoading"));
			SceneTable.Register(GameBeh.FightScene, () => FightParts.FightScene(false));
			SceneTable.Register(GameBeh.StarFightScene, () => FightParts.FightScene(true));
			SceneTable.Register(GameBeh.RookieFightScene, FightParts.RookieFightScene);
			// The hero model of the packaged hero bundle (BaseHeroConfig ModelId Hero01): the prefab the fight
			// instantiates for each player.
			Prefabs.Register("Hero01", FightParts.Hero);
			// The quick chat's entries (Prefabs/Fight/Text and Brow): a tap sends the entry to the chat panel.
			Prefabs.Register("Text", root => FightParts.DialogueItem(root, true));
			Prefabs.Register("Brow", root => FightParts.DialogueItem(root, false));
		}

		// The parts of the fight scenes: the board (Fight2dSceneBeh, its cameras, the tile layer with its 32 tiles,
		// the cash piles and the flying-cash pool) and the UI (the scene script, the four player panels and the
		// panels the fight calls into). Panels the code shows itself start inactive, as they wake on first show.
		static partial class FightParts
		{
			// The board of the packaged map 302 (FightingPointConfig P302_00 .. P302_31), tile by tile: the layout
			// the fight's fixed monopoly groups (FightModule.InitMonopolyData) and the teaching are written for.
			static readonly TileTypeEnum[] Board =
			{
				TileTypeEnum.start, TileTypeEnum.city, TileTypeEnum.change, TileTypeEnum.city,
				TileTypeEnum.view1, TileTypeEnum.city, TileTypeEnum.city, TileTypeEnum.city,
				TileTypeEnum.control, TileTypeEnum.view2, TileTypeEnum.city, TileTypeEnum.city,
				TileTypeEnum.gaming, TileTypeEnum.city, TileTypeEnum.view1, TileTypeEnum.city,
				TileTypeEnum.doubletime, TileTypeEnum.city, TileTypeEnum.view1, TileTypeEnum.city,
				TileTypeEnum.change, TileTypeEnum.city, TileTypeEnum.city, TileTypeEnum.city,
				TileTypeEnum.transmit, TileTypeEnum.view2, TileTypeEnum.city, TileTypeEnum.city,
				TileTypeEnum.change, TileTypeEnum.city, TileTypeEnum.tax, TileTypeEnum.city
			};

			// FightScene (world map) and StarFightScene (star map: the star map object with the black hole and the
			// tax reward, the stone gamble and the star resorts).
			internal static void FightScene(bool starMap)
			{
				Camera uiCam;
				GameObject ui = UIRoot(out uiCam);
				Fight2dSceneBeh fight2d = Fight2d(uiCam, starMap);
				UIFightSceneBeh scene = Add<UIFightSceneBeh>(ui, "UIFightScene");
				GameObject s = scene.gameObject;
				scene.gameCam = fight2d.followCamera.GetComponent<Camera>();
				scene.uiCam = uiCam;
				scene.fight2dSceneBeh = fight2d;
				scene.tileLayerBeh = fight2d.tileLayerBeh;

				scene.rollDicePanelBeh = Add<FightRollDicePanelBeh>(s, "RollDicePanel", false);
				scene.rollEffectPanelBeh = Add<FightRollEfectPanelBeh>(s, "RollEffectPanel", false);
				scene.buildPanelBeh = Add<FightBuildPanelBeh>(s, "BuildPanel", false);
				scene.buildPanelBeh.levelBuildingInfoArr = BuildingInfoItems(scene.buildPanelBeh.gameObject, scene.buildPanelBeh);
				scene.buildLandmarkPanelBeh = Add<FightBuildLandmarkPanelBeh>(s, "BuildLandmarkPanel", false);
				scene.buildScenicPanelBeh = starMap
					? Add<FightStarBuildScenicPanelBeh>(s, "BuildScenicPanel", false)
					: Add<FightBuildScenicPanelBeh>(s, "BuildScenicPanel", false);
				scene.payChoicePanelBeh = Add<FightPayChoicePanelBeh>(s, "PayChoicePanel", false);
				scene.inPrisonChoicePanelBeh = Add<FightInPrisonChoicePanelBeh>(s, "InPrisonChoicePanel", false);
				scene.chooseCardPanelBeh = Add<FightChooseCardPanelBeh>(s, "ChooseCardPanel", false);
				scene.useCardChoicePanelBeh = Add<FightUseCardChoicePanelBeh>(s, "UseCardChoicePanel", false);
				scene.buyTileChoicePanelBeh = Add<FightBuyTileChoicePanelBeh>(s, "BuyTileChoicePanel", false);
				scene.takeOverTilePanelBeh = Add<FightTakeOverPanelBeh>(s, "TakeOverPanel", false);
				scene.commonChancePanelBeh = Add<FightCommonChancePanelBeh>(s, "CommonChancePanel", false);
				scene.giveCardChoicePanelBeh = Add<FightGiveCardChoicePanelBeh>(s, "GiveCardChoicePanel", false);
				scene.gamblePanelBeh = starMap
					? (BaseFightGambleBeh)Add<FightGambleStarBeh>(s, "GamblePanel", false)
					: Add<FightGambleBombPanelBeh>(s, "GamblePanel", false);
				scene.giveBuildingPanelBeh = Add<FightGiveBuildingPanelBeh>(s, "GiveBuildingPanel", false);
				scene.settlePanelBeh = Add<FightSettlePanelBeh>(s, "SettlePanel", false);
				scene.statusNoticePanelBeh = Add<FightStatusNoticePanelBeh>(s, "StatusNoticePanel", false);
				scene.taxPanelBeh = Add<FightTaxInfoPanelBeh>(s, "TaxPanel", false);
				scene.abilityPanel = Add<FightAbilityPanelBeh>(s, "AbilityPanel");
				// An ability's sign shows when it works.
				scene.abilityPanel.diceAbilityGO = Child(scene.abilityPanel.gameObject, "DiceAbility", false);
				scene.abilityPanel.gambleAbilityGO = Child(scene.abilityPanel.gameObject, "GambleAbility", false);
				scene.abilityPanel.goldCardAbilityGO = Child(scene.abilityPanel.gameObject, "GoldCardAbility", false);

				scene.tileUIPanelBeh = Add<FightTileUIPanelBeh>(s, "TileUIPanel", false);
				scene.blackHolePanelBeh = Add<FightBlackHolePanelBeh>(s, "BlackHolePanel", false);
				scene.areaTilePanelBeh = Add<FightAreaTilePanelBeh>(s, "AreaTilePanel", false);
				scene.areaTilePanelBeh.buildingInfoArr = Labels(scene.areaTilePanelBeh.gameObject, "BuildingInfo", 4);
				scene.areaTilePanelBeh.levelBuildCostLabelArr = Labels(scene.areaTilePanelBeh.gameObject, "LevelBuildCost", 5);
				scene.scenicTilePanelBeh = Add<FightScenicTilePanelBeh>(s, "ScenicTilePanel", false);
				scene.scenicTilePanelBeh.desLabels = Labels(scene.scenicTilePanelBeh.gameObject, "Des", 3);
				scene.scenicTilePanelBeh.levelBuildCostLabelArr = Labels(scene.scenicTilePanelBeh.gameObject, "LevelBuildCost", 3);
				scene.commonTilePanelBeh = Add<FightCommonTilePanelBeh>(s, "CommonTilePanel", false);
				// A tile's details (tap a tile): a city or resort can be recommended to the team.
				GameObject area = scene.areaTilePanelBeh.gameObject;
				Button(area, "RecommendCityButton", area, "OnRecommendButtonClick");
				Button(area, "AreaTileCloseButton", area, "OnCloseButtonClick");
				GameObject resort = scene.scenicTilePanelBeh.gameObject;
				Button(resort, "RecommendResortButton", resort, "OnRecommendButtonClick");
				Button(resort, "ResortTileCloseButton", resort, "OnCloseButtonClick");
				GameObject common = scene.commonTilePanelBeh.gameObject;
				Button(common, "CommonTileCloseButton", common, "OnCloseButtonClick");
				// The way out of a fight against the computer (it shows only there) and its confirmation.
				FightAIExistPanelBeh exist = Add<FightAIExistPanelBeh>(s, "AIExistPanel", false);
				Button(exist.gameObject, "AIExistOKButton", exist.gameObject, "ExistBtnClick");
				Button(exist.gameObject, "AIExistCancelButton", exist.gameObject, "CancelBtnClick");
				GameObject leave = Child(s, "AIExistButton");
				leave.AddComponent<BoxCollider>();
				leave.AddComponent<FightAIExistClick>().existPanelBeh = exist;

				scene.playerUIArr = PlayerUIs(s, fight2d.playerCashArr);
				scene.playerDetailedInfoPanel = Add<FightPlayerDetailedInfoPanelBeh>(s, "PlayerDetailedInfoPanel", false);
				// The room info (time, rounds, room asset) is 2D Toolkit text on its own background sprite, on the board.
				scene.roomInfoPanel = Add<FightRoomInfoPanel>(fight2d.gameObject, "RoomInfoPanel");
				scene.roomInfoPanel.gameObject.AddComponent<tk2dSprite>();
				scene.monopolyTipsPanel = Add<FightMonopolyTipsBeh>(s, "MonopolyTipsPanel", false);
				scene.autoPlayPanelBeh = Add<FightAutoPlayPanelBeh>(s, "AutoPlayPanel", false);
				scene.fightTimeBeh = Add<FightTimeScript>(s, "FightTime");
				scene.dialoguePanelBeh = Add<FightDialoguePanelBeh>(s, "DialoguePanel", false);
				scene.commonUIPanelBeh = Add<FightCommonUIBeh>(s, "CommonUIPanel");
				// The chat button opens the quick chat (its phrases and emoticons come from the Text and Brow
				// prefabs, registered with the hero).
				GameObject dialogue = Button(s, "DialogueButton", s, "DialogueClick");
				dialogue.GetComponent<UIButtonMessage>().target = dialogue;
				dialogue.AddComponent<FightDialogueClick>().dialoguePanelBeh = scene.dialoguePanelBeh;
				scene.dialogueBtn = dialogue.AddComponent<UIButton>();
				GameObject chat = scene.dialoguePanelBeh.gameObject;
				Button(chat, "EmoticonTabButton", chat, "BrowClick");
				Button(chat, "PhraseTabButton", chat, "CharClick");
				Button(chat, "DialogueCloseButton", chat, "CloseClick");
				scene.quitFightBtn = Add<UIButton>(s, "QuitFightButton");
				Buttons(scene);
			}

			// The buttons of the panels a player answers (a click calls the panel's listener).
			static void Buttons(UIFightSceneBeh scene)
			{
				// The start cards: each card is its button with the card's script and animation.
				FightChooseCardPanelBeh cards = scene.chooseCardPanelBeh;
				cards.firstButton = Card(cards, "FirstCardButton", "OnFirstCardButtonClick");
				cards.secondButton = Card(cards, "SecondCardButton", "OnSecondCardButtonClick");
				cards.thirdButton = Card(cards, "ThirdCardButton", "OnThirdCardButtonClick");
				cards.fourthButton = Card(cards, "FourthCardButton", "OnFourthCardButtonClick");

				// The roll: the roll button is held (press) and let go (release), the force bar's swing giving
				// the force; odd and even are the dice control. The test number under the button is 0: no
				// number forced.
				FightRollDicePanelBeh roll = scene.rollDicePanelBeh;
				GameObject r = roll.gameObject;
				roll.rollButton = RollButton(r, "RollButton");
				roll.oddButton = ImageButton(Button(r, "OddButton", r, "OnOddButtonRelease"));
				roll.evenButton = ImageButton(Button(r, "EvenButton", r, "OnEvenButtonRelease"));
				roll.testLabel = Add<UILabel>(r, "TestNumber");
				roll.testLabel.text = "0";

				GameObject build = scene.buildPanelBeh.gameObject;
				Button(build, "BuildButton", build, "OnBuildButtonClick");
				Button(build, "BuildCloseButton", build, "OnCloseButtonClick");
				GameObject landmark = scene.buildLandmarkPanelBeh.gameObject;
				Button(landmark, "LandmarkBuildButton", landmark, "OnBuildButtonClick");
				Button(landmark, "LandmarkCloseButton", landmark, "OnCloseButtonClick");
				GameObject scenic = scene.buildScenicPanelBeh.gameObject;
				Button(scenic, "ScenicBuildButton", scenic, "OnBuildButtonClick");
				Button(scenic, "ScenicCloseButton", scenic, "OnCloseButtonClick");
				GameObject takeOver = scene.buyTileChoicePanelBeh.gameObject;
				Button(takeOver, "TakeOverOKButton", takeOver, "OnOKButtonClick");
				Button(takeOver, "TakeOverCancelButton", takeOver, "OnCancelButtonClick");
				// Paying what the cash does not cover: sell tiles, take a loan (its panel tells the price) or go
				// broke (its panel asks again); OK pays by the tiles chosen.
				FightPayChoicePanelBeh pay = scene.payChoicePanelBeh;
				GameObject p = pay.gameObject;
				pay.saleTileButton = Button(p, "SaleTileButton", p, "OnSaleButtonClick").AddComponent<UIButton>();
				pay.loanButton = Button(p, "LoanButton", p, "OnLoanButtonClick").AddComponent<UIButton>();
				Button(p, "BrokeButton", p, "OnBrokeButtonClick");
				pay.okButton = Button(p, "PayOKButton", p, "OnOKButtonClick").AddComponent<UIButton>();
				pay.loanPanel = Add<FightLoadPanel>(p, "LoanPanel", false);
				Button(pay.loanPanel.gameObject, "LoanOKButton", pay.loanPanel.gameObject, "LoanClick");
				Button(pay.loanPanel.gameObject, "LoanCloseButton", pay.loanPanel.gameObject, "CloseClick");
				pay.brokePanel = Add<FightBrokePanel>(p, "BrokePanel", false);
				Button(pay.brokePanel.gameObject, "BrokeOKButton", pay.brokePanel.gameObject, "BrokeClick");
				Button(pay.brokePanel.gameObject, "BrokeCloseButton", pay.brokePanel.gameObject, "CloseClick");
				GameObject tax = scene.taxPanelBeh.gameObject;
				Button(tax, "TaxOKButton", tax, "OnTaxOKButtonClick");

				GameObject prison = scene.inPrisonChoicePanelBeh.gameObject;
				Button(prison, "PrisonRollButton", prison, "OnRollDiceButtonClick");
				scene.inPrisonChoicePanelBeh.payRansomButton = Button(prison, "PayRansomButton", prison, "OnPayRansomButtonClick").AddComponent<UIButton>();
				scene.inPrisonChoicePanelBeh.useBailCardButton = Button(prison, "BailCardButton", prison, "OnUseBailCardButtonClick").AddComponent<UIButton>();
				// The prompt over the board while the player picks a tile (a tap on a raised tile), and its cancel.
				Button(scene.tileUIPanelBeh.gameObject, "TileCancelButton", scene.tileUIPanelBeh.gameObject, "OnCancelButtonClick");
				Button(scene.blackHolePanelBeh.gameObject, "BlackHoleCancelButton", scene.blackHolePanelBeh.gameObject, "OnCancelButtonClick");
				Gamble(scene.gamblePanelBeh);

				// A player's details (tap the player's icon), with auto play for oneself; the auto play sign turns
				// it off again.
				GameObject details = scene.playerDetailedInfoPanel.gameObject;
				scene.playerDetailedInfoPanel.AutoPlayButton = Button(details, "AutoPlayButton", details, "OnAutoPlayButtonClick").AddComponent<UIButton>();
				scene.playerDetailedInfoPanel.AddFriendButton = Button(details, "AddFriendButton", details, "OnAddFriendButtonClick").AddComponent<UIButton>();
				Button(details, "DetailedInfoCloseButton", details, "OnCloseButtonClick");
				// The hero's three shown abilities, a row each (its bar and labels are found by name).
				HeroPropertyScript property = Add<HeroPropertyScript>(details, "PropertyPanel");
				property.property = new GameObject[3];
				for (int i = 0; i < 3; i++)
				{
					property.property[i] = Child(property.gameObject, "Property" + i);
				}
				scene.playerDetailedInfoPanel.propertyPanel = property;
				GameObject auto = scene.autoPlayPanelBeh.gameObject;
				scene.autoPlayPanelBeh.autoBtn = Button(auto, "CancelAutoPlayButton", auto, "OnAutoPlayButtonClick");

				// The chance cards: OK on the card; a card given (accept or refuse; close when another player's);
				// a card to use now or keep; the rival to give a building to (a button per seat).
				GameObject chance = scene.commonChancePanelBeh.gameObject;
				Button(chance, "ChanceOKButton", chance, "OnOKButtonClick");
				FightGiveCardChoicePanelBeh give = scene.giveCardChoicePanelBeh;
				GameObject gc = give.gameObject;
				give.acceptButton = Button(gc, "AcceptCardButton", gc, "OnAcceptButtonClick").AddComponent<UIButton>();
				give.refuseButton = Button(gc, "RefuseCardButton", gc, "OnRefuseButtonClick").AddComponent<UIButton>();
				give.closeButton = Button(gc, "GiveCardCloseButton", gc, "OnCloseButtonClick").AddComponent<UIButton>();
				GameObject use = scene.useCardChoicePanelBeh.gameObject;
				Button(use, "UseCardButton", use, "OnUseButtonClick");
				Button(use, "KeepCardButton", use, "OnCancelButtonClick");
				FightGiveBuildingPanelBeh building = scene.giveBuildingPanelBeh;
				GameObject gb = building.gameObject;
				building.p1Button = Button(gb, "GiveToP1Button", gb, "OnP1ButtonClick").AddComponent<UIButton>();
				building.p2Button = Button(gb, "GiveToP2Button", gb, "OnP2ButtonClick").AddComponent<UIButton>();
				building.p3Button = Button(gb, "GiveToP3Button", gb, "OnP3ButtonClick").AddComponent<UIButton>();
				building.p4Button = Button(gb, "GiveToP4Button", gb, "OnP4ButtonClick").AddComponent<UIButton>();

				GameObject settle = scene.settlePanelBeh.gameObject;
				Button(settle, "SettleExitButton", settle, "OnExitButtonClick");
				scene.settlePanelBeh.avoidCupButton = Button(settle, "AvoidCupButton", settle, "OnAvoidCupButtonClick").AddComponent<UIButton>();
			}

			// The gamble: left and right (the bombs' wires, or the stones), stop (take the winnings), and the
			// three stakes (the panel tells them by the names Stake1Btn..Stake3Btn).
			static void Gamble(BaseFightGambleBeh gamble)
			{
				GameObject g = gamble.gameObject;
				gamble.leftBtn = ImageButton(Button(g, "GambleLeftButton", g, "OnLeftButtonClick"));
				gamble.rightBtn = ImageButton(Button(g, "GambleRightButton", g, "OnRightButtonClick"));
				gamble.stopBtn = ImageButton(Button(g, "GambleStopButton", g, "OnStopBtnClick"));
				GambleStakeListBeh stakes = Add<GambleStakeListBeh>(g, "StakeList");
				stakes.stakeButtonArr = new UIButton[3];
				stakes.stakeLabelArr = new UILabel[3];
				stakes.stakeSelectedBGGOArr = new GameObject[3];
				stakes.selectLabelArr = new UILabel[3];
				for (int i = 0; i < 3; i++)
				{
					GameObject stake = Button(stakes.gameObject, "Stake" + (i + 1) + "Btn", g, "OnStakeChoiceClick");
					stakes.stakeButtonArr[i] = stake.AddComponent<UIButton>();
					stakes.stakeLabelArr[i] = stake.AddComponent<UILabel>();
					stakes.stakeSelectedBGGOArr[i] = Child(stake, "Selected", false);
					stakes.selectLabelArr[i] = Add<UILabel>(stakes.stakeSelectedBGGOArr[i], "SelectedStake");
				}
				gamble.stakeListBeh = stakes;
			}

			// A button drawn by its sprite (the image button shows its state there).
			static UIImageButton ImageButton(GameObject button)
			{
				button.AddComponent<UISprite>();
				return button.AddComponent<UIImageButton>();
			}

			static UIButton Card(FightChooseCardPanelBeh panel, string name, string function)
			{
				// Each card sits on its own holder, which the panel places and a card not first fades out.
				GameObject holder = Child(panel.gameObject, name.Replace("Button", ""));
				holder.AddComponent<TweenAlpha>().enabled = false;
				GameObject card = Button(holder, name, panel.gameObject, function);
				card.AddComponent<FightChooseCardScript>();
				// The scale clip of a card another player picked.
				card.AddComponent<Animation>();
				return card.AddComponent<UIButton>();
			}

			// The UI root with its camera (Camera and NGUI's UICamera).
			static GameObject UIRoot(out Camera uiCam)
			{
				GameObject root = new GameObject("UI Root");
				root.AddComponent<UIRoot>();
				GameObject cam = Child(root, "Camera");
				uiCam = cam.AddComponent<Camera>();
				cam.AddComponent<UICamera>();
				return root;
			}

			// The 2D board: the fight camera (followed by the camera moves, with the zoom animation), the effect
			// camera, the tile layer, the four cash piles and the flying-cash pool; the star map object on the star map.
			static Fight2dSceneBeh Fight2d(Camera uiCam, bool starMap)
			{
				Fight2dSceneBeh fight2d = Add<Fight2dSceneBeh>(null, "Fight2dScene");
				GameObject s = fight2d.gameObject;
				GameObject cam = Child(s, "FightCamera");
				Camera gameCam = cam.AddComponent<Camera>();
				fight2d.tk2dCam = cam.AddComponent<tk2dCamera>();
				fight2d.cameraAnim = cam.AddComponent<Animation>();
				fight2d.followCamera = cam.AddComponent<FollowCameraBeh>();
				GameObject effect = Child(s, "EffectCamera");
				effect.AddComponent<Camera>();
				fight2d.effectCam = effect.AddComponent<tk2dCamera>();

				TileLayerBeh layer = Add<TileLayerBeh>(s, "TileLayer");
				layer.fight2dCamera = gameCam;
				layer.uiCamera = uiCam;
				for (int i = 0; i < Board.Length; i++)
				{
					Tile(layer.gameObject, i, Board[i], starMap);
				}
				fight2d.tileLayerBeh = layer;

				fight2d.playerCashArr = new PlayerCashBeh[4];
				for (int i = 0; i < 4; i++)
				{
					fight2d.playerCashArr[i] = PlayerCash(s, i);
				}
				FlyCashPool(s);

				if (starMap)
				{
					StarMapBeh star = Add<StarMapBeh>(s, "StarMap");
					// The black hole's ends and the tax reward's cash pile show when the fight puts them there.
					star.blackHole = Add<BlackHoleBeh>(star.gameObject, "BlackHole");
					star.blackHole.blackHoleEntrance = Add<BlackHoleEntranceBeh>(star.blackHole.gameObject, "Entrance", false);
					star.blackHole.blackHoleExport = Add<BlackHoleExportBeh>(star.blackHole.gameObject, "Exit", false);
					star.taxReward = Add<TaxRewardBeh>(star.gameObject, "TaxReward");
					star.taxReward.cashHeapGO = Child(star.taxReward.gameObject, "CashHeap", false);
				}
				return fight2d;
			}

			// Tile<index> (the tile layer finds its tiles by that name; `click Tile<index>` is a tap on it): the tile
			// class of its point type, its index, its hidden marks, the state machine with its states, and on a
			// build tile the buildings.
			static void Tile(GameObject layer, int index, TileTypeEnum type, bool starMap)
			{
				GameObject go = Child(layer, TileLayerBeh.Tile + index);
				// A place of its own on the board (the art's layout is not kept): one step along x per tile.
				go.transform.localPosition = new Vector3(index, 0, 0);
				AbsTileBeh tile = TileScript(go, type);
				tile.tileIndex = index;
				// The odd/even and recommendation marks show only when the fight calls for them.
				tile.oddEvenSprite = Add<tk2dSprite>(go, "OddEvenTips", false);
				tile.recommendSprite = Add<tk2dSprite>(go, "RecommendTips", false);
				TileStateMachineBeh machine = go.AddComponent<TileStateMachineBeh>();
				machine.tileBeh = tile;
				machine.normalState = State<TileNormalStateBeh>(go, tile);
				machine.inputableState = State<TileInputableStateBeh>(go, tile);
				machine.unInputableState = State<TileUnInputableStateBeh>(go, tile);
				machine.upBackState = State<TileUpBackStateBeh>(go, tile);
				tile.tileStateMachine = machine;

				AbsBuildTileBeh buildTile = tile as AbsBuildTileBeh;
				if (buildTile != null)
				{
					buildTile.buildingManager = Buildings(go, buildTile, type, starMap);
				}
			}

			static AbsTileBeh TileScript(GameObject go, TileTypeEnum type)
			{
				switch (type)
				{
					case TileTypeEnum.start: return go.AddComponent<StartTileBeh>();
					case TileTypeEnum.city: return go.AddComponent<AreaBuildTileBeh>();
					case TileTypeEnum.gaming: return go.AddComponent<GameTileBeh>();
					case TileTypeEnum.view1:
					case TileTypeEnum.view2: return go.AddComponent<ScenicBuildTileBeh>();
					case TileTypeEnum.control: return go.AddComponent<PrisonTileBeh>();
					case TileTypeEnum.change: return go.AddComponent<ChanceTileBeh>();
					case TileTypeEnum.transmit: return go.AddComponent<TransportTileBeh>();
					case TileTypeEnum.tax: return go.AddComponent<TaxTileBeh>();
					default: return go.AddComponent<CelebrationTileBeh>();
				}
			}

			static T State<T>(GameObject go, AbsTileBeh tile) where T : AbsTileStateBeh
			{
				T state = go.AddComponent<T>();
				state.tileBeh = tile;
				return state;
			}

			// A city: land (with its flag), three houses and the landmark. A resort: three levels (the first is
			// the flagged world resort, or the star resort on the star map).
			static AbsBuildingManager Buildings(GameObject tile, AbsBuildTileBeh buildTile, TileTypeEnum type, bool starMap)
			{
				if (type == TileTypeEnum.city)
				{
					AreaBuildingManager area = Add<AreaBuildingManager>(tile, "Buildings");
					GameObject a = area.gameObject;
					area.buildTileBeh = buildTile;
					area.level1BuildingBeh = Building<LandAreaBuildingBeh>(a, "Land");
					area.level2BuildingBeh = Building<BaseAreaBuildingBeh>(a, "House1");
					area.level3BuildingBeh = Building<BaseAreaBuildingBeh>(a, "House2");
					area.level4BuildingBeh = Building<BaseAreaBuildingBeh>(a, "House3");
					area.level5BuildingBeh = Building<LandmarkAreaBuildingBeh>(a, "Landmark");
					return area;
				}
				ScenicBuildingManager scenic = Add<ScenicBuildingManager>(tile, "Buildings");
				GameObject r = scenic.gameObject;
				scenic.buildTileBeh = buildTile;
				scenic.level1BuildingBeh = starMap
					? (BaseScenicBuildingBeh)Building<StarScenicBuildingBeh>(r, "Resort1")
					: Building<WorldScenicBuildingBeh>(r, "Resort1");
				scenic.level2BuildingBeh = Building<ScenicLv2BuildingBeh>(r, "Resort2");
				scenic.level3BuildingBeh = Building<ScenicLv3BuildingBeh>(r, "Resort3");
				return scenic;
			}

			// A building and its sprite (with the Animation its build and destroy clips play on).
			static T Building<T>(GameObject parent, string name) where T : AbsBuildingBeh
			{
				T building = Add<T>(parent, name);
				GameObject sprite = Child(building.gameObject, "Sprite");
				building.sprite = sprite.AddComponent<tk2dSprite>();
				sprite.AddComponent<Animation>();
				return building;
			}

			// A player's cash pile on the board: CashBeh shows up to CashCount bills.
			static PlayerCashBeh PlayerCash(GameObject parent, int i)
			{
				PlayerCashBeh cash = Add<PlayerCashBeh>(parent, "PlayerCash" + (i + 1));
				cash.cashBeh = Add<CashBeh>(cash.gameObject, "Cash");
				cash.cashBeh.cashSpriteArr = new tk2dSprite[CashBeh.CashCount];
				for (int j = 0; j < CashBeh.CashCount; j++)
				{
					cash.cashBeh.cashSpriteArr[j] = Add<tk2dSprite>(cash.cashBeh.gameObject, "Cash" + j);
				}
				return cash;
			}

			// The pool the flying cash spawns from (PoolManager names it "FlyCashPool") and its heap prefab, an
			// inactive object with 15 bills and their shadows.
			static void FlyCashPool(GameObject parent)
			{
				GameObject go = Child(parent, FlyCashPoolBeh.FlyCashPoolName);
				go.AddComponent<SpawnPool>().poolName = FlyCashPoolBeh.FlyCashPoolName;
				FlyCashPoolBeh pool = go.AddComponent<FlyCashPoolBeh>();
				FlyCashHeapBeh heap = Add<FlyCashHeapBeh>(go, "FlyCashHeap", false);
				heap.cashAnimationArr = new Animation[15];
				heap.cashShadowAnimationArr = new Animation[15];
				for (int i = 0; i < 15; i++)
				{
					heap.cashAnimationArr[i] = Add<Animation>(heap.gameObject, "Cash" + i);
					heap.cashShadowAnimationArr[i] = Add<Animation>(heap.gameObject, "CashShadow" + i);
				}
				pool.flyCashHeapTrans = heap.transform;
			}

			// PlayerUI1..4 (the scene script links the local player to the fourth); each sits at its seat P1..P4.
			static FightPlayerUIBeh[] PlayerUIs(GameObject parent, PlayerCashBeh[] cashArr)
			{
				FightPlayerUIBeh[] arr = new FightPlayerUIBeh[4];
				for (int i = 0; i < 4; i++)
				{
					FightPlayerUIBeh p = Add<FightPlayerUIBeh>(parent, "PlayerUI" + (i + 1));
					GameObject go = p.gameObject;
					p.playerUIPos = (PlayerEnum)i;
					p.playerCash = cashArr[i];
					p.playerInfoPanel = Add<FightPlayerInfoPanelBeh>(go, "PlayerInfoPanel");
					// The player's icon (tap: the player's details) and, once broke, the way out of the fight.
					GameObject info = p.playerInfoPanel.gameObject;
					p.playerInfoPanel.allButton = Button(info, "PlayerIcon" + (i + 1), info, "OnIconButtonClick").AddComponent<UIButton>();
					p.playerInfoPanel.brokenExitButtonGO = Button(info, "BrokenExitButton", info, "OnExitButtonClick");
					p.playerInfoPanel.brokenExitButtonGO.SetActive(false);
					FightPlayerCashScrollBeh scroll = Add<FightPlayerCashScrollBeh>(p.playerInfoPanel.gameObject, "CashScroll");
					scroll.gainCashScroll = Add<CashScrollBeh>(scroll.gameObject, "GainCashScroll", false);
					scroll.payCashScroll = Add<CashScrollBeh>(scroll.gameObject, "PayCashScroll", false);
					p.playerInfoPanel.cashScroll = scroll;
					HeadBubblePanelBeh bubble = Add<HeadBubblePanelBeh>(go, "BubblePanel");
					bubble.dialogPanel = Add<HeadDialogPanelBeh>(bubble.gameObject, "DialogPanel", false);
					bubble.messagePanel = Add<HeadMessagePanelBeh>(bubble.gameObject, "MessagePanel", false);
					bubble.payCashPanel = Add<HeadPayCashPanelBeh>(bubble.gameObject, "PayCashPanel", false);
					bubble.gainCashPanel = Add<HeadGainCashPanelBeh>(bubble.gameObject, "GainCashPanel", false);
					p.bubblePanel = bubble;
					p.useItemPanel = Add<FightUseItemPanelBeh>(go, "UseItemPanel", false);
					// The item's notice slides in.
					p.useItemPanel.gameObject.AddComponent<TweenPosition>().enabled = false;
					p.additionPanel = Add<FightAdditionPanelBeh>(go, "AdditionPanel", false);
					p.useCardPanel = Add<FightUseCardBeh>(go, "UseCardPanel", false);
					arr[i] = p;
				}
				return arr;
			}

			// The hero prefab: HeroBeh with its sprites (body and cloth, each with its animator and the select
			// fade), the jump animation with its events, the shadow, the head bubble anchor, the buff sprite and
			// the state machine with its states. The dice, foot halo and follow effect are made by HeroBeh.Init;
			// the player panels are linked by the fight UI.
			internal static void Hero(GameObject root)
			{
				HeroBeh hero = root.AddComponent<HeroBeh>();
				hero.bodySprite = Add<tk2dSprite>(root, "Body");
				hero.bodySpriteAnimator = hero.bodySprite.gameObject.AddComponent<tk2dSpriteAnimator>();
				hero.bodySprite.gameObject.AddComponent<Animation>();
				hero.clothSprite = Add<tk2dSprite>(root, "Cloth");
				hero.clothSpriteAnimator = hero.clothSprite.gameObject.AddComponent<tk2dSpriteAnimator>();
				hero.clothSprite.gameObject.AddComponent<Animation>();
				hero.heroShadowSprite = Add<tk2dSprite>(root, "Shadow");
				hero.heroHeadBubbleTrans = Child(root, "HeadBubble").transform;
				hero.buffSprite = Add<tk2dSprite>(root, "Buff");

				// The jump clips call the listener at the top of the jump (the hero lands on the next tile) and at
				// the fall; the big jump over the start tile takes twice as long.
				hero.baseAnim = root.AddComponent<Animation>();
				root.AddComponent<HeroAnimationListener>().hero = hero;
				Jump(root, HeroMoveStateBeh.HeroJumpAnim, 0.3f);
				Jump(root, HeroMoveStateBeh.HeroBigJumpAnim, 0.6f);

				HeroStateMachineBeh machine = Add<HeroStateMachineBeh>(root, "StateMachine");
				GameObject m = machine.gameObject;
				machine.heroBeh = hero;
				machine.idleState = HeroState<HeroIdleStateBeh>(m, hero);
				machine.selectedState = HeroState<HeroSelectedStateBeh>(m, hero);
				machine.operateState = HeroState<HeroOperateStateBeh>(m, hero);
				machine.rollState = HeroState<HeroRollStateBeh>(m, hero);
				machine.moveState = HeroState<HeroMoveStateBeh>(m, hero);
				machine.payCashState = HeroState<HeroPayStateBeh>(m, hero);
				machine.happyCashState = HeroState<HeroHappyStateBeh>(m, hero);
				machine.brokeState = HeroState<HeroBrokeStateBeh>(m, hero);
				hero.heroStateMachine = machine;
			}

			internal static void DialogueItem(GameObject root, bool text)
			{
				root.AddComponent<BoxCollider>();
				UIButtonMessage message = root.AddComponent<UIButtonMessage>();
				message.functionName = "OnContentClick";
				FightDialogueItemBeh item = root.AddComponent<FightDialogueItemBeh>();
				if (text) item.label = Add<UILabel>(root, "Label");
				else item.icon = Add<UISprite>(root, "Icon");
			}

			static T HeroState<T>(GameObject go, HeroBeh hero) where T : AbsHeroStateBeh
			{
				T state = go.AddComponent<T>();
				state.heroBeh = hero;
				return state;
			}

			static void Jump(GameObject root, string clip, float length)
			{
				root.GetComponent<Animation>().AddClip(new AnimationClip { name = clip, length = length }, clip);
				ClipEvents events = root.AddComponent<ClipEvents>();
				events.clip = clip;
				events.times = new[] { length / 2, length };
				events.functions = new[] { "JumpToppestCallback", "JumpFallDownCallback" };
			}

			// The build panel's four level rows (land, then the three houses).
			static FightBuildingInfoItemBeh[] BuildingInfoItems(GameObject panel, FightBuildPanelBeh buildPanel)
			{
				FightBuildingInfoItemBeh[] items = new FightBuildingInfoItemBeh[4];
				for (int i = 0; i < items.Length; i++)
				{
					items[i] = Add<FightBuildingInfoItemBeh>(panel, "LevelBuildingInfo" + (i + 1));
					items[i].buildPanel = buildPanel;
				}
				return items;
			}

		}
	}

	// The events of an animation clip on the same object (the clip's art holds them): while the clip plays,
	// each function is sent to the object when the clip's time passes its time.
	public class ClipEvents : MonoBehaviour
	{
		public string clip;
		public float[] times;
		public string[] functions;
		float start = -1f;
		int next;

		void Update()
		{
			Animation anim = GetComponent<Animation>();
			if (!anim.IsPlaying(clip))
			{
				// The clip may have ended between two frames: the events left are sent as it ends.
				if (start >= 0f) Send(float.MaxValue);
				start = -1f;
				return;
			}
			if (start < 0f)
			{
				start = Time.time - Time.deltaTime;
				next = 0;
			}
			Send((Time.time - start) * Mathf.Abs(anim[clip].speed));
		}

		void Send(float time)
		{
			while (next < times.Length && times[next] <= time)
			{
				SendMessage(functions[next++], SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
