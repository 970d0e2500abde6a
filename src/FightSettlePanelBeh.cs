/*
 * Shows the end-of-match settlement screen. A single Show call either fills a team panel (winners
 * first, then losers) or builds one row per player from prefabs, while ShowRo covers the
 * robot-match case with a delayed AI result panel. Both paths end in SetSettleUI, which picks win
 * or lose art and sound, activates the panel and starts two timed coroutines. ShowSettleEffect
 * reveals the backdrop and effects after 1.5 s and then starts a countdown whose end calls
 * OnExitButtonClick, which runs the delegate handed to Show or ShowRo. SortRank supplies the row
 * order and SetSettleBgSize sizes the background to the player count.
 */
using System.Collections;
using System.Collections.Generic;
using protocol;
using zillionaire.uicommon;
using UnityEngine;

public class FightSettlePanelBeh : AbsOperatePanelBeh
{

    private string settleMyselfItemPath = "Prefabs/Fight/FightEndMyItem";
    private string settleOtherItemPath = "Prefabs/Fight/FightEndOtherItem";
    /// <summary>
    /// Rank badge sprite per row position. Index 0 is empty, so the first row (a winner after
    /// SortRank) gets no badge, and the default four entries cover at most four non-team rows.
    /// </summary>
    private string[] ranksIcon = { string.Empty, "BattleSettlement01_Word_2", "BattleSettlement01_Word_3", "BattleSettlement01_Word_4"};
    private FightSettleDelegate settleDelegate;
    /// <summary>
    /// Team-mode buckets filled by Show; settleTeamList is the win list followed by the fail list.
    /// </summary>
    private List<SettleDTO> settleDTOWinList = new List<SettleDTO>();
    private List<SettleDTO> settleDTOFailList = new List<SettleDTO>();
    private List<SettleDTO> settleTeamList = new List<SettleDTO>();

    public FightShareGroupScript shareGroup;

    public UIButton avoidCupButton;

    public UIGrid grid;
    public UIGrid teamGrid;

    public UISprite settleBg;
    public UISprite settleTitleBg;

    public FightEndTeamItem teamPanel;

    public GameObject lockObj;
    public UILabel lockLabel;
    /// <summary>
    /// Seconds shown before the panel closes itself; ReduceCloseTime counts it down from 9 to 0.
    /// </summary>
    private int lockTime = 9;

    public GameObject fightWinEffect;
    public GameObject winEffectPanel;
    public GameObject loseEffectPanel;
    public GameObject settleBgPanel;

    public FightAISettleBeh aiSettleBeh;
    public GameObject fightSettleObj;
    public UISprite maskSprite;
    public FightLoanGainDiamondBeh loanGainDiamondBeh;

    private Dictionary<PlayerEnum, FightPlayerSettleBeh> playerSettleDict = new Dictionary<PlayerEnum, FightPlayerSettleBeh>();

    #region private Members
    // 胜利方
    private FightTeamType winType;
    // 失败方
    private FightTeamType failType;
    /// <summary>
    /// Stored by Show and only read back through WinFactor.
    /// </summary>
    private int winFactor;
    /// <summary>
    /// The local player's result. ShowSettleEffect reads it 1.5 s after SetSettleUI, so it may be
    /// assigned after SetSettleUI within the same call.
    /// </summary>
    private bool mySettleWin = false;
    #endregion

    private void Awake()
    {
        // Hidden at start; ShowAddtionalPanel shows it again only when the player earned loan
        // diamonds.
        loanGainDiamondBeh.gameObject.SetActive(false);
    }

