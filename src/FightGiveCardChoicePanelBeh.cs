/*
 * Shows a chance card being given, in one of two modes picked by the overload. The no-choice mode
 * shows only a close button and calls its callback after two seconds or when closed. The choice
 * mode shows accept and refuse buttons that pass true or false to its callback. Both fill the
 * name, description, backgrounds and icon from the fight event config.
 */
using protocol;
using UnityEngine;
using System.Collections;
using config;
using System.Collections.Generic;

public class FightGiveCardChoicePanelBeh : AbsOperatePanelBeh
{
    private const string chanceCardTexturePath = "FightChanceCardTexture/";

    public UILabel nameLabel;
    public UITexture bgLeftTexture;
    public UITexture bgRightTexture;
    public UITexture cardIconUITexture;
    public UILabel descriptionUILabel;

    public UIButton acceptButton;
    public UIButton refuseButton;
    public UIButton closeButton;

    public delegate void FightGiveCardNoChoiceDelegate();
    public delegate void FightGiveCardChoiceDelegate(bool accept);

    /// <summary>
    /// The two callback fields keep their last values across calls; storing one overload's callback
    /// does not clear the other.
    /// </summary>
    private FightGiveCardNoChoiceDelegate giveCardNoChoiceDelegate;

    private FightGiveCardChoiceDelegate giveCardChoiceDelegate;

    public void Show(string eventID, string cardID, FightGiveCardChoicePanelBeh.FightGiveCardNoChoiceDelegate dele)
    {
        giveCardNoChoiceDelegate = dele;

        FightingEventConfing fightEvent = Config.Instance().GetFightEventConfig(eventID);
        bgLeftTexture.mainTexture = Resources.Load(chanceCardTexturePath + fightEvent.ChanceBg) as Texture;
        bgRightTexture.mainTexture = Resources.Load(chanceCardTexturePath + fightEvent.ChanceBg) as Texture;

        cardIconUITexture.mainTexture = Resources.Load(chanceCardTexturePath + fightEvent.Eventpic) as Texture;
        nameLabel.text = fightEvent.ChanceName;
        descriptionUILabel.text = fightEvent.ChanceDescription;

        // Hides all three buttons so each mode then reveals only its own.
        DisappearAllButtons();

        closeButton.gameObject.SetActive(true);

        Show();

        // The timer calls the callback without calling Close, and nothing shown here stops it if
        // the close button is used first.
        StartCoroutine(GiveCardAutoDisappear());
    }

    private IEnumerator GiveCardAutoDisappear()
    {
        yield return new WaitForSeconds(2f);

        if (giveCardNoChoiceDelegate!=null)
        {
            giveCardNoChoiceDelegate();
        }
    }

    public void Show(string eventID, string cardID, FightGiveCardChoiceDelegate dele)
    {
        // No timer in this mode: the panel waits for accept or refuse.
        giveCardChoiceDelegate = dele;

        FightingEventConfing fightEvent = Config.Instance().GetFightEventConfig(eventID);
        Texture bgTexture = Resources.Load(chanceCardTexturePath + fightEvent.ChanceBg) as Texture;
        bgLeftTexture.mainTexture = bgTexture;
        bgRightTexture.mainTexture = bgTexture;

        cardIconUITexture.mainTexture = Resources.Load(chanceCardTexturePath + fightEvent.Eventpic) as Texture;
        nameLabel.text = fightEvent.ChanceName;
        descriptionUILabel.text = fightEvent.ChanceDescription;

        DisappearAllButtons();

        acceptButton.gameObject.SetActive(true);
        refuseButton.gameObject.SetActive(true);

        Show();
    }

    /// <summary>
    /// Accept and refuse only report the choice; they do not close the panel.
    /// </summary>
    public void OnAcceptButtonClick()
    {
        LogModule.LogAssert(giveCardChoiceDelegate != null, "GiveCardChoiceDelegate is null");
        giveCardChoiceDelegate(true);
    }

    public void OnRefuseButtonClick()
    {
        LogModule.LogAssert(giveCardChoiceDelegate != null, "GiveCardChoiceDelegate is null");
        giveCardChoiceDelegate(false);
    }

    public void OnCloseButtonClick()
    {
        // Closes before calling back, so the callback runs with the panel already closed.
        Close();

        if (giveCardNoChoiceDelegate !=null)
        {
            giveCardNoChoiceDelegate();
        }
    }


    private void DisappearAllButtons()
    {
        acceptButton.gameObject.SetActive(false);
        refuseButton.gameObject.SetActive(false);
        closeButton.gameObject.SetActive(false);
    }
}
