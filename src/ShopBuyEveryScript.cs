using UnityEngine;

/// <summary>
/// Holds the four item grids of the shop's buy panels and the diamond first-charge tip.
/// </summary>
public class ShopBuyEveryScript : MonoBehaviour
{
    public GameObject buyCardGrid;
    public GameObject buyCloverGrid;
    public GameObject buyDiamondGrid;
    public GameObject buyGoldGrid;
    public UILabel diamondTipsLabel;

    public void ShowSelf(bool isShow)
    {
        gameObject.SetActive(isShow);
    }

    /// <summary>
    /// The text is set even when hidden.
    /// </summary>
    public void SetDiamondTipsLabel(bool isShow, string diamondTips)
    {
        diamondTipsLabel.text = diamondTips;
        diamondTipsLabel.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// NGUI lays the grid out again on its next update.
    /// </summary>
    public void RepositionBuyCardGrid()
    {
        buyCardGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    public void RepositionBuyCloverGrid()
    {
        buyCloverGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    public void RepositionBuyDiamondGrid()
    {
        buyDiamondGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    public void RepositionBuyGoldGrid()
    {
        buyGoldGrid.GetComponent<UIGrid>().repositionNow = true;
    }
}
