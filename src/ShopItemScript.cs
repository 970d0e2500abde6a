using UnityEngine;

/// <summary>
/// One mall item in the shop grids (gold, clover, diamond, hero card): name, price and picture,
/// the "hot" mark and the bonus or gift info.
/// </summary>
public class ShopItemScript : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel describeLabel;
    public UILabel costLabel;
    public UISprite costTypeSprite;
    public UISprite showPicSprite;
    public GameObject hotSprite;

    //赠送（加送）标记
    public GameObject sendGiftSprite;
    public UILabel sendGiftLabel;
    public UILabel sendGiftNumLabel;

    //钻石加送信息
    public GameObject sendGiftInfo;
    public UILabel sendDiamondLabel;
    public UILabel sendDiamondNumLabel;
    public GameObject firstChargeSprite;

    //赠送给好友的按钮
    public ButtonIdScript sendIconBtn;

    public void SetNameLabel(string nameLabel)
    {
        this.nameLabel.text = nameLabel;
    }

    public void SetDescribeLabel(string describeLabel)
    {
        this.describeLabel.text = describeLabel;
    }

    public void SetCostLabel(string costLabel)
    {
        this.costLabel.text = costLabel;
    }

    public void SetCostTypeSprite(string costTypeSprite)
    {
        this.costTypeSprite.spriteName = costTypeSprite;
    }

    public void SetShowPicSprite(string showPicSprite)
    {
        this.showPicSprite.spriteName = showPicSprite;
    }

    public void ShowHotSprite(bool isShow)
    {
        hotSprite.SetActive(isShow);
    }

    public void ShowSendGiftSprite(bool isShow)
    {
        sendGiftSprite.SetActive(isShow);
    }

    public void ShowSendGiftLabel(bool isShow)
    {
        sendGiftLabel.gameObject.SetActive(isShow);
        sendGiftNumLabel.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Shows the bonus text and amount, e.g. ("加送", "500").
    /// </summary>
    public void SetSendGiftLabel(string sendGiftLabel, string sendGiftNum)
    {
        this.sendGiftLabel.text = sendGiftLabel;
        this.sendGiftNumLabel.text = sendGiftNum;
    }

    public void ShowSendGiftInfo(bool isShow)
    {
        sendGiftInfo.SetActive(isShow);
    }

    /// <summary>
    /// Diamond bonus line; isFirstCharge marks the first-purchase bonus.
    /// </summary>
    public void SetSendDidmondLable(string sendDiamondLabel, string sendDiamondNum, bool isFirstCharge)
    {
        this.sendDiamondLabel.text = sendDiamondLabel;
        this.sendDiamondNumLabel.text = sendDiamondNum;
        firstChargeSprite.SetActive(isFirstCharge);
    }

    /// <summary>
    /// The gift icon sends SendGiftListener with the mall id to messageReceiver.
    /// </summary>
    public void SetSendIconBtnInfo(GameObject messageReceiver, string id)
    {
        sendIconBtn.messageReceiver = messageReceiver;
        sendIconBtn.funcName = "SendGiftListener";
        sendIconBtn.id = id;
    }
}
