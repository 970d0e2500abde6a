/*
 * Sends the chat input's text through FightModule and clears the field; empty text is ignored.
 */
using UnityEngine;


public class FightChatPanelBeh : MonoBehaviour
{
    public UIInput chatInput;
    public void OnSendButtonClick()
    {
        string text = chatInput.label.text;
        if (string.IsNullOrEmpty(text))
            return;
        FightModule.Instance().Chat(text);
        chatInput.label.text = null;
    }
}
