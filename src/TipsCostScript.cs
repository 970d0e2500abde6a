using UnityEngine;

/// <summary>
/// Shared cost confirmation pop-up (WindowCommonUI.TipsCostAlert): title, text, cost and cost
/// icon, with a close and a confirm button.
/// </summary>
public class TipsCostScript : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel textLabel;
    public UILabel costLabel;
    public UISprite costTypeSprite;
    public ButtonIdScript closeBtn;
    public ButtonIdScript confirmBtn;

    public void SetTipsCost(string title, string text, string cost, string costType)
    {
        titleLabel.text = title;
        textLabel.text = text;
        costLabel.text = cost;
        costTypeSprite.spriteName = costType;
    }

    /// <summary>
    /// Both buttons pass id to their function on their receiver.
    /// </summary>
    public void SetButtonInfo(GameObject closeReceiver, string closeFunc, GameObject messageReceiver, string messageFunc, string id)
    {
        closeBtn.messageReceiver = closeReceiver;
        closeBtn.funcName = closeFunc;
        closeBtn.id = id;
        confirmBtn.messageReceiver = messageReceiver;
        confirmBtn.funcName = messageFunc;
        confirmBtn.id = id;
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