    public void Show(List<SettleDTO> settleDtoList, int winFactor, FightSettleDelegate dele)
    {
        lockObj.SetActive(false);
        this.winFactor = winFactor;

        // Sized from the raw list count, so in team mode a 4-player room also uses the tallest
        // background.
        SetSettleBgSize(settleDtoList.Count);

        List<SettleDTO> newSettleDtoList = SortRank(settleDtoList);

        // Team mode: results are split by Win while keeping SortRank order, and only the local
        // player's entry drives SetSettleUI and the win/lose state.
        if (FightModule.Instance().RoomType == RoomType.Team)
        {
            newSettleDtoList.ForEach(dto => { 
                if (dto.Win) 
                { 
                    settleDTOWinList.Add(dto);
                } 
                else 
                { 
                    settleDTOFailList.Add(dto);
                    
                } 

                if (dto.PlayerIndex == FightModule.Instance().MyPlayerIndex)
                {
                    mySettleWin = dto.Win;
                    SetSettleUI(dto.Win);
                }
            });

            // Winners are appended before losers so teamPanel lists the winning side first.
            settleDTOWinList.ForEach(dto => settleTeamList.Add(dto));
            settleDTOFailList.ForEach(dto => settleTeamList.Add(dto));

            teamPanel.Show(settleTeamList);
        }
        else
        {
            // iconIdx follows the sorted order, so row n gets ranksIcon[n]; e.g. the second row
            // gets BattleSettlement01_Word_2.
            int iconIdx = 0;
            newSettleDtoList.ForEach(
            settleDTO =>
            {
                // The DTO's PlayerIndex is cast to PlayerEnum to find the hero whose config icon
                // and nickname fill the row.
                PlayerEnum playerEnum = (PlayerEnum)settleDTO.PlayerIndex;
                HeroBeh hero = FightModule.Instance().GetHeroBeh(playerEnum);
                string icon = config.Config.Instance().GetBaseHeroConfig(hero.HeroConfID).Icon;
                string nickName = hero.NickName;
                int gainCup = settleDTO.WinCup;
                int gainGold = settleDTO.WinGold;
                if (playerEnum == FightModule.Instance().MyPlayerIndex)
                {
                    // The local player's row uses its own prefab and passes true as the last
                    // argument; other players use settleOtherItemPath with false.
                    GameObject item = Instantiate(Resources.Load(settleMyselfItemPath)) as GameObject;
                    item.GetComponent<FightPlayerSettleBeh>().Show(nickName, gainCup, gainGold, icon, ranksIcon[iconIdx], settleDTO.Win, true);
                    item.name = "item";
                    UICommon.AddParent(grid.gameObject, item);
                    // SetSettleUI runs before mySettleWin is set here, which still works because
                    // ShowSettleEffect reads the flag only after its 1.5 s wait.
                    SetSettleUI(settleDTO.Win);
                    mySettleWin = settleDTO.Win;
                }
                else
                {
                    GameObject item = Instantiate(Resources.Load(settleOtherItemPath)) as GameObject;
                    item.GetComponent<FightPlayerSettleBeh>().Show(nickName, gainCup, gainGold, icon, ranksIcon[iconIdx], settleDTO.Win, false);
                    item.name = "item";
                    UICommon.AddParent(grid.gameObject, item);
                }

                iconIdx++;
            });
        }

        // The exit delegate is stored last; the auto-close countdown that calls it only starts
        // after the 1.5 s effect delay.
        settleDelegate = dele;
    }

    /// <summary>
    /// Robot-match variant with no per-player rows: a win uses the 4-player background, a loss the
    /// 1-2 player one.
    /// </summary>
    public void ShowRo(bool win, int winFactor, int winCoin, FightSettleDelegate dele)
    {
        this.mySettleWin = win;

        HeroBeh hero = FightModule.Instance().GetHeroBeh(FightModule.Instance().MyPlayerIndex);
        if (win)
        {
            SetSettleBgSize(4);
        }
        else
        {
            SetSettleBgSize(1);
            // Must follow SetSettleBgSize, which puts the title at y 235; a loss raises it to 270.
            settleTitleBg.transform.localPosition = new Vector3(0, 270, 0);
        }
        SetSettleUI(win);
        StartCoroutine(ShowRobotPanel(winCoin, winFactor));

        settleDelegate = dele;
    }

