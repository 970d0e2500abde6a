/*
 * Tutorial entry prompt: Awake puts translated title, message and button text on the labels, and
 * the OK button starts RookieModule.
 */
using zillionaire.module.main;
using UnityEngine;

public class RookieEnterTeachingPanelBeh : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel messageLabel;

	public UILabel okButtonLabel;
	public UILabel cancelButtonLabel;

	private void Awake()
	{
		titleLabel.text = config.Config.GetTranslateDescription("8010012");
		messageLabel.text = config.Config.GetTranslateDescription("8010007");

		okButtonLabel.text = config.Config.GetTranslateDescription("8040002");
		cancelButtonLabel.text = config.Config.GetTranslateDescription("8040001");
	}

	public void OnOKButtonClick()
	{
		RookieModule.Instance().Start();
	}

	public void OnCancelButtonClick()
	{
	}
}
