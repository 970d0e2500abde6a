/*
 * Fills one diamond-priced dice entry with its name, its cost text and the sprite names for the
 * dice front and back.
 */
using UnityEngine;

public class DiceDiamondItemScript : MonoBehaviour
{
    public UILabel diceNameLabel;
    public UILabel costLabel;
    public UISprite diceFrontSprite;
    public UISprite diceBackSpite;

    public void SetDiceDiamondItem(string diceNameText, string costText, string diceFrontIcon, string diceBackIcon)
    {
        diceNameLabel.text = diceNameText;
        costLabel.text = costText;
        diceFrontSprite.spriteName = diceFrontIcon;
        diceBackSpite.spriteName = diceBackIcon;
    }
}
