using UnityEngine;

/// <summary>
/// Shared share pop-up (WindowCommonUI.ShowShareMainPanel): shows a title and two lines of text,
/// and keeps the message, title and description that a share sends.
/// </summary>
public class ShareMainPanelScript : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel middleLabel;
    public UILabel bottomLabel;

    //分享发送的内容
    private string sendMessage = string.Empty;
    private string sendTitle = string.Empty;
    private string sendDescription = string.Empty;

    public void SetText(string title, string textMiddle, string textBottom)
    {
        titleLabel.text = title;
        middleLabel.text = textMiddle;
        bottomLabel.text = textBottom;
    }

    public void SetSendInfo(string message, string title, string description)
    {
        sendMessage = message;
        sendTitle = title;
        sendDescription = description;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }
}
