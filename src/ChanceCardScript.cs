/*
 * Shows the first chance card purchase dialog with its price and sends the purchase request when
 * the player confirms. If gold is below the price, it asks the room scene's chance card script to
 * show its not-enough-gold view instead. ShowCardRsp and OnCloseClick only hide the dialog.
 */
using UnityEngine;
using zillionaire.common;

public class ChanceCardScript : MonoBehaviour 
{
    public UILabel priceLabel;
    public UILabel titleLabel;
    public UILabel desLabel;

    private UIRoomScene roomScene;

    private int price;
	void Start () 
	{
        titleLabel.text = config.Config.GetTranslateDescription("6010038");
        desLabel.text = config.Config.GetTranslateDescription("6010039");
        this.roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
	}

    public void Show(int price)
    {
        this.price = price;
        this.priceLabel.text = price.ToString();
        this.gameObject.SetActive(true);
    }

    public void OKBtnClick()
    {
        if(DataModule.Instance().MySelfDAO.Gold >= price)
        {
            RoomModule.Instance().GainChanceCard();
        }
        else
        {
            roomScene.chanceCardScript.ShowDontEnoughGold();
        }
    }

    public void ShowCardRsp()
    {
        this.gameObject.SetActive(false);
    }

    public void OnCloseClick()
    {
        this.gameObject.SetActive(false);
    }
}
