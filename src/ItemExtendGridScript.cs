/*
 * Controls the package-extension dialog by toggling its panel and setting the cost and description
 * labels.
 */
using UnityEngine;

public class ItemExtendGridScript : MonoBehaviour {

    public GameObject selfPanel;

    public UILabel costLabel;

    public UILabel describe;

    public void ShowPanel(bool isShow)
    {
        selfPanel.SetActive(isShow);
    }

    public void ClosePanel()
    {
        // Checking activeSelf first means closing an already hidden panel makes no SetActive call.
        if (selfPanel.activeSelf)
        {
            selfPanel.SetActive(false);
        }
    }

    public void SetExtendCostLabel(string cost)
    {
        costLabel.text = cost;
    }

    public void SetDescribe(string describe)
    {
        this.describe.text = describe;
    }
}
