/*
 * Runs a double-or-nothing gamble panel for one hero. Show clears the previous state, then loads
 * the hero's name and icon, takes the stake values from the tile the hero stands on, sets the
 * multiplier to x2, paints the earlier results and starts the countdown clock. A left or right
 * click reports a GambleChoice through gambleChoiceDelegate and locks input. The outcome then
 * arrives through the public ChooseLeftResult, ChooseRightResult and ShowWin. Each won round steps
 * rewardDouble from 0 to 2, so the expected reward rises from 2x to 4x to 8x the chosen stake.
 * Subclasses hook StartGamble, SelectStakeClick and GambleSettle to add their own effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using config;
using NewSkill;
using ShareLib;

public class BaseFightGambleBeh : AbsFightPanelBeh
{
    /// <summary>
    /// Badge sprite names chosen by UpdateRewardDouble for rewardDouble 0, 1 and 2.
    /// </summary>
    private const string DoubleTimesSpriteName = "Battle0202_Word_Multiply2";
    private const string FourthTimesSpriteName = "Battle0202_Word_Multiply4";
    private const string EighthTimesSpriteName = "Battle0202_Word_Multiply8";

    public delegate void FightGambleChoiceDelegate(GambleChoice gambleChoice);
    public delegate void FightGambleCashChoiceDelegate(int cashIndex);
    public delegate void FightGambleCutLineDelegate();
    public delegate void FightGambleStopDelegate();

    public UISprite heroIconSprite;
    public UILabel heroNameLabel;

    public UILabel expectRewardLabel;
    public UISprite rewardDoubleSprite;

    public UIImageButton leftBtn;
    public UIImageButton rightBtn;
    public UIImageButton stopBtn;

    public GameObject winObj;
    public UILabel winLabel;

    public ClockStatus clockObj;

    public GamblePreResultListBeh preResultListBeh;
    public GambleStakeListBeh stakeListBeh;
    public GambleRoundResultBeh roundResultBeh;
    public GambleRoundListBeh roundListBeh;
    
    /// <summary>
    /// Index into stakeValueList. It defaults to 1, the middle stake, and ResetUIData restores that
    /// default.
    /// </summary>
    private int stakeChoice = 1;

    private HeroBeh hero;
    private List<int> stakeValueList;

    /// <summary>
    /// Win step from 0 to 2. SetStakeReward caps it at 2, and GetMultiple turns it into 2, 4 or 8.
    /// </summary>
    private int rewardDouble;

    /// <summary>
    /// Read by ShowWin, which shows it in units of ten thousand.
    /// </summary>
    private int curWinCash;
    public int CurWinCash
    {
        get { return curWinCash; }
        set { curWinCash = value; }
    }

    /// <summary>
    /// Seconds left on the clock, counted down by ActiveTimer.
    /// </summary>
    protected int timePoint;
    /// <summary>
    /// Set by ShowWin. While it is true, ChooseLeftResult and ChooseRightResult return at once,
    /// until ResetUIData clears it.
    /// </summary>
    protected bool hasGambleEnd;
    /// <summary>
    /// Number of round results received in this gamble. The star subclass plays its bonus effect
    /// only while this is below 3.
    /// </summary>
    protected int bombChooseTime;

    public FightGambleChoiceDelegate gambleChoiceDelegate;
    public FightGambleStopDelegate gambleStopDelegate;
    /// <summary>
    /// Callback passed in with each round result. Subclasses call it once the round animation has
    /// finished.
    /// </summary>
    public FightGambleStopDelegate gambleStakeStopDelegate;

    protected virtual void StartGamble(){}

    /// <summary>
    /// Order matters here. ResetUIData sets hero to null, so hero must be assigned after it.
    /// UpdateStakeList needs hero's tile, and UpdateExpectReward needs both stakeValueList and
    /// rewardDouble to be set.
    /// </summary>
    public void Show(HeroBeh hero, List<int> preResultList, FightGambleChoiceDelegate choiceDele, 
                     FightGambleStopDelegate stopDele)
    {
        // Board touches are blocked while the panel is open.
        TileLayerBeh.Instance().IsAllowedTouch = false;
        UIFightSceneBeh.Instance().CloseInfoPanel();

        ResetUIData();
        this.hero = hero;

        gambleChoiceDelegate = choiceDele;
        gambleStopDelegate = stopDele;

        SetLeftRightButton(true);
        SetStopBtnStatus(false);

        UpdateHeroInfo();
        UpdateStakeList();
        UpdateRewardDouble();
        UpdateExpectReward(); 

        preResultListBeh.ShowPreResult(preResultList);
        roundListBeh.SetRound(rewardDouble);

        // Cancels any repeating tick left from an earlier gamble, so only one countdown runs.
        EndTimer();
        StartTimer();

        StartGamble();

        Show();
    }

    /// <summary>
    /// Applies one round result. A win raises the multiplier and re-enables the left, right and
    /// stop buttons for the local hero. A loss disables them. The clock stops in both cases.
    /// </summary>
    protected void StakeStopReset(bool win)
    {
        if (win)
        {
            SetStakeReward();
        }
        SetLeftRightButton(win);
        SetStopBtnStatus(win);
        EndTimer();
    }

    public virtual void ChooseLeftResult(bool win, FightGambleStopDelegate dele)
    {
        if (hasGambleEnd)
            return;

        gambleStakeStopDelegate = dele;
        stakeListBeh.SetEnable(false);

        // For another player's hero the button is disabled. Switching it to its normal sprite
        // makes the side that player picked visible.
        if (hero != FightModule.Instance().GetMySelfHeroBeh())
        {
            leftBtn.target.spriteName = leftBtn.normalSprite;
        }
        bombChooseTime++;
        // Stop clicks are blocked while the result plays. The star subclass turns the stop button
        // back on after a win.
        stopBtn.collider.enabled = false;
    }

    public virtual void ChooseRightResult(bool win, FightGambleStopDelegate dele)
    {
        if (hasGambleEnd)
            return;

        gambleStakeStopDelegate = dele;
        stakeListBeh.SetEnable(false);

        if (hero != FightModule.Instance().GetMySelfHeroBeh())
        {
            rightBtn.target.spriteName = rightBtn.normalSprite;
        }
        bombChooseTime++;
        stopBtn.collider.enabled = false;
    }

    protected virtual void GambleSettle(bool isWin){}

    private void UpdateHeroInfo()
    {
        // The chained assignment writes the nickname to both labels.
        heroNameLabel.text = roundResultBeh.playerNameLabel.text = hero.NickName;
        heroIconSprite.SetSpriteNameAndMakePixelPerfect(Config.Instance().GetBaseHeroConfig(hero.HeroConfID).Icon);
    }

    private void UpdateStakeList()
    {
        // Stake values come from the build-cost list of the tile under the hero.
        AbsTileBeh tileBeh = GetUIFightScene().tileLayerBeh.GetTileBeh(hero.CurTileIndex);
        
        stakeValueList = tileBeh.fightingPointConfig.BuildCostList;
        stakeListBeh.SetStake(stakeValueList);

        // Picks the middle stake if the hero can pay it, otherwise index 0. This needs at least
        // two entries. Example: list [1000, 2000, 5000] and cash 1500 gives index 0.
        stakeChoice = hero.Cash >= stakeValueList[1] ? 1 : 0;
        stakeListBeh.SetStakeChoice(stakeChoice);
        
        // Only the local player may change the stake.
        stakeListBeh.SetEnable((hero.PlayerIndex == FightModule.Instance().MyPlayerIndex));
    }

    protected virtual void SelectStakeClick(){}

    /// <summary>
    /// Maps the button name to an index, and an unknown name falls back to 0. A stake the hero
    /// cannot afford is ignored.
    /// </summary>
    public void OnStakeChoiceClick(GameObject go)
    {
        int stakeIdx = 0;
        switch(go.name)
        {
            case "Stake1Btn":
                stakeIdx = 0;
                break;
            case "Stake2Btn":
                stakeIdx = 1;
                break;
            case "Stake3Btn":
                stakeIdx = 2;
                break;
            default:
                break;
        }

        if (hero.Cash >= stakeValueList[stakeIdx])
        {
            ChooseStakeIndex(stakeIdx);
        }
    }

    /// <summary>
    /// Applies the index without a cash check; OnStakeChoiceClick makes that check before calling
    /// it.
    /// </summary>
    public void ChooseStakeIndex(int stakeIdx)
    {
        stakeChoice = stakeIdx;
        stakeListBeh.SetStakeChoice(stakeChoice);

        UpdateExpectReward();
        SelectStakeClick();
    }

    private void UpdateExpectReward()
    {
        // Example: a stake of 2000 with rewardDouble 1 gives 2000 * 4 = 8000.
        int stake = stakeValueList[stakeChoice];
        int reward = stake * GetMultiple();
        expectRewardLabel.text = FightModule.GetMoneyString(reward);
    }

    /// <summary>
    /// Values outside 0 to 2 leave the badge unchanged.
    /// </summary>
    private void UpdateRewardDouble()
    {
        switch(rewardDouble)
        {
            case 0:
                rewardDoubleSprite.SetSpriteNameAndMakePixelPerfect(DoubleTimesSpriteName);
                break;
            case 1:
                rewardDoubleSprite.SetSpriteNameAndMakePixelPerfect(FourthTimesSpriteName);
                break;
            case 2:
                rewardDoubleSprite.SetSpriteNameAndMakePixelPerfect(EighthTimesSpriteName);
                break;
            default:
                break;
        }
    }

    public override void ResetUIData()
    {
        hasGambleEnd = false;
        hero = null;
        rewardDouble = 0;
        stakeChoice = 1;
        stakeValueList = null;

        roundResultBeh.gameObject.SetActive(false);

        winObj.SetActive(false);
        bombChooseTime = 0;
    }

    /// <summary>
    /// Once a side is picked, the buttons and stake list stay locked and the clock stays stopped
    /// until a result arrives.
    /// </summary>
    public void OnLeftButtonClick()
    {
        SetLeftRightButton(false);

        if (gambleChoiceDelegate != null)
        {
            gambleChoiceDelegate(GambleChoice.Left);
        }

        stakeListBeh.SetEnable(false);
        EndTimer();
    }

    public void OnRightButtonClick()
    {
        SetLeftRightButton(false);

        if (gambleChoiceDelegate != null)
        {
            gambleChoiceDelegate(GambleChoice.Right);
        }

        stakeListBeh.SetEnable(false);
        EndTimer();
    }

    public void OnStopBtnClick()
    {
        FightModule.Instance().StopGamble();
        EndTimer();
    }

    public void SetLeftRightButton(bool enable)
    {
        // The buttons are enabled only when the panel shows the local player's hero and enable is
        // true, so other players see them disabled.
        leftBtn.isEnabled = (hero == FightModule.Instance().GetMySelfHeroBeh() && enable);
        rightBtn.isEnabled = (hero == FightModule.Instance().GetMySelfHeroBeh() && enable);
        leftBtn.target.spriteName = leftBtn.isEnabled ? leftBtn.normalSprite : leftBtn.disabledSprite;
        rightBtn.target.spriteName = rightBtn.isEnabled ? rightBtn.normalSprite : rightBtn.disabledSprite;
    }

    public void SetStakeReward()
    {
        // Capping at 2 keeps the multiplier at x8. The round list then lights rewardDouble + 1
        // current markers.
        if (rewardDouble < 2)
        {
            rewardDouble++;
        }
        UpdateRewardDouble();
        roundListBeh.SetRound(rewardDouble);
        UpdateExpectReward();
    }

    /// <summary>
    /// Gives 0 → 2, 1 → 4, 2 → 8, which is 2^(rewardDouble + 1). Any other value gives 0.
    /// </summary>
    public int GetMultiple()
    {
        switch(rewardDouble)
        {
            case 0:
                return 2;
            case 1:
                return 4;
            case 2:
                return 8;
            default:
                break;                
        }
        return 0;
    }

    /// <summary>
    /// Reads the choice from stakeListBeh, not from the stakeChoice field.
    /// </summary>
    public int GetCurChoosenStakeIndex()
    {
        return stakeListBeh.GetStakeChoice();
    }

    public void SetStopBtnStatus(bool enable)
    {
        stopBtn.isEnabled = (hero == FightModule.Instance().GetMySelfHeroBeh()) && enable;
    }

    /// <summary>
    /// Marks the gamble as ended and locks all input before the subclass settles it. The round
    /// result is shown only when another player's hero lost. On a win, the panel closes after 1
    /// second; on a loss, closing is left to GambleSettle.
    /// </summary>
    public void ShowWin(bool win, bool isMyself, FightGambleStopDelegate dele)
    {
        hasGambleEnd = true;
        EndTimer();

        gambleStopDelegate = dele;
        SetLeftRightButton(false);
        SetStopBtnStatus(false);

        GambleSettle(win);

        // Integer division followed by the ten-thousand unit character, so 125000 becomes "12万".
        winLabel.text = (curWinCash / 10000).ToString() + "万";

        roundResultBeh.gameObject.SetActive((!win && !isMyself));

        if (win)
        {
            winObj.SetActive(true);
            StartCoroutine(GambleEnd(1f));
        }
    }

    /// <summary>
    /// Waits, then calls gambleStopDelegate and hides the panel.
    /// </summary>
    protected IEnumerator GambleEnd(float endDuration)
    {
        yield return new WaitForSeconds(endDuration);

        gambleStopDelegate();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Counts down and holds at 0.
    /// </summary>
    private void ActiveTimer()
    {
        if (timePoint > 0)
        {
            timePoint--;
        }
        clockObj.ShowClockNum(timePoint);
    }

    protected void StartTimer()
    {
        timePoint = config.Config.Instance().GetConfigIntValue("ClientSimpleStepMaxTime");
        // The first tick decrements before it displays. With a configured 15, the clock shows 14
        // almost at once, then drops by one each second.
        InvokeRepeating("ActiveTimer", 0.01f, 1);
    }

    private void EndTimer()
    {
        CancelInvoke("ActiveTimer");
        clockObj.Close();
    }
}//end class
