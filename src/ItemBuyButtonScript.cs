/*
 * Drives a buy button's two visual states, a paid state with cost and time labels and a free state
 * with its own label, each shown or hidden independently.
 */
using UnityEngine;

public class ItemBuyButtonScript : MonoBehaviour {

    public GameObject buyCost;
    public GameObject buyFree;

    public UILabel buyCostLabel;
    public UILabel buyTimeLabel;

    public UILabel buyFreeLabel;

    public void ShowBuyCost(bool isShow)
    {
        buyCost.SetActive(isShow);
    }

    public void ShowBuyFree(bool isShow)
    {
        buyFree.SetActive(isShow);
    }

    public void SetBuyCost(string cost, string time)
    {
        buyCostLabel.text = cost;
        buyTimeLabel.text = time;
    }

    public void SetBuyFree(string free)
    {
        buyFreeLabel.text = free;
    }
}
