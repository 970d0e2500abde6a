/*
 * Landmark-build prompt: shows the cost and reports the player's choice through the delegate
 * passed to Show, then closes.
 */
using UnityEngine;
using protocol;
using Thrift;
using Thrift.Collections;

public class FightBuildLandmarkBeh : AbsOperatePanelBeh
{

    public FightBuildDelegate buildLandmarkDelegate;

    /// <summary>
    /// 盖地标需要花费的金额
    /// </summary>
    public UILabel costLabel;

    public void Show(int cost, FightBuildDelegate dele)
    {
        costLabel.text = cost.ToString();
        base.Show();
        // The callback is stored after base.Show, so either button click must come after Show or
        // the assert fires.
        buildLandmarkDelegate = dele;
    }

    public void OnOKButtonClick()
    {
        // Confirming always requests exactly one level, Level5. Cancelling passes null instead of
        // an empty set.
        THashSet<protocol.BuildLevel> buildLevelTHashSet = new THashSet<protocol.BuildLevel>();
        buildLevelTHashSet.Add(protocol.BuildLevel.Level5);
        LogModule.LogAssert(buildLandmarkDelegate != null, "BuildLandmarkDelegate is null");
        buildLandmarkDelegate(buildLevelTHashSet);
        Close();
    }

    public void OnCancelButtonClick()
    {
        LogModule.LogAssert(buildLandmarkDelegate != null, "BuildLandmarkDelegate is null");
        buildLandmarkDelegate(null);
        Close();
    }

}
