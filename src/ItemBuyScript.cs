/*
 * Controls a purchase dialog with a buy panel and a success panel. It fills the cost, time and
 * new-item text labels and points the rebuy button at a receiver object, a function name and an
 * id.
 */
using UnityEngine;

public class ItemBuyScript : MonoBehaviour {

    public GameObject buyItemPanel;
    public GameObject buySuccessPanel;
    public GameObject buySuccessStretch;

    public UILabel buyCostLabel;
    public UILabel buyTimeLabel;

    public UILabel newItemDescribeLabel;
    public UILabel newItemNameLabel;
    public UISprite newItem;
    public UISprite newItemBg;
    public UISprite newItemQuality;
    public ButtonIdScript rebuyBtn;

    /// <summary>
    /// All three button fields are overwritten, so a later call fully replaces the previous target.
    /// </summary>
    public void SetRebuyBtn(GameObject receiver, string funcName, string id)
    {
        rebuyBtn.messageReceiver = receiver;
        rebuyBtn.funcName = funcName;
        rebuyBtn.id = id;
    }

    public void ShowBuyItemPanel(bool isShow)
    {
        buyItemPanel.SetActive(isShow);
    }

    public void ShowBuySuccessPanel(bool isShow)
    {
        buySuccessPanel.SetActive(isShow);
    }

    public void SetBuy1CostBtn(string cost, string time)
    {
        buyCostLabel.text = cost;
        buyTimeLabel.text = time;
    }

    public void SetNewItemLabel(string describe, string name)
    {
        newItemDescribeLabel.text = describe;
        newItemNameLabel.text = name;
    }

}
