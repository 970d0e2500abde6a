/*
 * Shows a card face or back as a tk2d sprite whose name ends with directSuffix; a null card ID
 * hides the object instead.
 */
using UnityEngine;
using config;

public class CardBeh : MonoBehaviour
{
    public tk2dSprite cardSprite;
    public string directSuffix; //方向后缀

    public void ShowCard(string cardID)
    {
        if (cardID == null)
        {
            gameObject.SetActive(false);
            return;
        }

        FightingCardConfig cardConf = Config.Instance().GetFightingCardConfig(cardID);
        // The face sprite name is the card config's Iconcardpic plus directSuffix, so each
        // orientation needs its own sprite in the collection.
        cardSprite.SetSprite(cardSprite.Collection.GetSpriteIdByName(cardConf.Iconcardpic + directSuffix));
        gameObject.SetActive(true);
    }

    public void ShowCardBack(string cardID)
    {
        if (cardID == null)
        {
            gameObject.SetActive(false);
            return;
        }

        cardSprite.SetSprite(cardSprite.Collection.GetSpriteIdByName("Battle_Icon_ChanceCardBack" + directSuffix));
        gameObject.SetActive(true);
    }
}
