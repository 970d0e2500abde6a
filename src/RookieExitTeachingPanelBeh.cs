/*
 * Confirms leaving the tutorial fight: Awake sets the translated labels, Show opens the panel,
 * cancel hides it, and OK loads the exit scene.
 */
using config;

using UnityEngine;

using zillionaire.module.main;

public class RookieExitTeachingPanelBeh : MonoBehaviour
{
	public UILabel messageLabel;

	public UILabel okButtonLabel;
	public UILabel cancelButtonLabel;

	private void Awake()
	{
		messageLabel.text = Config.GetTranslateDescription("8010009");

		okButtonLabel.text = Config.GetTranslateDescription("8040002");
		cancelButtonLabel.text = Config.GetTranslateDescription("8040001");
	}

	public void Show()
	{
		this.gameObject.SetActive(true);
	}

	public void OnOKButtonClick()
	{
		// The skip is sent only when the tutorial is open and not yet finished; setting the flag
		// afterwards stops a second press from sending it again. In both cases the exit scene
		// loads.
		if (DataModule.Instance().MySelfDAO.NewBieFinished == false && DataModule.Instance().MySelfDAO.NewbieIsOpen)
		{
			MainModule.Instance().SkipRookieFight();
			DataModule.Instance().MySelfDAO.NewBieFinished = true;
		}
		GameBeh.Instance().LoadLevel("ExitFightLoadingScene");
	}

	public void OnCancelButtonClick()
	{
		this.gameObject.SetActive(false);
	}
}
