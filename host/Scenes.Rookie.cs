// The scene table's rookie teaching scene (RookieFightScene), on the fight scenes' board.
using config;
using PathologicalGames;
using protocol;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static partial class FightParts
		{
			// RookieFightScene: the same board (map 302, world map) with the teaching UI.
			internal static void RookieFightScene()
			{
				Camera uiCam;
				GameObject ui = UIRoot(out uiCam);
				Fight2dSceneBeh fight2d = Fight2d(uiCam, false);
				UIRookieFightSceneBeh scene = Add<UIRookieFightSceneBeh>(ui, "UIRookieFightScene");
				GameObject s = scene.gameObject;
				scene.gameCam = fight2d.followCamera.GetComponent<Camera>();
				scene.uiCam = uiCam;
				scene.fight2dScene = fight2d;
				scene.followCamera = fight2d.followCamera;
				// Hidden in the inspector but kept in the scene: the loading screen turns it on.
				scene.uiCamera = uiCam.GetComponent<UICamera>();
				scene.playerUIArr = PlayerUIs(s, fight2d.playerCashArr);

				scene.dialogPanel = Add<RookieTeachingDialogPanelBeh>(s, "DialogPanel", false);
				scene.rollDiceWithTipsPanel = Add<RookieRollDiceWithTipsPanelBeh>(s, "RollDiceWithTipsPanel", false);
				scene.rollDiceWithTipsPanel.dialog = scene.dialogPanel;
				scene.rollDicePanel = Add<RookieRollDicePanelBeh>(s, "RollDicePanel", false);
				scene.rollDicePanel.dialog = scene.dialogPanel;
				scene.rollEffectPanel = Add<RookieRollEffectPanelBeh>(s, "RollEffectPanel", false);
				scene.rollEffectPanel.rookieSceneBeh = scene;
				scene.diceControlLvUpPanel = Add<RookieDiceControlLvUpPanelBeh>(s, "DiceControlLvUpPanel", false);
				scene.buildPanel = Add<RookieBuildPanelBeh>(s, "BuildPanel", false);
				scene.buildPanel.dialog = scene.dialogPanel;
				// The items' fight build panel: a panel that never shows in the teaching.
				FightBuildPanelBeh itemsPanel = Add<FightBuildPanelBeh>(scene.buildPanel.gameObject, "FightBuildPanel", false);
				scene.buildPanel.levelBuildingInfoArr = BuildingInfoItems(scene.buildPanel.gameObject, itemsPanel);
				scene.buildScenicPanel = Add<RookieBuildScenicPanelBeh>(s, "BuildScenicPanel", false);
				scene.buildLandmarkPanel = Add<RookieBuildLandmarkPanelBeh>(s, "BuildLandmarkPanel", false);
				scene.buyTilePanel = Add<RookieBuyTilePanelBeh>(s, "BuyTilePanel", false);
				scene.takeOverPanel = Add<FightTakeOverPanelBeh>(s, "TakeOverPanel", false);
				scene.exitTeachingPanel = Add<RookieExitTeachingPanelBeh>(s, "ExitTeachingPanel", false);
				scene.finishTeachingPanel = Add<RookieFinishTeachingPanelBeh>(s, "FinishTeachingPanel", false);
				scene.abilityPanel = Add<FightAbilityPanelBeh>(s, "AbilityPanel");
				scene.exitButtonGO = Child(s, "ExitButton");
			}
		}
	}
}
