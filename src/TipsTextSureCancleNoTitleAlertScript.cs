using UnityEngine;

/// <summary>
/// Shared pop-up with a text and two buttons and no title
/// (WindowCommonUI.TipsTextSureCancleNoTitleAlert): the left one cancels, the right one confirms.
/// </summary>
public class TipsTextSureCancleNoTitleAlertScript : MonoBehaviour
{
    public UILabel textLabel;
    public UILabel btnTextLeftLabel;
    public UILabel btnTextRightLabel;
    public ButtonIdScript cancleBtn;
    public ButtonIdScript sureBtn;

    public void SetTipsTextSureCancle(string text, string btnTextLeft, string btnTextRight)
    {
        textLabel.text = text;
        btnTextLeftLabel.text = btnTextLeft;
        btnTextRightLabel.text = btnTextRight;
    }

    /// <summary>
    /// Both buttons pass id to their function on messageReceiver.
    /// </summary>
    public void SetButtonInfo(GameObject messageReceiver, string cancleFunc, string messageFunc, string id)
    {
        cancleBtn.messageReceiver = messageReceiver;
        cancleBtn.funcName = cancleFunc;
        cancleBtn.id = id;
        sureBtn.messageReceiver = messageReceiver;
        sureBtn.funcName = messageFunc;
        sureBtn.id = id;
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
