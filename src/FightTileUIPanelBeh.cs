/*
 * Base panel for tile prompts with title, info and message text and an optional cancel button,
 * plus a black-hole variant that fills its texts from fixed translation keys. Show closes the info
 * panel, activates itself and greys the room info panel; cancel closes it, restores the room panel
 * and then runs the stored delegate.
 */
using UnityEngine;

public class FightBlackHolePanelBeh : FightTileUIPanelBeh
{
    public UILabel blackHoleEnterLabel;
    public UILabel blackHoleExitLabel;

    /// <summary>
    /// Overrides the base Awake without calling it, so this variant sets only the enter and exit
    /// labels.
    /// </summary>
    protected override void Awake()
    {
        blackHoleEnterLabel.text = config.Config.GetTranslateDescription("ZCS10003");
        blackHoleExitLabel.text = config.Config.GetTranslateDescription("ZCS10004");
    }

    public void Show(FightTileUICancelDelegate dele)
    {
        // Relies on the default couldCancel of true, so the cancel button is shown.
        Show(config.Config.GetTranslateDescription("ZCS10001"), config.Config.GetTranslateDescription("ZCS10002"), config.Config.GetTranslateDescription("ZCS10005"), dele);
    }
}

public class FightTileUIPanelBeh : AbsFightPanelBeh
{
    public UILabel titleLabel;
    public UILabel infoLabel;
    public UILabel messageLabel;
    public UILabel cancelButtonLabel;
    public UIButton cancelButton;
    protected FightTileUICancelDelegate cancelDelegate;

    protected virtual void Awake()
    {
        cancelButtonLabel.text = config.Config.GetTranslateDescription("ZCS10006");
    }

    public void Show(string title, string info, string message, FightTileUICancelDelegate dele, bool couldCancel = true)
    {
        titleLabel.text = title;
        infoLabel.text = info;
        messageLabel.text = message;
        cancelDelegate = dele;
        cancelButton.gameObject.SetActive(couldCancel);
        UIFightSceneBeh.Instance().CloseInfoPanel();
        gameObject.SetActive(true);
        GetUIFightScene().roomInfoPanel.SetGray(true);
    }

    public void OnCancelButtonClick()
    {
        LogModule.LogAssert(cancelDelegate != null, "FightTileUICancelDelegate is NULL");
        Close();
        GetUIFightScene().roomInfoPanel.SetGray(false);
        // The delegate runs only after the panel is closed and the room panel is no longer grey.
        cancelDelegate();
    }

    public delegate void FightTileUICancelDelegate();
}
