#region

using UnityEngine;

#endregion

/// <summary>
/// Result banner for one gamble round; it hides itself RoundWinDuration seconds after each Show.
/// </summary>
public class GambleRoundResultBeh : MonoBehaviour
{
    public const float RoundWinDuration = 1.2f;
    public const string RoundWinSpriteName = "Battle0202_Word_ChengGong";
    public const string RoundLoseSpriteName = "Battle0202_Word_ShiBai";
    public UISprite winSprite;
    public UILabel playerNameLabel;

    public void Show(bool win)
    {
        winSprite.SetSpriteNameAndMakePixelPerfect(win ? RoundWinSpriteName : RoundLoseSpriteName);
        gameObject.SetActive(true);
        // The timer is started by name, so this stop cancels a timer from an earlier Show.
        StopCoroutine("AutoDisappear");
        StartCoroutine("AutoDisappear");
    }

    private System.Collections.IEnumerator AutoDisappear()
    {
        yield return new WaitForSeconds(RoundWinDuration);
        gameObject.SetActive(false);
    }
}