    IEnumerator ShowRobotPanel(int winCoin, int winFactor)
    {
        // Waits 1.5 s, the same delay as ShowSettleEffect, before the AI result panel appears.
        yield return new WaitForSeconds(1.5f);
        aiSettleBeh.Show(mySettleWin, winCoin, winFactor);
    }

    void Update()
    {
        // Asks both NGUI grids to re-lay out their children every frame, so rows added in Show are
        // arranged without an explicit call.
        grid.repositionNow = true;
        teamGrid.repositionNow = true;
    }

    public void OnAvoidCupButtonClick()
    {
        FightModule.Instance().GoldBuyCup();
    }

    private int CalculateGold(int cup)
    {
        // Expects a non-positive cup change. The loss becomes positive gold; exact hundreds are
        // kept and anything else gets 100 added, e.g. -300 gives 300 and -250 gives 250 + 100 =
        // 350.
        LogModule.LogAssert(cup <= 0, "Error Cup: " + cup);
        int gold = -cup;
        return gold % 100 == 0 ? gold : (gold + 100);
    }

    public void OnExitButtonClick()
    {        
        LogModule.LogAssert(settleDelegate != null, "There is no SettleDelegate!");
        // Reached both from the exit button and from ReduceCloseTime when the countdown hits zero.
        settleDelegate();
    }

