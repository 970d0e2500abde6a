/*
 * Shows or hides its own GameObject and sets the card info text and the card quality sprite by
 * sprite name.
 */
using UnityEngine;

public class ItemEquipmentScript : MonoBehaviour {

    public UILabel cardInfoLabel;

    public UISprite cardQualitySprite;

    public GameObject itemEquipGrid;

    public void ShowPanel(bool show)
    {
        this.gameObject.SetActive(show);
    }

    public void SetCardInfoLabel(string infoText)
    {
        cardInfoLabel.text = infoText;
    }

    public void SetCardQualitySprite(string sprite)
    {
        cardQualitySprite.spriteName = sprite;
    }
}
