/*
 * Shows the effect sprite for a used card and hides it after 1.5 seconds. A null or empty id
 * leaves everything unchanged.
 */
#region

using UnityEngine;

#endregion

public class FightUseCardBeh : MonoBehaviour
{
    public const float EffectDuration = 1.5f;
    public UISprite cardSprite;

    public void Show(string cardID)
    {
        if (cardID == string.Empty || cardID == null) return;
        cardSprite.spriteName = GetCardSpriteName(cardID);
        gameObject.SetActive(true);
        // The timer is started by name, so this stop cancels a timer from an earlier Show.
        StopCoroutine("AutoDisappear");
        StartCoroutine("AutoDisappear");
    }

    private System.Collections.IEnumerator AutoDisappear()
    {
        yield return new WaitForSeconds(EffectDuration);
        gameObject.SetActive(false);
    }

    private string GetCardSpriteName(string id)
    {
        var spriteName = string.Empty;
        // Only ids "1" to "4" map to effect sprites. Any other id returns an empty name, and the
        // panel is still shown.
        if (id == "1")
        {
            spriteName = "Battle06_Icon_AngleCardEffect";
        }
        else if (id == "2")
        {
            spriteName = "Battle06_Icon_DefenseCardEffect";
        }
        else if (id == "3")
        {
            spriteName = "Battle06_Icon_BailCardEffect";
        }
        else if (id == "4")
        {
            spriteName = "Battle06_Icon_HalfFareCardEffect";
        }
        return spriteName;
    }
}
