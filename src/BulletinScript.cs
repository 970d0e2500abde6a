using UnityEngine;

/// <summary>
/// GM bulletin bar (CommonNotificationBeh.SetBulletin): shows the broadcast text for showTime
/// seconds, then hides itself.
/// </summary>
public class BulletinScript : MonoBehaviour
{
    public UILabel bulletinLabel;
    public float showTime = 10f;

    public void SetBulletinLabel(string bulletin)
    {
        bulletinLabel.text = bulletin;
    }

    public void SetBulletinLabelActive(bool isActive)
    {
        bulletinLabel.gameObject.SetActive(isActive);
    }

    /// <summary>
    /// A new bulletin restarts the timer.
    /// </summary>
    public void ShowBulletin()
    {
        gameObject.SetActive(true);
        CancelInvoke("HideBulletin");
        Invoke("HideBulletin", showTime);
    }

    private void HideBulletin()
    {
        gameObject.SetActive(false);
    }
}
