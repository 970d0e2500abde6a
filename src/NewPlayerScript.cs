/*
 * Drives the new-player tutorial screens. The inspector wires in four page roots, a
 * practice-complete reward popup, a start-game prompt with a talking character and mask, and a
 * paged instruction view. Outside callers show, hide and fill these through the setters. The class
 * holds no state beyond these wired objects, so each call changes the scene at once. Text for the
 * four pages comes from translation entries in Config, so the SetPartNLabel methods need Config
 * loaded and should run before the matching page is shown.
 */
using UnityEngine;
using zillionaire.command;
using zillionaire.ugui;
using config;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
public class NewPlayerScript : MonoBehaviour
{
    public GameObject newPlayerPart1;
    public GameObject newPlayerPart2;
    public GameObject newPlayerPart3;
    public GameObject newPlayerPart4;

    public GameObject practiceDone;

    public GameObject startGameMask;

    /// <summary>
    /// NGUI panel whose depth sets draw order against other panels; StartGame and SetPracticeDone
    /// move it between 50 and 8.
    /// </summary>
    public UIPanel startGame;

    public GameObject startGameClick;
    public GirlTalkGroupScript girlTalkGroup;
    /// <summary>
    /// Button id component that SetButtonIdScript retargets, so the same control can invoke a
    /// different function and id at each tutorial step.
    /// </summary>
    public ButtonIdScript buttonIdScript;

    public UILabel practiceDoneLabelUp;
    public UILabel practiceDoneLabelDown;
    public UILabel practiceDoneDiamond;
    public UISprite rewardType;
    public UILabel title;

    public GameObject gameInstruction;

    public UILabel gameInstructionLabel;
    public UISprite gameInstructionSprite;
    public UILabel page;
    public ButtonIdScript NewPlayerButtonId;
    public UILabel activityPart1;
    public UILabel dicePart1;
    public UILabel funcEnterPart1;
    public UILabel heroCardPart1;
    public UILabel nickNamePart1;
    public UILabel energyPart2;
    public UILabel goldPart2;
    public UILabel diamondPart2;
    public UILabel expPart2;
    public UILabel timePart3;
    public UILabel rankPart3;
    public UILabel mailPart3;
    public UILabel friendRewardPart3;
    public UILabel allRankPart3;
    public UILabel startGamePart3;
    public UILabel settingPart4;
    public UILabel inviteFriendPart4;
    public UILabel allRankRewardPart4;
    public UISprite lastPage;

    public void SetNewPlayerPart1Active(bool isActive)
    {
        newPlayerPart1.SetActive(isActive);
    }

    public void SetNewPlayerPart2Active(bool isActive)
    {
        newPlayerPart2.SetActive(isActive);
    }
    public void SetNewPlayerPart3Active(bool isActive)
    {
        newPlayerPart3.SetActive(isActive);
    }
    public void SetNewPlayerPart4Active(bool isActive)
    {
        newPlayerPart4.SetActive(isActive);
    }
    /// <summary>
    /// Raises the panel to depth 50 so the prompt draws above panels of lower depth. It then shows
    /// the mask, the click catcher and the talk group, and sets the talk text last.
    /// </summary>
    public void StartGame(string text)
    {
        startGame.depth = 50;
        startGameMask.SetActive(true);
        startGameClick.SetActive(true);
        girlTalkGroup.gameObject.SetActive(true);
        girlTalkGroup.SetTalkText(text);
    }
    /// <summary>
    /// Unlike SetStartGameMask(false), this hides the character but leaves startGameClick in
    /// whatever state it already has.
    /// </summary>
    public void HideGirlAndMask() 
    {
        startGameMask.SetActive(false);
        girlTalkGroup.gameObject.SetActive(false);
    }
    public void SetStartGameMask(bool isActive)
    {
        startGameMask.SetActive(isActive);
        startGameClick.SetActive(isActive);
    }
    public void SetPracticeDone(bool isActive)
    {
        // Drops the start-game panel back to depth 8 whether isActive is true or false, which
        // undoes the raise made by StartGame.
        startGame.depth = 8;
        practiceDone.SetActive(isActive);
    }
    public void SetButtonIdScript(string funcName, string id)
    {
        buttonIdScript.funcName = funcName;
        buttonIdScript.id = id;
    }
    /// <summary>
    /// Fills the reward popup; rewardType is a sprite name from the atlas, not display text.
    /// </summary>
    public void SetPracticeDoneInfo(string practiceDoneLabelUp,string practiceDoneDiamond,string rewardType,string title)
    {
        this.practiceDoneLabelUp.text = practiceDoneLabelUp;
        this.practiceDoneDiamond.text = practiceDoneDiamond;
        this.rewardType.spriteName = rewardType;
        this.title.text = title;
    }
    public void SetGameInstructionActive(bool isActive) 
    {
        gameInstruction.SetActive(isActive);
    }
    /// <summary>
    /// page is written as plain text, so the caller formats the page indicator, for example "2/5",
    /// itself.
    /// </summary>
    public void SetInstructionInfo(string gameInstructionLabel, string gameInstructionSprite,string page) 
    {
        this.gameInstructionLabel.text = gameInstructionLabel;
        this.gameInstructionSprite.spriteName = gameInstructionSprite;
        this.page.text = page;
    }
    public void SetNewPlayerButtonId(string id)
    {
        NewPlayerButtonId.id = id;
    }
    /// <summary>
    /// Each label takes the Description of a translation entry looked up by its id, and
    /// Config.Instance() is fetched again for every label.
    /// </summary>
    public void SetPart1Label() 
    {
        activityPart1.text = Config.Instance().GetTransateConfig("8000004").Description;
        dicePart1.text = Config.Instance().GetTransateConfig("8000003").Description;
        funcEnterPart1.text = Config.Instance().GetTransateConfig("8000005").Description;
        heroCardPart1.text = Config.Instance().GetTransateConfig("8000001").Description;
        nickNamePart1.text = Config.Instance().GetTransateConfig("8000002").Description;
    }
    public void SetPart2Label() 
    {
        energyPart2.text = Config.Instance().GetTransateConfig("8000006").Description;
        goldPart2.text = Config.Instance().GetTransateConfig("8000007").Description;
        diamondPart2.text = Config.Instance().GetTransateConfig("8000008").Description;
        expPart2.text = Config.Instance().GetTransateConfig("8000009").Description;
    }
    public void SetPart3Label()
    {
        timePart3.text = Config.Instance().GetTransateConfig("8000010").Description;
        rankPart3.text = Config.Instance().GetTransateConfig("8000011").Description;
        mailPart3.text = Config.Instance().GetTransateConfig("8000012").Description;
        friendRewardPart3.text = Config.Instance().GetTransateConfig("8000013").Description;
        allRankPart3.text = Config.Instance().GetTransateConfig("8000014").Description;
        startGamePart3.text = Config.Instance().GetTransateConfig("8000015").Description;
    }
    public void SetPart4Label()
    {
        settingPart4.text = Config.Instance().GetTransateConfig("8000016").Description;
        inviteFriendPart4.text = Config.Instance().GetTransateConfig("8000017").Description;
        allRankRewardPart4.text = Config.Instance().GetTransateConfig("8000018").Description;
    }
    /// <summary>
    /// Takes a sprite name and swaps the image shown on the previous-page control.
    /// </summary>
    public void SetLastPage(string lastPage) 
    {
        this.lastPage.spriteName = lastPage;
    }
}
