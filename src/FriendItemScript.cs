using UnityEngine;

/// <summary>
/// One friend in the shop's gift panel: portrait, name and the select button.
/// </summary>
public class FriendItemScript : MonoBehaviour
{
    public UISprite portraitSprite;
    public UILabel friendName;
    public ButtonIdScript button;

    public void SetPortraitSprite(string portraitSprite)
    {
        this.portraitSprite.spriteName = portraitSprite;
    }

    public void SetFriendName(string friendName)
    {
        this.friendName.text = friendName;
    }

    /// <summary>
    /// The button sends funcName with id to messageReceiver.
    /// </summary>
    public void SetButtonInfo(string funcName, GameObject messageReceiver, string id)
    {
        button.funcName = funcName;
        button.messageReceiver = messageReceiver;
        button.id = id;
    }
}
