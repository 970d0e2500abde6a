/*
 * Drives an upgrade-reward panel: setters push text and sprite sizes into the serialized NGUI
 * widgets, and two pooled lists of spawned children (arrows and reward items) are resized on
 * demand. CreateUpgradeReward both resizes the reward list and fills every item from parallel data
 * lists. SetUpgradeRewardPos then places those items, so it should run after CreateUpgradeReward
 * has set the count.
 */
using UnityEngine;
using System.Collections.Generic;
using zillionaire.uicommon;
using UICommon = zillionaire.uicommon.UICommon;
public class UpgradeRewardScript : MonoBehaviour
{
    public UILabel level; //等级描述
    public UILabel propertyName;  //属性名字
    public UILabel propertyOri;  //属性原始值标签
    public UILabel propertyDes;  //属性描述值标签
    public UISprite bg; //背景图片
    public UISprite divideLine; //分隔线
    public UISprite bg1; //背景图片1
    public UILabel tips;  //tips
    public UILabel btnText;  //button上的文字  

    public GameObject arrowPrefab;//箭头预设件
    public Transform arrowParent;//箭头父物体
    /// <summary>
    /// Spawned arrows in creation order, so entry i is the object named "arrow" + i; only
    /// CreateArrow adds or removes entries.
    /// </summary>
    private List<GameObject> arrowList = new List<GameObject>();//箭头物体集合

    public GameObject upgradeRewardPrefab;//升级奖励预设件
    public Transform rewardParent;//奖励父物体
    /// <summary>
    /// Spawned reward items, indexed like arrowList; index i also selects the i-th entry of each
    /// data and position list.
    /// </summary>
    private List<GameObject> upgradeRewardList = new List<GameObject>();//升级奖励物体集合


    /// <summary>
    /// 设置等级文字
    /// </summary>
    public void SetLevel(string level)
    {
        this.level.text = level;
    }


    /// <summary>
    /// 设置属性名字
    /// </summary>
    public void SetPropertyName(string propertyName)
    {
        this.propertyName.text = propertyName;
    }

    /// <summary>
    /// 设置属性原始值
    /// </summary>
    public void SetPropertyOri(string propertyOri)
    {
        this.propertyOri.text = propertyOri;
    }

    /// <summary>
    /// 设置属性描述值标签
    /// </summary>
    public void SetPropertyDes(string propertyDes)
    {
        this.propertyDes.text = propertyDes;
    }

    /// <summary>
    /// 设置背景图的宽高
    /// </summary>
    public void SetBgScale(int width, int height)
    {
        bg.width = width;
        bg.height = height;
    }

    /// <summary>
    /// 分割线的宽高
    /// </summary>
    public void SetDivideLineScale(int width, int height)
    {
        divideLine.width = width;
        divideLine.height = height;
    }

    /// <summary>
    /// 背景图2的尺寸
    /// </summary>
    public void SetBg1Scale(int width, int height)
    {
        bg1.width = width;
        bg1.height = height;
    }
    
    /// <summary>
    /// 设置tips
    /// </summary>
    public void SetTips(string tips)
    {
        this.tips.text = tips;
    }

    /// <summary>
    /// 设置按钮文字
    /// </summary>
    public void SetBtnText(string btnText)
    {
        this.btnText.text = btnText;
    }



    /// <summary>
    /// 创建箭头
    /// </summary>
    public void CreateArrow(int arrowCount)
    {

        // Reconciles the current count with the requested one; for example, 5 existing and 3
        // requested destroys indices 4 and 3, while equal counts change nothing.
        int cur_arrow_count = arrowList.Count;
        if (cur_arrow_count > arrowCount)
        {
            // Counting down from the end keeps the remaining indices valid while RemoveAt shrinks
            // the list.
            for (int i = cur_arrow_count - 1; i >= arrowCount; i--)
            {
                GameObject.Destroy(arrowList[i]);
                arrowList.RemoveAt(i);
            }
        }
        else
        {
            // New names continue from the current count: with 2 existing and 4 requested, it adds
            // "arrow2" and "arrow3".
            for (int i = cur_arrow_count; i < arrowCount; i++)
            {
                arrowList.Add(UICommon.CreatePrefabOri(arrowParent, arrowPrefab, "arrow" + i));
            }
        }
    }



    /// <summary>
    /// 创建升级奖励
    /// </summary>
    public void CreateUpgradeReward(int upgradeRewardCount, List<string> icon, List<Vector2> iconSize, List<string> describe, List<string> name)
    {

        int cur_upgradeReward_count = upgradeRewardList.Count;
        if (cur_upgradeReward_count > upgradeRewardCount)
        {
            for (int i = cur_upgradeReward_count - 1; i >= upgradeRewardCount; i--)
            {
                GameObject.Destroy(upgradeRewardList[i]);
                upgradeRewardList.RemoveAt(i);
            }
        }
        else
        {
            for (int i = cur_upgradeReward_count; i < upgradeRewardCount; i++)
            {
                upgradeRewardList.Add(UICommon.CreatePrefabOri(rewardParent, upgradeRewardPrefab, "upgradeReward" + i));
            }
        }

        // All items are refreshed, kept ones included, so icon, iconSize, describe and name each
        // need at least upgradeRewardCount entries or indexing throws.
        for (int i = 0; i < upgradeRewardList.Count; i++)
        {
            UpgradeRewardItemScript item = upgradeRewardList[i].GetComponent<UpgradeRewardItemScript>();
            // The item method takes name before describe, the reverse of this method's parameter
            // order.
            item.SetUpgradeRewardItem(icon[i], iconSize[i], name[i], describe[i]);
        }
    }


    /// <summary>
    /// 设置升级奖励物体位置
    /// </summary>
    public void SetUpgradeRewardPos(List<Vector3> upgradeRewardPos)
    {
        // Iterates over the spawned items, so upgradeRewardPos needs at least that many entries.
        for (int i = 0; i < upgradeRewardList.Count; i++)
        {
            upgradeRewardList[i].transform.localPosition = new Vector3(upgradeRewardPos[i].x, upgradeRewardPos[i].y, upgradeRewardPos[i].z);
        }
    }
}
