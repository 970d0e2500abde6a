/*
 * Shows a debuff badge with the icon of a fight event and a "-N" count of rounds left, and hides
 * it again when closed or when the count reaches zero.
 */
using System;
using UnityEngine;
using config;

public class DebuffBeh : MonoBehaviour
{
    public static readonly string LeftPrefix = "-";

    public tk2dSprite roundBGSprite;

    public tk2dSprite iconBGSprite;

    public tk2dSprite iconSprite;

    public tk2dTextMesh roundText;

    public void Show(string eventID, int leftRound)
    {
        FightingEventConfing fightEventConf = Config.Instance().GetFightEventConfig(eventID);

        // When the icon name is empty or only whitespace, the method returns before activating
        // anything, so the badge keeps whatever visibility it had.
        if (string.IsNullOrEmpty(fightEventConf.BuffIcon.Trim()))
        {
            return;
        }

        LogModule.LogAssert(!string.IsNullOrEmpty(fightEventConf.BuffIcon), "No Debuff Icon");
        iconSprite.SetSprite(iconSprite.GetSpriteIdByName(fightEventConf.BuffIcon));

        gameObject.SetActive(true);

        UpdateLeftRound(leftRound);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void UpdateLeftRound(int leftRound)
    {
        // With 3 rounds left the text reads "-3".
        roundText.text = LeftPrefix + leftRound;
        // At zero rounds the text is still set to "-0", but the badge is hidden at once.
        if (leftRound == 0)
        {
            gameObject.SetActive(false);
        }
    }
}
