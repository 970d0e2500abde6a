/*
 * Controls a selected-item detail panel by toggling it and writing the name, effect and
 * description labels.
 */
using UnityEngine;

public class ItemSelectGridScript : MonoBehaviour {

    public GameObject selfPanel;

    public UILabel describeLabel;
    public UILabel effectLabel;
    public UILabel nameLabel;
    public UISprite selectGridBg;
    public UISprite selectGridItem;
    public UISprite selectGridQuality;

    public void ShowPanel(bool isShow)
    {
        selfPanel.SetActive(isShow);
    }

    /// <summary>
    /// The description is set separately through SetDescribeLabel, so this call leaves it
    /// unchanged.
    /// </summary>
    public void SetSelectGridLabelInfo(string nameText, string effectText)
    {
        nameLabel.text = nameText;
        effectLabel.text = effectText;
    }

    public void SetDescribeLabel(string destribeLabel)
    {
        describeLabel.text = destribeLabel;
    }

}
