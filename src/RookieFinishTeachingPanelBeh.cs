/*
 * Closing panel of the tutorial. It shows either the plain message or the reward message, and on
 * OK it tracks the final step, marks the tutorial finished and loads the exit scene.
 */
using module;
using System;

using config;

using UnityEngine;

public class RookieFinishTeachingPanelBeh : MonoBehaviour
{
	public UILabel msgLabel;
	public UILabel rookieMsgLabel;

	public UISprite msgSprite;
	public UISprite rookieMsgSprite;

	public UILabel desLabel01, desLabel02;

	private void Awake()
	{
		msgLabel.text = Config.GetTranslateDescription("8010010");

		int balance = Config.Instance().GetRewardConfig("NewbieGuideReward1").FixedRewardList[0].Amount;
		int diamondNum = Config.Instance().GetRewardConfig("NewbieGuideReward2").FixedRewardList[0].Amount;
		// '#' becomes the first fixed reward amount of NewbieGuideReward1, and '*' becomes that of
		// NewbieGuideReward2.
		rookieMsgLabel.text = Config.GetTranslateDescription("8010011").Replace("#", balance.ToString()).Replace("*", diamondNum.ToString());

		desLabel01.text = desLabel02.text = Config.GetTranslateDescription("8010012");

		// Awake runs once, so which sprite shows depends on the finished flag when the panel first
		// wakes, not when Show is called.
		msgSprite.gameObject.SetActive(DataModule.Instance().MySelfDAO.NewBieFinished);
		rookieMsgSprite.gameObject.SetActive(!DataModule.Instance().MySelfDAO.NewBieFinished);
	}

	public void Show()
	{
		gameObject.SetActive(true);
	}

	public void OnOKButtonClick()
	{
		TrackerSender.TutorialTracker(Config.Instance().GetConfigStringValue("NewbiePoint32"));
		DataModule.Instance().MySelfDAO.NewBieFinished = true;
		GameBeh.Instance().LoadLevel("ExitFightLoadingScene");
	}
}
