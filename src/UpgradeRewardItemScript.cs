using UnityEngine;

/// <summary>
/// One reward in the level-up reward panel: icon, name and description.
/// </summary>
public class UpgradeRewardItemScript : MonoBehaviour
{
    public UISprite icon;
    public UILabel nameLabel;
    public UILabel describeLabel;

    /// <summary>
    /// The icon is sized from iconSize (x width, y height).
    /// </summary>
    public void SetUpgradeRewardItem(string icon, Vector2 iconSize, string name, string describe)
    {
        this.icon.spriteName = icon;
        this.icon.width = (int)iconSize.x;
        this.icon.height = (int)iconSize.y;
        nameLabel.text = name;
        describeLabel.text = describe;
    }
}
