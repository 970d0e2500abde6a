/*
 * Shows the exit-confirmation panel and makes the notification camera render it. Confirming saves
 * game settings, shuts the game down and quits; cancelling hides the panel and disables that
 * camera again.
 */
using UnityEngine;

public class AndroidBackKeyBeh : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel desLabel;

    void Start()
    {
    }
    public void Show()
    {
        gameObject.SetActive(true);
        CommonNotificationBeh.Instance().cam.enabled = true;
    }
    public void ExistGameClick()
    {
        zillionaire.module.main.MainModule.Instance().WriteGameSetting();
        GameBeh.Instance().Shutdown(true);
        Application.Quit();
    }
    public void CancelExistGameClick()
    {
        gameObject.SetActive(false);
        CommonNotificationBeh.Instance().cam.enabled = false;
    }
}
