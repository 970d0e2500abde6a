using UnityEngine;
using zillionaire.uicommon;

/// <summary>
/// The resource bar shared by the lobby windows: level, gold, diamonds, clover with its refill
/// countdown, and the add-diamond button.
/// </summary>
public class UIBottomAddScript : MonoBehaviour
{
    public UILabel levelLabel;
    public UILabel goldLabel;
    public UILabel diamondLabel;
    public UILabel cloverLabel;
    public UILabel cloverCDLabel;

    //添加钻石按钮
    public GameObject addDiamondBtn;

    //升级特效
    public GameObject upgradeEffect;
    public float upgradeEffectTime = 2f;
    private GameObject upgradeEffectInst;

    //按等级开放的功能按钮，和对应的开放等级（同一下标）
    public GameObject[] levelOpenBtns;
    public int[] levelOpenLevels;
    public GameObject levelOpenEffect;

    /// <summary>
    /// The clover countdown is refreshed once a second while the bar is shown.
    /// </summary>
    void OnEnable()
    {
        InvokeRepeating("UpdateCloverCD", 0f, 1f);
    }

    void OnDisable()
    {
        CancelInvoke("UpdateCloverCD");
    }

    /// <summary>
    /// 刷新底部显示
    /// </summary>
    public void UpdateBottom()
    {
        levelLabel.text = DataModule.Instance().MySelfDAO.Level.ToString();
        goldLabel.text = UIZillionaireCommon.GetFormatNumber(DataModule.Instance().MySelfDAO.Gold);
        diamondLabel.text = UIZillionaireCommon.GetFormatNumber(DataModule.Instance().MySelfDAO.Diamond);
        SetCloverNum(DataModule.Instance().MySelfDAO.Clover);
    }

    /// <summary>
    /// Shows clover as count/refill limit, e.g. "3/5".
    /// </summary>
    public void SetCloverNum(int clover)
    {
        cloverLabel.text = clover + "/" + config.Config.Instance().GetConfigIntValue("CloverRecoverLimit");
    }

    /// <summary>
    /// GetCloverLeftTime asks the server for the clover count once the countdown has run out, and
    /// S2CReflushCloverCD then restarts it; the label shows the time left while it runs.
    /// </summary>
    private void UpdateCloverCD()
    {
        long leftTime = DataModule.Instance().MySelfDAO.GetCloverLeftTime();
        if (leftTime > 0)
        {
            cloverCDLabel.gameObject.SetActive(true);
            cloverCDLabel.text = UICommon.GetCdTime(leftTime, FormatTimeType.Minute);
        }
        else
        {
            cloverCDLabel.gameObject.SetActive(false);
        }
        SetCloverNum(DataModule.Instance().MySelfDAO.Clover);
    }

    /// <summary>
    /// Back from a fight: plays the level-up effect once if the fight raised the level, and clears
    /// the fight's level and exp flags.
    /// </summary>
    public void UpgradeEffectHandle()
    {
        if (RoomModule.Instance().upgrade)
        {
            if (upgradeEffectInst != null)
            {
                Destroy(upgradeEffectInst);
            }
            upgradeEffectInst = UICommon.CreatePrefabOri(transform, upgradeEffect, "UpgradeEffect");
            upgradeEffectInst.transform.localPosition = Vector3.zero;
            Invoke("DestroyUpgradeEffect", upgradeEffectTime);
        }
        RoomModule.Instance().upgrade = false;
        RoomModule.Instance().isAddExp = false;
        UpdateBottom();
    }

    private void DestroyUpgradeEffect()
    {
        if (upgradeEffectInst != null)
        {
            Destroy(upgradeEffectInst);
        }
    }

    /// <summary>
    /// Each button in levelOpenBtns takes taps only from the level at the same index of
    /// levelOpenLevels. With playOpenEffect, a button opened by the last fight's level-up
    /// (RoomModule.lastLevel below its level) gets the open effect.
    /// </summary>
    public void CheckLevelOpenFunc(bool playOpenEffect)
    {
        int level = DataModule.Instance().MySelfDAO.Level;
        for (int i = 0; i < levelOpenBtns.Length && i < levelOpenLevels.Length; i++)
        {
            bool isOpen = level >= levelOpenLevels[i];
            UIZillionaireCommon.SetBtnBoxCollider(levelOpenBtns[i], isOpen);
            if (playOpenEffect && isOpen && RoomModule.Instance().lastLevel < levelOpenLevels[i])
            {
                GameObject effect = UICommon.CreatePrefabOri(levelOpenBtns[i].transform, levelOpenEffect, "LevelOpenEffect");
                effect.transform.localPosition = Vector3.zero;
            }
        }
    }
}
