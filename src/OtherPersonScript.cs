/*
 * Fills another player's profile view: dice sprites, id and rate, greeting, past and per-game best
 * cup labels, dice name and win rate. An empty greeting is replaced by a translated default text.
 */
using UnityEngine;
using config;

public class OtherPersonScript : MonoBehaviour
{
    public UISprite diceBack;
    public UISprite diceFront;

    public UILabel id;
    public UILabel rate;

    public GameObject deleteFriendButton;

    public GameObject otherPersonGrid;

    public PlayerCardHalfScript playerCardHalfScript;
    public UILabel greetingLabel;
    public UILabel otherPersonMaxCupPastLabel;
    public UILabel otherPersonMaxCupPerGameLabel;
    public UILabel otherPersonDiceNameLabel;
    public UILabel OtherWinRateLabel;

    public void SetOtherPersonDice(string diceBack, string diceFront)
    {
        this.diceBack.spriteName = diceBack;
        this.diceFront.spriteName = diceFront;
    }

    /// <summary>
    /// The id and rate are set together in one call.
    /// </summary>
    public void SetUniqueId(string id,string rate)
    {
        this.id.text = id;
        this.rate.text = rate;
    }

    public void SetGreetingLabel(string greetingLabel)
    {
        // Only an empty string triggers the default; null does not equal string.Empty, so it is
        // assigned as it is.
        if(greetingLabel == string.Empty)
        {
            // Text comes from Config's translation lookup for that key.
            this.greetingLabel.text = Config.GetTranslateDescription("1060004");
        }else
        {
            this.greetingLabel.text = greetingLabel;
        }
    }

    public void SetOtherPersonMaxCupPastLabel(string otherPersonMaxCupPastLabel)
    {
        this.otherPersonMaxCupPastLabel.text = otherPersonMaxCupPastLabel;
    }

    public void SetOtherPersonMaxCupPerGameLabel(string otherPersonMaxCupPerGameLabel)
    {
        this.otherPersonMaxCupPerGameLabel.text = otherPersonMaxCupPerGameLabel;
    }

    public void SetOtherPersonDiceNameLabel(string otherPersonDiceNameLabel)
    {
        this.otherPersonDiceNameLabel.text = otherPersonDiceNameLabel;
    }

    public void SetOtherWinRateLabel(string otherWinRateLabel)
    {
        OtherWinRateLabel.text = otherWinRateLabel;
    }


}
