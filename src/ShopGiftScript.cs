using UnityEngine;

/// <summary>
/// The shop's send-diamonds-to-a-friend panel: the friend list, the selected friend, the pack
/// picture and price, and the message input.
/// </summary>
public class ShopGiftScript : MonoBehaviour
{
    public GameObject friendGrid;
    public GameObject selectedFriend;
    public UISprite diamondSprite;
    public UILabel diamondCountLabel;
    public UILabel sendFriendsCostLabel;
    public UIInput sendFriendsDiamondInput;
    public ButtonIdScript sendGiftBtn;

    public void ShowSendPanel(bool isShow)
    {
        gameObject.SetActive(isShow);
    }

    public void ShowSelectedFriend(bool isShow)
    {
        selectedFriend.SetActive(isShow);
    }

    public void SetDiamondSprite(string diamondSprite, string diamondCount)
    {
        this.diamondSprite.spriteName = diamondSprite;
        this.diamondCountLabel.text = diamondCount;
    }

    public void SetSendFriendsCostLabel(string sendFriendsCostLabel)
    {
        this.sendFriendsCostLabel.text = sendFriendsCostLabel;
    }

    public void SetSendFriendsDiamondInput(string value)
    {
        sendFriendsDiamondInput.value = value;
    }

    public string GetSendFriendsDiamondInput()
    {
        return sendFriendsDiamondInput.value;
    }

    /// <summary>
    /// The send button passes the selected friend's id; an empty id sends nothing.
    /// </summary>
    public void SetSendGiftBtnId(string id)
    {
        sendGiftBtn.id = id;
    }
}
