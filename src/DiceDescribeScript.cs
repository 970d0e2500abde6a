/*
 * Fills a dice description panel with a name label, a level-lock label and a variable set of
 * paired tip labels. Unused label pairs are hidden and the parent table is laid out again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DiceDescribeScript : MonoBehaviour
{
    public UILabel diceName;

    public UILabel goldLevelLock;

    public List<UILabel> tipsNameList;

    public List<UILabel> tipsList;

    public void SetDiceDescribe(string diceName, string goldLevelLock)
    {
        this.diceName.text = diceName;
        this.goldLevelLock.text = goldLevelLock;
    }

    /// <summary>
    /// 设置骰子提示
    /// </summary>
    /// <param name="tipsNameList">种类示例：[color]本回合连续支付金币金额 +[-](不会大于初始值)[-] </param>
    /// <param name="tipsList">植数字示例：1000</param>
    public void SetDiceTips(List<String> tipsNameList, List<String> tipsList)
    {
        // Each incoming pair shows one label pair. The caller's lists must not be longer than the
        // label lists, and tipsList must be at least as long as tipsNameList.
        for (int i = 0; i < tipsNameList.Count; i++)
        {
            this.tipsNameList[i].gameObject.SetActive(true);
            this.tipsList[i].gameObject.SetActive(true);
            this.tipsNameList[i].text = tipsNameList[i];
            this.tipsList[i].text = tipsList[i];
        }
        for (int i = tipsNameList.Count; i < this.tipsNameList.Count; i++)
        {
            this.tipsNameList[i].gameObject.SetActive(false);
            this.tipsList[i].gameObject.SetActive(false);
        }
        // The first name label's parent table is laid out again so hidden rows collapse, so at
        // least one label must be assigned.
        this.tipsNameList[0].transform.parent.GetComponent<UITable>().repositionNow = true;
        this.tipsNameList[0].transform.parent.GetComponent<UITable>().Reposition();
    }
}
