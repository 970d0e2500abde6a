/*
 * Shows or hides a dice purchase detail panel. SetDiceWantBuyInfo activates the object and fills
 * the price label and three sprite names, DisableDiceWantBuyInfo hides it, and
 * SetDiceWantBuyButtonId stores the id on the button's ButtonIdScript.
 */
using UnityEngine;

public class DiceWantDetailScript : MonoBehaviour
{
  public ButtonIdScript diceWantButtonId;
  public UILabel buyDiceCostLabel;
  public UISprite buyDiceCostSprite;
  public UISprite diceFrontSprite;
  public UISprite diceBackSprite;

  public void SetDiceWantBuyButtonId(string id)
  {
    diceWantButtonId.id = id;
  }

  public void SetDiceWantBuyInfo(string buyDiceCostText, string buyDiceCostIcon, string diceFrontIcon, string diceBackIcon)
  {
    gameObject.SetActive(true);

    buyDiceCostLabel.text = buyDiceCostText;
    buyDiceCostSprite.spriteName = buyDiceCostIcon;
    diceFrontSprite.spriteName = diceFrontIcon;
    diceBackSprite.spriteName = diceBackIcon;

  }

  public void DisableDiceWantBuyInfo()
  {
    gameObject.SetActive(false);
  }

}
