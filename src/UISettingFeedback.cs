/*
 * Wraps the feedback form's widgets: a grey hint label, the text input, and a send button that can
 * be greyed out and restored.
 */
using UnityEngine;

public class UISettingFeedback : MonoBehaviour {

    public UIInput feedbackInput;
    public GameObject sendBtn;
    public UISprite sendBaseSprite;
    public UILabel inputLabel;
    public UILabel sendLabel;
    public UILabel tipsLabel;

    #region -灰字提示-

    /// <summary>
    /// 设置灰字提示语
    /// </summary>
    public void SetTipsLabel(string tipsText) {
        tipsLabel.text = tipsText;
    }

    #endregion

    #region -文本输入-

    /// <summary>
    /// 设置文本输入的默认文字（例如默认用户名）
    /// </summary>
    public void SetDefaultText(string dText) {
        inputLabel.text = dText;
    }

    /// <summary>
    /// 获得输入的文本
    /// </summary>
    public string GetFeedbackText() {
        // Returns the label's displayed text rather than the input's value, so it can differ from
        // GetFeedbackValue.
        return feedbackInput.label.text;
    }

    /// <summary>
    /// 获得输入的文本
    /// </summary>
    public string GetFeedbackValue() {
        return feedbackInput.value;
    }

    /// <summary>
    /// 设置输入框的value
    /// </summary>
    public void SetFeedbackValue(string newValue) {
        feedbackInput.value = newValue;
    }

    #endregion

    #region -按钮-

    /// <summary>
    /// 发送反馈按钮灰化
    /// </summary>
    public void DisableSendBtn() {
        // Disabling the collider is what stops clicks. The sprite and outline colour change only
        // the button's look.
        sendBtn.collider.enabled = false;
        sendBaseSprite.spriteName = "btnMask";
        sendLabel.effectColor = new Color32(103, 103, 103, 255);
    }

    /// <summary>
    /// 发送反馈按钮恢复正常
    /// </summary>
    public void EnableSendBtn() {
        // Undoes DisableSendBtn: it turns the collider back on and restores the normal sprite and
        // outline colour.
        sendBtn.collider.enabled = true;
        sendBaseSprite.spriteName = "yellowBtn";
        sendLabel.effectColor = new Color32(165, 100, 41, 255);
    }

    #endregion
}