    private void SetSettleUI(bool win)
    {
        // All three effects are switched off first so a repeated call starts with none shown; on a
        // win only fightWinEffect returns here, the panels come later in ShowSettleEffect.
        fightWinEffect.SetActive(false);
        winEffectPanel.SetActive(false);
        loseEffectPanel.SetActive(false);
        if (win)
        {
            settleBg.spriteName = "BattleSettlement01_Floor_Win01";
            settleTitleBg.spriteName = "BattleSettlement01_Title_Win";
            fightWinEffect.SetActive(true);
            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.GameWinMusic);
        }
        else
        {
            settleBg.spriteName = "BattleSettlement01_Floor_Lose01";
            settleTitleBg.spriteName = "BattleSettlement01_Title_Lose";
            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.GameLoseMusic);
        }
        // The panel must be active before StartCoroutine, since Unity cannot start coroutines on
        // an inactive GameObject.
        gameObject.SetActive(true);
        StartCoroutine("ShowSettleEffect");
        StartCoroutine(LagShowShareGroup(win));
        // Runs after the title sprite name changes so its size matches the new sprite.
        UIZillionaireCommon.SetSpriteTrueSize(settleTitleBg);
    }

    IEnumerator LagShowShareGroup(bool isWin)
    {
        // Two seconds after the result the share buttons appear only on a win, and only if sharing
        // is open; a loss hides them.
        yield return new WaitForSeconds(2);
        if (isWin)
        {
            shareGroup.Show();
        }
        else
        {
            shareGroup.Hide();
        }
    }

    /// <summary>
    /// Rows 1-2 give height 337 and content y -70; 3 gives 408 and y -55; 4 gives 484 and y 0. Any
    /// other count leaves height and content position unchanged, but the title is always put at y
    /// 235.
    /// </summary>
    private void SetSettleBgSize(int playerCount)
    {
        if (playerCount == 1 || playerCount == 2)
        {
            settleBg.GetComponent<UIWidget>().height = 337;
            fightSettleObj.transform.localPosition = new Vector3(0, -70, 0);
        }
        else if (playerCount == 3)
        {
            settleBg.GetComponent<UIWidget>().height = 408;
            fightSettleObj.transform.localPosition = new Vector3(0, -55, 0);
        }
        else if (playerCount == 4)
        {
            settleBg.GetComponent<UIWidget>().height = 484;
            fightSettleObj.transform.localPosition = new Vector3(0, 0, 0);
        }
        settleTitleBg.transform.localPosition = new Vector3(0, 235, 0);
    }

    private void AutoClose()
    {
        lockLabel.text = lockTime.ToString();
        lockObj.SetActive(true);
        // First tick after 1 s, then every second; starting from 9, the ninth tick brings lockTime
        // to 0 and exits.
        InvokeRepeating("ReduceCloseTime", 1, 1);
    }

    private void ReduceCloseTime()
    {
        if (lockTime > 0)
        {
            --lockTime;
        }

        if (lockTime <= 0)
        {
            OnExitButtonClick();
        }

        // Clamps the displayed number at 0.
        lockLabel.text = lockTime >= 0 ? lockTime.ToString() : "0";
    }

    /// <summary>
    /// Returns winners in input order followed by losers ordered by their hero's Cash from highest
    /// to lowest: heroes are sorted ascending and walked from the end. E.g. losers with cash 300,
    /// 900, 500 come out as 900, 500, 300.
    /// </summary>
    private List<SettleDTO> SortRank(List<SettleDTO> settleDTOList)
    {
        List<SettleDTO> newSettleDtoList = new List<SettleDTO>();

        List<SettleDTO> newFailSettleDTOList = new List<SettleDTO>();        

        SettleDTO winSettleDTO = null;
        for (int i = 0; i < settleDTOList.Count; i++)
        {
            if (settleDTOList[i].Win)
            {
                newSettleDtoList.Add(settleDTOList[i]);
                winSettleDTO = settleDTOList[i];
            }
            else
            {
                newFailSettleDTOList.Add(settleDTOList[i]);
            }
        }
        List<HeroBeh> heroList = new List<HeroBeh>();
        foreach(SettleDTO dto in newFailSettleDTOList)
        {
            heroList.Add(FightModule.Instance().GetHeroBeh(dto.PlayerIndex));
        }

        heroList.Sort((HeroBeh hero1, HeroBeh hero2) => {
            return hero1.Cash.CompareTo(hero2.Cash);
        });

        for (int i = heroList.Count -1; i >= 0 && i < heroList.Count; --i)
        {
            foreach(SettleDTO dto in newFailSettleDTOList)
            {
                // Maps each sorted hero back to its DTO by PlayerIndex.
                if (dto.PlayerIndex == heroList[i].PlayerIndex)
                {
                    newSettleDtoList.Add(dto);
                }
            }
        }
        return newSettleDtoList;
    }

    public string[] RanksIcon
    {
        get { return ranksIcon; }
        set { ranksIcon = value; }
    }

    private void ListSort(List<SettleDTO> settleDTOList)
    {
        List<HeroBeh> heroList = new List<HeroBeh>();
        foreach(SettleDTO dto in settleDTOList)
        {
            heroList.Add(FightModule.Instance().GetHeroBeh(dto.PlayerIndex));
        }

        heroList.Sort((HeroBeh hero1, HeroBeh hero2) =>
        {
            return hero1.Cash.CompareTo(hero2.Cash);
        });
    }

    public int WinFactor
    {
        get { return winFactor; }
    }

    public delegate void FightSettleDelegate();

    IEnumerator ShowSettleEffect()
    {
        yield return new WaitForSeconds(1.5f);      

        // After 1.5 s the backdrop, loan diamond panel and mask appear, then the win or lose
        // effect chosen by mySettleWin; the countdown starts last.
        settleBgPanel.SetActive(true);
        ShowAddtionalPanel();
        maskSprite.gameObject.SetActive(true);

        if (mySettleWin)
        {
            // On a win the small fightWinEffect from SetSettleUI is swapped for the full win
            // panel.
            fightWinEffect.SetActive(false);
            winEffectPanel.SetActive(true);
        }
        else
        {
            loseEffectPanel.SetActive(true);
        }

        AutoClose();
    }

    void ShowAddtionalPanel()
    {
        HeroBeh playerHero = FightModule.Instance().GetMySelfHeroBeh();
        if (FightModule.Instance().LoanGainDiamond > 0)
        {
            // Uses the local hero's nickname, icon and VIP flag along with the diamond amount.
            loanGainDiamondBeh.Show(playerHero.NickName, playerHero.HeroConf.Icon, FightModule.Instance().LoanGainDiamond, playerHero.IsVIP);
        }
    }
}
