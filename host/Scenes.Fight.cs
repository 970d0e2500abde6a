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
			SceneTable.Register(GameBeh.FightLoadingScene, () => FightParts.Add<FightLoadingSceneBeh>(null, "FightLoading"));
			SceneTable.Register(GameBeh.RookieLoadingScene, () => FightParts.Add<RookieLoadingSceneBeh>(null, "RookieLoading"));
			SceneTable.Register(GameBeh.ExistFightLoadingScene, () => FightParts.Add<ExitFightLoadingSceneBeh>(null, "ExitFightLoading"));
			SceneTable.Register(GameBeh.FightScene, () => FightParts.FightScene(false));
			SceneTable.Register(GameBeh.StarFightScene, () => FightParts.FightScene(true));
			SceneTable.Register(GameBeh.RookieFightScene, FightParts.RookieFightScene);
		}

		// The parts of the fight scenes: the board (Fight2dSceneBeh, its cameras, the tile layer with its 32 tiles,
		// the cash piles and the flying-cash pool) and the UI (the scene script, the four player panels and the
		// panels the fight calls into). Panels the code shows itself start inactive, as they wake on first show.
		static partial class FightParts
		{
			// The board of the packaged map 302 (FightingPointConfig P302_00 .. P302_31), tile by tile.
			static readonly TileTypeEnum[] Board =
			{
				TileTypeEnum.start, TileTypeEnum.city, TileTypeEnum.city, TileTypeEnum.city,
				TileTypeEnum.change, TileTypeEnum.city, TileTypeEnum.view1, TileTypeEnum.city,
				TileTypeEnum.control, TileTypeEnum.city, TileTypeEnum.city, TileTypeEnum.gaming,
				TileTypeEnum.city, TileTypeEnum.change, TileTypeEnum.city, TileTypeEnum.city,
				TileTypeEnum.doubletime, TileTypeEnum.city, TileTypeEnum.city, TileTypeEnum.city,
				TileTypeEnum.change, TileTypeEnum.city, TileTypeEnum.view2, TileTypeEnum.city,
				TileTypeEnum.transmit, TileTypeEnum.city, TileTypeEnum.city, TileTypeEnum.change,
				TileTypeEnum.city, TileTypeEnum.city, TileTypeEnum.tax, TileTypeEnum.city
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
				scene.buildScenicPanelBeh = Add<FightBuildScenicPanelBeh>(s, "BuildScenicPanel", false);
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

				scene.tileUIPanelBeh = Add<FightTileUIPanelBeh>(s, "TileUIPanel", false);
				scene.blackHolePanelBeh = Add<FightBlackHolePanelBeh>(s, "BlackHolePanel", false);
				scene.areaTilePanelBeh = Add<FightAreaTilePanelBeh>(s, "AreaTilePanel", false);
				scene.areaTilePanelBeh.buildingInfoArr = Labels(scene.areaTilePanelBeh.gameObject, "BuildingInfo", 4);
				scene.areaTilePanelBeh.levelBuildCostLabelArr = Labels(scene.areaTilePanelBeh.gameObject, "LevelBuildCost", 5);
				scene.scenicTilePanelBeh = Add<FightScenicTilePanelBeh>(s, "ScenicTilePanel", false);
				scene.scenicTilePanelBeh.desLabels = Labels(scene.scenicTilePanelBeh.gameObject, "Des", 3);
				scene.scenicTilePanelBeh.levelBuildCostLabelArr = Labels(scene.scenicTilePanelBeh.gameObject, "LevelBuildCost", 3);
				scene.commonTilePanelBeh = Add<FightCommonTilePanelBeh>(s, "CommonTilePanel", false);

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
				scene.dialogueBtn = Add<UIButton>(s, "DialogueButton");
				scene.quitFightBtn = Add<UIButton>(s, "QuitFightButton");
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
					star.blackHole = Add<BlackHoleBeh>(star.gameObject, "BlackHole");
					star.taxReward = Add<TaxRewardBeh>(star.gameObject, "TaxReward");
				}
				return fight2d;
			}

			// Tile<index> (the tile layer finds its tiles by that name): the tile class of its point type, its
			// index, the state machine with its states, and on a build tile the buildings.
			static void Tile(GameObject layer, int index, TileTypeEnum type, bool starMap)
			{
				GameObject go = Child(layer, TileLayerBeh.Tile + index);
				AbsTileBeh tile = TileScript(go, type);
				tile.tileIndex = index;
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
					p.additionPanel = Add<FightAdditionPanelBeh>(go, "AdditionPanel", false);
					p.useCardPanel = Add<FightUseCardBeh>(go, "UseCardPanel", false);
					arr[i] = p;
				}
				return arr;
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

			static UILabel[] Labels(GameObject parent, string name, int count)
			{
				UILabel[] labels = new UILabel[count];
				for (int i = 0; i < count; i++)
				{
					labels[i] = Add<UILabel>(parent, name + i);
				}
				return labels;
			}

			internal static GameObject Child(GameObject parent, string name, bool active = true)
			{
				GameObject go = new GameObject(name);
				if (parent != null) go.transform.SetParent(parent.transform, false);
				go.SetActive(active);
				return go;
			}

			internal static T Add<T>(GameObject parent, string name, bool active = true) where T : Component
			{
				return Child(parent, name, active).AddComponent<T>();
			}
		}
	}
}
