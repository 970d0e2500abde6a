/*
 * Shows a chance card for a fight event. Show fills both background textures, the name, the
 * description and the icon from the event config, then opens the panel. Unless the card belongs to
 * the local player under auto play, it also starts a two-second AutoDisappear countdown. The
 * callback passed to Show runs at most once, from either the OK button or the timer, because each
 * path clears it after calling it.
 */
using config;
using protocol;
using System.Collections;
using UnityEngine;

public class FightCommonChancePanelBeh : AbsOperatePanelBeh
{
    private const string chanceCardTexturePath = "FightChanceCardTexture/";

    private FightCommonChanceDelegate commonChanceDelegate;

    public delegate void FightCommonChanceDelegate();

    public UILabel descriptionUILabel;
    public UILabel cardNameUILabel;
    public UITexture chanceIconUITexture;
    public UITexture leftBGTexture, rightBGTexture;

    public void Show(PlayerEnum playerIndex, string chanceID, FightCommonChanceDelegate dele = null)
    {
        commonChanceDelegate = dele;

        FightingEventConfing fightEvent = Config.Instance().GetFightEventConfig(chanceID);
        Texture bgTexture = Resources.Load(chanceCardTexturePath + fightEvent.ChanceBg) as Texture;
        leftBGTexture.mainTexture = bgTexture;
        rightBGTexture.mainTexture = bgTexture;

        cardNameUILabel.text = fightEvent.ChanceName;
        descriptionUILabel.text = fightEvent.ChanceDescription;

        chanceIconUITexture.mainTexture = Resources.Load(chanceCardTexturePath + fightEvent.Eventpic) as Texture;

        Show();

        // Only the local player's card under auto play skips the timer, so it stays open until OK
        // is clicked. Cards for other players always get the countdown.
        if (playerIndex == FightModule.Instance().MyPlayerIndex)
        {
            if (FightModule.Instance().IsAutoPlay())
            {
                return;
            }
        }

        // Stopping by name first restarts the countdown. A second Show within two seconds then
        // gets a full two seconds instead of an earlier timer closing it.
        StopCoroutine("AutoDisappear");
        StartCoroutine("AutoDisappear");
    }

    public void OnOKButtonClick()
    {
        // With no callback stored this button does nothing and does not close, so the panel then
        // closes only through the timer.
        if (commonChanceDelegate != null)
        {
            commonChanceDelegate();
            commonChanceDelegate = null;
            StopCoroutine("AutoDisappear");
            Close();
        }
    }

    private IEnumerator AutoDisappear()
    {
        yield return new WaitForSeconds(2f);

        // The timer closes the panel even when no callback was given or OK already consumed it.
        if (commonChanceDelegate != null)
        {
            commonChanceDelegate();
            commonChanceDelegate = null;
        }

        Close();
    }
}
