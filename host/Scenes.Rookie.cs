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

				scene.dialogPanel = Dialog(s);
				scene.rollDiceWithTipsPanel = Add<RookieRollDiceWithTipsPanelBeh>(s, "RollDiceWithTipsPanel", false);
				scene.rollDiceWithTipsPanel.dialog = scene.dialogPanel;
				scene.rollDiceWithTipsPanel.rollButton = RollButton(scene.rollDiceWithTipsPanel.gameObject, "RollWithTipsButton");
				// The four force slots of the bar (less, equal, greater, double): the one to stop in lights up.
				scene.rollDiceWithTipsPanel.forceLevelGOArr = new GameObject[4];
				for (int i = 0; i < 4; i++)
				{
					scene.rollDiceWithTipsPanel.forceLevelGOArr[i] = Child(scene.rollDiceWithTipsPanel.gameObject, "ForceLevel" + i, false);
				}
				scene.rollDicePanel = Add<RookieRollDicePanelBeh>(s, "RollDicePanel", false);
				scene.rollDicePanel.dialog = scene.dialogPanel;
				scene.rollDicePanel.rollButton = RollButton(scene.rollDicePanel.gameObject, "RollButton");
				scene.rollEffectPanel = Add<RookieRollEffectPanelBeh>(s, "RollEffectPanel", false);
				scene.rollEffectPanel.rookieSceneBeh = scene;
				scene.diceControlLvUpPanel = Add<RookieDiceControlLvUpPanelBeh>(s, "DiceControlLvUpPanel", false);
				// The dice-control count the panel counts up from.
				scene.diceControlLvUpPanel.diceControlLabel = Add<UILabel>(scene.diceControlLvUpPanel.gameObject, "DiceControl");
				scene.diceControlLvUpPanel.diceControlLabel.text = "0";
				scene.buildPanel = Add<RookieBuildPanelBeh>(s, "BuildPanel", false);
				scene.buildPanel.dialog = scene.dialogPanel;
				// The items' fight build panel: a panel that never shows in the teaching.
				FightBuildPanelBeh itemsPanel = Add<FightBuildPanelBeh>(scene.buildPanel.gameObject, "FightBuildPanel", false);
				scene.buildPanel.levelBuildingInfoArr = BuildingInfoItems(scene.buildPanel.gameObject, itemsPanel);
				Button(scene.buildPanel.gameObject, "BuildButton", scene.buildPanel.gameObject, "OnBuildButtonClick");
				scene.buildScenicPanel = Add<RookieBuildScenicPanelBeh>(s, "BuildScenicPanel", false);
				Button(scene.buildScenicPanel.gameObject, "BuildScenicButton", scene.buildScenicPanel.gameObject, "OnBuildButtonClick");
				scene.buildLandmarkPanel = Add<RookieBuildLandmarkPanelBeh>(s, "BuildLandmarkPanel", false);
				Button(scene.buildLandmarkPanel.gameObject, "BuildLandmarkButton", scene.buildLandmarkPanel.gameObject, "OnBuildButtonClick");
				scene.buyTilePanel = Add<RookieBuyTilePanelBeh>(s, "BuyTilePanel", false);
				Button(scene.buyTilePanel.gameObject, "BuyTileOKButton", scene.buyTilePanel.gameObject, "OnOKButtonClick");
				scene.takeOverPanel = Add<FightTakeOverPanelBeh>(s, "TakeOverPanel", false);
				scene.exitTeachingPanel = Add<RookieExitTeachingPanelBeh>(s, "ExitTeachingPanel", false);
				Button(scene.exitTeachingPanel.gameObject, "ExitTeachingOKButton", scene.exitTeachingPanel.gameObject, "OnOKButtonClick");
				Button(scene.exitTeachingPanel.gameObject, "ExitTeachingCancelButton", scene.exitTeachingPanel.gameObject, "OnCancelButtonClick");
				scene.finishTeachingPanel = Add<RookieFinishTeachingPanelBeh>(s, "FinishTeachingPanel", false);
				Button(scene.finishTeachingPanel.gameObject, "FinishTeachingOKButton", scene.finishTeachingPanel.gameObject, "OnOKButtonClick");
				scene.abilityPanel = Add<FightAbilityPanelBeh>(s, "AbilityPanel");
				scene.exitButtonGO = Button(s, "ExitButton", s, "OnExitButtonClick");
			}

			// The teaching's dialog: the label writes itself out and then shows the continue button.
			static RookieTeachingDialogPanelBeh Dialog(GameObject parent)
			{
				RookieTeachingDialogPanelBeh dialog = Add<RookieTeachingDialogPanelBeh>(parent, "DialogPanel", false);
				GameObject go = dialog.gameObject;
				// It fades in as it shows and out as the player reads on.
				go.AddComponent<UIPanel>();
				dialog.dialogTweenAlpha = Fade(go);
				dialog.dialogLabel = Add<UILabel>(go, "DialogLabel");
				dialog.dialogTextAlpha = Fade(dialog.dialogLabel.gameObject);
				LabelWriteEffect write = dialog.dialogLabel.gameObject.AddComponent<LabelWriteEffect>();
				dialog.continueButton = Button(go, "DialogContinueButton", go, "OnContinueButtonClick").AddComponent<UIButton>();
				write.continueBtn = dialog.continueButton;
				return dialog;
			}

			static TweenAlpha Fade(GameObject go)
			{
				TweenAlpha fade = go.AddComponent<TweenAlpha>();
				fade.from = 0f;
				fade.duration = RookieTeachingDialogPanelBeh.DialogAnimDuration;
				fade.enabled = false;
				return fade;
			}

			// A roll button: pressing it starts the force bar, releasing it rolls (the messages come before the
			// image button, whose release resets the bar).
			static UIImageButton RollButton(GameObject panel, string name)
			{
				GameObject go = Button(panel, name, panel, "OnRollButtonPress");
				go.GetComponent<UIButtonMessage>().trigger = UIButtonMessage.Trigger.OnPress;
				UIButtonMessage release = go.AddComponent<UIButtonMessage>();
				release.target = panel;
				release.functionName = "OnRollButtonRelease";
				release.trigger = UIButtonMessage.Trigger.OnRelease;
				return go.AddComponent<UIImageButton>();
			}
		}
	}
}
