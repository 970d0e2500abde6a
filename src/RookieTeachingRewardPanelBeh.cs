/*
 * Reward prompt whose title, message and two button labels are filled with translated text; OK
 * hides the panel and Cancel has no effect.
 */
using UnityEngine;
using com.obrotia.protocol;

public class RookieTeachingRewardPanelBeh : MonoBehaviour 
{
    //初始化的时候需要提前将面板设置成unactive
    public UILabel titleLabel;
    public UILabel messageLabel;
    public UILabel okButtonLabel;
    public UILabel cancelButtonLabel;

    /// <summary>
    /// Runs once, when the object first becomes active, so the texts are set a single time.
    /// </summary>
    private void Awake()
    {
        titleLabel.text = config.Config.GetTranslateDescription("8010012");
        messageLabel.text = config.Config.GetTranslateDescription("8010007");
        okButtonLabel.text = config.Config.GetTranslateDescription("8040002");
        cancelButtonLabel.text = config.Config.GetTranslateDescription("8040001");
    }

    public void OnOKButtonClick()
    {
        gameObject.SetActive(false);
        UIRookieFightSceneBeh rookieFightScene = UIRookieFightSceneBeh.Instance();
    }

    public void OnCancelButtonClick()
    {
    }
}
