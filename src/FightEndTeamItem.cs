/*
 * Builds the end-of-fight team view. For each settle entry it creates a row from either the local
 * player's prefab or the other players' prefab, fills it from hero and settle data, and attaches
 * it to a grid. Entries 0 and 1 go to the left grid and the rest to the right. The two team badges
 * take the player index of entries 0 and 2.
 */
using System;
using System.Collections.Generic;
using commons;
using protocol;
using protocol.dto;
using zillionaire.uicommon;
using UnityEngine;

public class FightEndTeamItem : MonoBehaviour
{
    public UIGrid teamGrid1;  //左侧队伍专用
    public UIGrid teamGrid2;  //右侧队伍专用
    public FightSettleTeamScript teamIcon1;
    public FightSettleTeamScript teamIcon2;

    private List<FightPlayerSettleBeh> teamList;

    string teamOtherPath = "Prefabs/Fight/FightTeamOtherItem";//队友--非本人
    string teamMyPath = "Prefabs/Fight/FightTeamMyItem";//队友--本人

    public void Show(List<SettleDTO> settleDTOList)
    {
        teamIcon1.gameObject.SetActive(true);
        teamIcon2.gameObject.SetActive(true);

        for (int i = 0; i < settleDTOList.Count; ++i)
        {
            PlayerEnum pIndex = settleDTOList[i].PlayerIndex;
            HeroBeh hBeh = FightModule.Instance().GetHeroBeh(pIndex);

            GameObject itemGo = null;

            if (pIndex == FightModule.Instance().MyPlayerIndex)
            {
                itemGo = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load(teamMyPath)) as GameObject;
                // Rank is 1-based, so rank 1 picks RanksIcon[0].
                itemGo.GetComponent<FightPlayerSettleBeh>()
                    .Show(hBeh.NickName,
                            settleDTOList[i].WinCup,
                            settleDTOList[i].WinGold,
                            config.Config.Instance().GetBaseHeroConfig(hBeh.HeroConfID).Icon,
                            UIFightSceneBeh.Instance().settlePanelBeh.RanksIcon[settleDTOList[i].Rank - 1],
                            settleDTOList[i].Win, 
                            true);
            }
            else
            {
                itemGo = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load(teamOtherPath)) as GameObject;
                itemGo.GetComponent<FightPlayerSettleBeh>()
                    .Show(hBeh.NickName,
                            settleDTOList[i].WinCup,
                            settleDTOList[i].WinGold,
                            config.Config.Instance().GetBaseHeroConfig(hBeh.HeroConfID).Icon,
                            UIFightSceneBeh.Instance().settlePanelBeh.RanksIcon[settleDTOList[i].Rank - 1],
                            settleDTOList[i].Win, 
                            false);
            }

            itemGo.gameObject.name = "item";
            AddGrid(i, itemGo);
        }
        // This needs at least three entries: index 0 sets the left badge and index 2 the right
        // one.
        teamIcon1.Show(GetTeamType(settleDTOList[0].PlayerIndex), true);
        teamIcon2.Show(GetTeamType(settleDTOList[2].PlayerIndex), false);
    }

    private void AddGrid(int idx, GameObject item)
    {
        if (idx < 2)  //idx left
        {
            UICommon.AddParent(teamGrid1.gameObject, item);
        }
        else  //idx right
        {
            UICommon.AddParent(teamGrid2.gameObject, item);
        }
    }

    /// <summary>
    /// Requests a grid layout every frame, so rows added by Show are placed without an explicit
    /// call.
    /// </summary>
    void Update()
    {
        teamGrid1.repositionNow = true;
        teamGrid2.repositionNow = true;
    }

    private FightTeamType GetTeamType(PlayerEnum playerIdx)
    {
        int playerId=(int)playerIdx;

        // Player indices 0 and 1 are Red; every other index is Blue.
        if (playerId < 2)
        {
            return FightTeamType.Red;
        }
        else
        {
            return FightTeamType.Blue;
        }
    }
}//end of class
