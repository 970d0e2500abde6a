using UnityEngine;

/// <summary>
/// Shared pop-up with a text, a close button and one action button
/// (WindowCommonUI.TipsTextNoTitleCloseBtnAlert).
/// </summary>
public class TipsTextNoTitleScript : MonoBehaviour
{
    public UILabel textLabel;
    public UILabel btnLabel;
    public ButtonIdScript closeBtn;
    public ButtonIdScript messageBtn;

    public void SetTipsTextNoTitle(string text)
    {
        textLabel.text = text;
    }

    /// <summary>
    /// Both buttons pass id to their function on messageReceiver.
    /// </summary>
    public void SetButtonInfo(string closeFunc, string messageFunc, string id, GameObject messageReceiver, string btnText)
    {
        closeBtn.messageReceiver = messageReceiver;
        closeBtn.funcName = closeFunc;
        closeBtn.id = id;
        messageBtn.messageReceiver = messageReceiver;
        messageBtn.funcName = messageFunc;
        messageBtn.id = id;
        btnLabel.text = btnText;
    }

    /// <summary>
    /// Puts the pop-up and all its children on one layer: 0 on the main screen, 13 elsewhere.
    /// </summary>
    public void SetLayer(int layer)
    {
        SetChildLayer(transform, layer);
    }

    private void SetChildLayer(Transform parent, int layer)
    {
        parent.gameObject.layer = layer;
        for (int i = 0; i < parent.childCount; i++)
        {
            SetChildLayer(parent.GetChild(i), layer);
        }
    }
}
