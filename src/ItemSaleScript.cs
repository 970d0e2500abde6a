/*
 * Controls the single-item sale dialog by toggling its own object, storing an id on the confirm
 * button and setting the cost label.
 */
using UnityEngine;

public class ItemSaleScript : MonoBehaviour {

   public ButtonIdScript saleConfirmBtn;
    public UISprite saleBg;
    public UISprite saleItem;
    public UISprite saleQuality;

    public UILabel saleCostLabel;
    public UILabel lbl_itemNum;

    public void ShowPanel(bool show)
    {
        this.gameObject.SetActive(show);
    }

    public void SetSaleConfirmBtnId(string id)
    {
        saleConfirmBtn.id = id;
    }

    public void SetSaleCostLabel(string cost)
    {
        saleCostLabel.text = cost;
    }
}
