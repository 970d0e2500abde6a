/*
 * Fills one gold-priced dice entry with its cost and name text and the sprite names for the dice
 * front and back.
 */
using UnityEngine;

public class DiceGoldItemScript : MonoBehaviour
{
    public UILabel costLabel;
    public UILabel nameLabel;
	public UISprite diceFrontSprite;
    public UISprite diceBackSprite;

    public void  SetDiceGoldItem(string costText, string nameText, string diceFrontIcon, string diceBackIcon)
    {
        costLabel.text = costText;
        nameLabel.text = nameText;
		diceFrontSprite.spriteName = diceFrontIcon;
        diceBackSprite.spriteName = diceBackIcon;
    }
}
