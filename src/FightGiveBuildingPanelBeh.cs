/*
 * Lets the local player pick a player on another team to give a building to. Show reveals one
 * button per active hero on another team, placed by the hero's UI slot, and stores the callback.
 * Each button click passes the player index of the hero in that slot to the callback, and the
 * panel does not close itself.
 */
using protocol;
using System.Collections.Generic;

public class FightGiveBuildingPanelBeh : AbsOperatePanelBeh
{
    public delegate void GiveBuildingDelegate(PlayerEnum playerIndex);

    private GiveBuildingDelegate giveBuildingDelegate;

    public UIButton p1Button;
    public UIButton p2Button;
    public UIButton p3Button;
    public UIButton p4Button;

    /// <summary>
    /// UI slot to button, filled once on the first Show.
    /// </summary>
    private Dictionary<PlayerEnum, UIButton> playerButtonDict = new Dictionary<PlayerEnum, UIButton>();
    /// <summary>
    /// UI slot to the player index of the hero shown there. A slot is a screen position, not a
    /// player index, so the P2 button can stand for a different player.
    /// </summary>
    private Dictionary<PlayerEnum, PlayerEnum> playerUIDict = new Dictionary<PlayerEnum, PlayerEnum>();

    public void Show(GiveBuildingDelegate dele)
    {
        if (playerButtonDict.Count == 0)
        {
            playerButtonDict[PlayerEnum.P1] = p1Button;
            playerButtonDict[PlayerEnum.P2] = p2Button;
            playerButtonDict[PlayerEnum.P3] = p3Button;
            playerButtonDict[PlayerEnum.P4] = p4Button;
        }

        // Hides all four buttons first, so only those passing the team and active checks below are
        // visible.
        AotSafe.ForEach<UIButton>(playerButtonDict.Values, playerButton =>
        {
            playerButton.gameObject.SetActive(false);
        });

        foreach (HeroBeh hero in FightModule.Instance().heroDict.Values)
        {
            playerUIDict[hero.playerUIPos] = hero.PlayerIndex;
        }

        List<PlayerEnum> playerList = new List<PlayerEnum>(FightModule.Instance().heroDict.Keys);
        for (int i = 0; i < playerList.Count; i++)
        {
            PlayerEnum playerEnum = playerList[i];
            HeroBeh hero = FightModule.Instance().GetHeroBeh(playerEnum);
            // Heroes on the local team and heroes whose GameObject is inactive get no button.
            if (hero.TeamIndex != FightModule.Instance().MyTeamIndex
                 && hero.gameObject.activeSelf)
            {
                playerButtonDict[hero.playerUIPos].gameObject.SetActive(true);
                // Re-enables the button, since it may have been left disabled from an earlier use.
                playerButtonDict[hero.playerUIPos].isEnabled = true;
            }
        }

        Show();

        giveBuildingDelegate = dele;
    }

    public void OnP1ButtonClick()
    {
        LogModule.LogAssert(giveBuildingDelegate != null, "GiveBuildingDelegate is null");
        // Translates slot P1 to the real player index before calling back; the other three
        // handlers do the same for their slots.
        giveBuildingDelegate(playerUIDict[PlayerEnum.P1]);
    }

    public void OnP2ButtonClick()
    {
        LogModule.LogAssert(giveBuildingDelegate != null, "GiveBuildingDelegate is null");
        giveBuildingDelegate(playerUIDict[PlayerEnum.P2]);
    }

    public void OnP3ButtonClick()
    {
        LogModule.LogAssert(giveBuildingDelegate != null, "GiveBuildingDelegate is null");
        giveBuildingDelegate(playerUIDict[PlayerEnum.P3]);
    }

    public void OnP4ButtonClick()
    {
        LogModule.LogAssert(giveBuildingDelegate != null, "GiveBuildingDelegate is null");
        giveBuildingDelegate(playerUIDict[PlayerEnum.P4]);
    }
}
