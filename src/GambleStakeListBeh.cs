/*
 * Shows the stake options and marks the chosen one. stakeChoice starts at 1 and is only a stored
 * index, read back by GetStakeChoice.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

public class GambleStakeListBeh : MonoBehaviour
{
    public UIButton[] stakeButtonArr;
    public UILabel[] stakeLabelArr;
    public GameObject[] stakeSelectedBGGOArr;
    public UILabel[] selectLabelArr;
    private int stakeChoice = 1;

    public void SetEnable(bool enable)
    {
        for (var i = 0; i < stakeButtonArr.Length; i++)
        {
            stakeButtonArr[i].isEnabled = enable;
        }
    }

    public void SetStake(List<int> stakeList)
    {
        for (var i = 0; i < stakeLabelArr.Length; i++)
        {
            // Amounts are shown in units of ten thousand, truncated, so 25000 reads 2万. stakeList
            // needs an entry for every label in both arrays.
            stakeLabelArr[i].text = (stakeList[i]/10000) + "万";
        }

        for (var i = 0; i < selectLabelArr.Length; i++)
        {
            selectLabelArr[i].text = (stakeList[i]/10000) + "万";
        }
    }

    public void SetStakeChoice(int index)
    {
        stakeChoice = index;

        // The loop bound is the label count, so stakeSelectedBGGOArr must be at least that long.
        // Only the chosen index is highlighted.
        for (var i = 0; i < stakeLabelArr.Length; i++)
        {
            stakeSelectedBGGOArr[i].SetActive(i == index);
        }
    }

    public int GetStakeChoice()
    {
        return stakeChoice;
    }
}
