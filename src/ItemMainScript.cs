/*
 * Drives the main inventory screen. It handles the owned-item grid layout and scroll reset, the
 * group sale and cancel buttons, the get-item button, the popup text and position, the sort button
 * label and arrow, the item count label and a tip sprite. The group sale button is switched
 * between a usable and a greyed state by toggling its collider and swapping sprites and colours.
 */
using UnityEngine;

public class ItemMainScript : MonoBehaviour {

    public GameObject popObject;

    public GameObject itemOwnGrid;
    public GameObject groupSaleBtn;
    public GameObject groupCancleBtn;
    public GameObject getItemBtn;

    public UILabel groupSaleCostLabel;
    public UILabel sortAllItemBtnLabel;
    public UISprite sortAllItemBtnTriangle;
    public UILabel itemNumberLabel;
    public UILabel popLabel;

    public UIDraggablePanel itemOwnPanel;

    public BoxCollider groupSaleCollider;
    public UISprite groupSaleBg;
    public UISprite groupSaleCoin;
    public UILabel groupSaleText;

    public GameObject tipSprite;

    public void ReSetItemOwnPanelPosition()
    {
        itemOwnPanel.ResetPosition();
    }

    public void ShowGroupOperationBtn(bool isShow)
    {
        groupSaleBtn.SetActive(isShow);
        groupCancleBtn.SetActive(isShow);
    }

    public void ShowGetItemBtn(bool isShow)
    {
        getItemBtn.SetActive(isShow);
    }

    public void ShowPanel(bool isShow)
    {
        this.gameObject.SetActive(isShow);
    }

    public void SetPopLabel(string popText)
    {
        popLabel.text = popText;
    }

    public void SetPopPosition(Vector3 newPos)
    {
        popObject.transform.localPosition = newPos;
    }

    public void SetGroupSaleCostLabel(string allCostText)
    {
        groupSaleCostLabel.text = allCostText;
    }

    public void SetSortAllItemBtnLabel(string btnLabel)
    {
        sortAllItemBtnLabel.text = btnLabel;
    }

    public void SetSortAllItemBtnTriangle(string sprite)
    {
        sortAllItemBtnTriangle.spriteName = sprite;
    }

    /// <summary>
    /// Only sets the grid's repositionNow flag and leaves the layout to UIGrid itself, whereas
    /// RepositionItemOwnGrid calls Reposition directly.
    /// </summary>
    public void RepositionNowItemOwnGrid()
    {
        itemOwnGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    public void RepositionItemOwnGrid()
    {
        itemOwnGrid.GetComponent<UIGrid>().Reposition();
    }

    public void SetItemNumberLabel(string numLabel)
    {
        itemNumberLabel.text = numLabel;
    }

    /// <summary>
    /// Turning off the collider is what stops clicks. The sprite and colour swaps only change
    /// appearance, with grey 103,103,103 used for both the text outline and the cost label.
    /// </summary>
    public void DisableGroupSaleBtn()
    {
        groupSaleCollider.enabled = false;
        groupSaleBg.spriteName = "btnMask";
        groupSaleCoin.spriteName = "Common04_Icon_GoldDark";
        groupSaleText.effectColor = new Color32(103, 103, 103, 255);
        groupSaleCostLabel.color = new Color32(103, 103, 103, 255);
    }

    /// <summary>
    /// Restores the sprites and colours that DisableGroupSaleBtn replaced and re-enables the
    /// collider so the button takes clicks again.
    /// </summary>
    public void EnableGroupSaleBtn()
    {
        groupSaleCollider.enabled = true;
        groupSaleBg.spriteName = "yellowBtn";
        groupSaleCoin.spriteName = "Common04_Icon_Gold";
        groupSaleText.effectColor = new Color32(165, 100, 41, 255);
        groupSaleCostLabel.color = new Color32(78, 58, 38, 255);
    }

    public void ShowTipSprite()
    {
        tipSprite.gameObject.SetActive(true);
    }

    public void HideTipSprite()
    {
        tipSprite.gameObject.SetActive(false);
    }
}
