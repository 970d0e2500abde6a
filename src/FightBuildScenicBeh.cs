/*
 * Scenic-spot build prompt. Show displays the cost and keeps a callback, and each button reports
 * its answer through that callback before closing.
 */
using protocol;
using Thrift;
using Thrift.Collections;
using UnityEngine;

public class FightBuildScenicBeh : AbsOperatePanelBeh {

    private FightBuildDelegate buildScenicDelegate;

    /// <summary>
    /// 盖景点需要花费的金额
    /// </summary>
    public UILabel costLabel;

    public void Show(int cost, FightBuildDelegate dele)
    {
        this.costLabel.text = cost.ToString();
        base.Show();
        buildScenicDelegate = dele;
    }

    public void OnOKButtonClick()
    {
        THashSet<BuildLevel> buildLevelTHashSet = new THashSet<BuildLevel>();
        // The confirm path requests only Level1. The cancel path below signals refusal by passing
        // null.
        buildLevelTHashSet.Add(BuildLevel.Level1);
        LogModule.LogAssert(buildScenicDelegate != null, "BuildScenicDelegate is null!");
        buildScenicDelegate(buildLevelTHashSet);
        Close();
    }

    public void OnCancelButtonClick()
    {
        LogModule.LogAssert(buildScenicDelegate != null, "BuildScenicDelegate is null!");
        buildScenicDelegate(null);
        Close();
    }
}
