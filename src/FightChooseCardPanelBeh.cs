/*
 * Panel where players pick one of up to four face-down cards, apparently to decide who goes first.
 * Show hides unused buttons, spaces the rest and stores the pick callback. ChooseCard marks a
 * pick. ChooseResult makes each card play its reveal and schedules the close. Button handlers pass
 * their zero-based slot to the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using config;
using zillionaire.uicommon;
using protocol;

public class FightChooseCardPanelBeh : MonoBehaviour {

    public UIButton firstButton;
    public UIButton secondButton;
    public UIButton thirdButton;
    public UIButton fourthButton;

    private int curCount;

    /// <summary>
    /// Filled once on the first Show, in button order, so list index equals the card index passed
    /// to the callbacks.
    /// </summary>
    private List<UIButton> cardButtonList = new List<UIButton>();

    public delegate void FightChooseCardDelegate(int cardIndex);
    private FightChooseCardDelegate chooseCardDelegate;

    public Transform warnParent;

    public void Show(int count, FightChooseCardDelegate dele = null)
    {
        string chooseCardWarn = Config.GetTranslateDescription("7030001");
        UIFightSceneBeh.Instance().commonUIPanelBeh.tipsCenter.Show(chooseCardWarn);
        curCount = count;

        if (cardButtonList.Count == 0)
        {
            cardButtonList.Add(firstButton);
            cardButtonList.Add(secondButton);
            cardButtonList.Add(thirdButton);
            cardButtonList.Add(fourthButton);
        }

        // Buttons from index count onward are hidden. Example: count 2 hides the third and fourth
        // buttons.
        for (int i = count; i < cardButtonList.Count; ++i)
        {
            cardButtonList[i].gameObject.SetActive(false);
        }

        // The layout is set before the panel is activated, so the cards appear already spaced.
        SetUIPosition(count);
        chooseCardDelegate = dele;
        gameObject.SetActive(true);
    }

    public void ChooseCard(int index, PlayerEnum playerIdx)
    {
        // Indices beyond the four buttons are ignored; there is no check for negative indices.
        if(index < cardButtonList.Count)
            cardButtonList[index].GetComponent<FightChooseCardScript>().BeChoosed(playerIdx);
    }

    public delegate void FightChooseCardResultDele();

    private FightChooseCardResultDele chooseResultDele;

    public void ChooseResult(PlayerEnum firstIdx, FightChooseCardResultDele dele)
    {
        // Only the first curCount cards, those shown by Show, play the result. Each card decides
        // by itself whether it belongs to firstIdx.
        for (int i = 0; i < curCount; ++i)
        {
            cardButtonList[i].GetComponent<FightChooseCardScript>().ShowResult(firstIdx);
        }
        chooseResultDele = dele;
        // After 4 seconds CloseChoose runs the result callback and hides the panel. That is sooner
        // than the 10-second stop each winning card schedules for itself.
        Invoke("CloseChoose", 4.0f);
    }
    
    public void OnFirstCardButtonClick()
    {
        LogModule.LogAssert(chooseCardDelegate != null, "ChooseCardDelegate is null");
        chooseCardDelegate(0);
    }

    public void OnSecondCardButtonClick()
    {
        LogModule.LogAssert(chooseCardDelegate != null, "ChooseCardDelegate is null");
        chooseCardDelegate(1);
    }

    public void OnThirdCardButtonClick()
    {
        LogModule.LogAssert(chooseCardDelegate != null, "ChooseCardDelegate is null");
        chooseCardDelegate(2);
    }

    public void OnFourthCardButtonClick()
    {
        LogModule.LogAssert(chooseCardDelegate != null, "ChooseCardDelegate is null");
        chooseCardDelegate(3);
    }

    private void SetUIPosition(int count)
    {
        // Centres the visible cards at 200 units apart by moving each button's parent. Example:
        // count 3 places them at -200, 0 and 200. Counts other than 2 to 4 leave positions as they
        // were.
        switch (count)
        {
            case 2:
                firstButton.transform.parent.localPosition = new Vector3(-100, 0, 0);
                secondButton.transform.parent.localPosition = new Vector3(100, 0, 0);
                break;
            case 3:
                firstButton.transform.parent.localPosition = new Vector3(-200, 0, 0);
                secondButton.transform.parent.localPosition = new Vector3(0, 0, 0);
                thirdButton.transform.parent.localPosition = new Vector3(200, 0, 0);
                break;
            case 4:
                firstButton.transform.parent.localPosition = new Vector3(-300, 0, 0);
                secondButton.transform.parent.localPosition = new Vector3(-100, 0, 0);
                thirdButton.transform.parent.localPosition = new Vector3(100, 0, 0);
                fourthButton.transform.parent.localPosition = new Vector3(300, 0, 0);
                break;
            default:
                break;
        }
    }

    private void ShowSelectCard(UIButton btn, bool isMy)
    {
        btn.transform.Find("Background").GetComponent<UISprite>().spriteName = "ChooseCardSelected";
        UISprite sprite = btn.transform.FindChild("Select").GetComponent<UISprite>();
        if(isMy)
        {
            sprite.spriteName = "ChooseCardMyself";
        }
        else
        {
            sprite.spriteName = "ChooseCardOther";
        }
        sprite.gameObject.SetActive(true);
    }

    void CloseChoose()
    {
        // The result callback runs before the panel hides, and it must have been set by
        // ChooseResult.
        chooseResultDele();
        FightModule.Instance().GetHeroBeh(FightModule.Instance().MyPlayerIndex).playerInfoPanelBeh.myselfSprite.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }
    void PanelShake()
    {
    }

}
