/*
 * View script for the item strengthen screen, driven through simple setters for its labels,
 * sprites, candidate grid and panels. SetStrengthenAdd plays a floating bonus label that LagClose
 * hides two seconds later. The Enable and Disable methods switch the cost button between a
 * clickable look and a greyed, unclickable one. The script keeps no state beyond its Inspector
 * references.
 */
using UnityEngine;
using System.Collections;

public class ItemStrengthenScript : MonoBehaviour
{
    //强化界面总体
    public GameObject strengthenPanel;
    //强化成功界面
    public GameObject strengthenSuccessPanel;
    public UILabel strengthenCostLabel;
    public UILabel strengthenToLabel;
    public UILabel titleLabel;
    public UIButtonMessage btn;

    //可强化物品的grid和arrywrap
    public GameObject canStrengthenGrid;
    public GameObject canStrengthenPanel;

    //主装备
    public GameObject mainItem;
    public UILabel itemNameLabel;
    public UILabel lowLevelLabel;
    public UILabel highLevelLabel;
    public UILabel levelInfoLabel;

    /// <summary>
    /// Shows a total that SetStrengthenTotalLabel receives as ready-made text.
    /// </summary>
    public UILabel lbl_strengthenTotal;

    //主装备图标
    public UISprite equipItem;
    public UISprite equipItemBg;
    public UISprite equipItemQuality;
    public UILabel equipItemLevel;
    //主装备排序三角
    public UISprite qualitySortTriangle;
    public UISprite levelSortTriangle;

    //主装备底框亮光
    public GameObject LightSprite;

    //主装备详细信息
    public GameObject strenghtenInfoPanel;

    //强化动画label
    public UILabel[] strengthenAdd;

    //强化花费对象
    public BoxCollider strengthenAlertCollider;
    public UISprite strengthenAlertBg;
    public UISprite strengthenAlertCoin;
    public UISprite strengthenAlertDivid;
    public UILabel strengthenAlertText;

	public void SetStrengthenTotalLabel(string total){
		lbl_strengthenTotal.text = total;
	}

    /// <summary>
    /// Activates the highlight first, then starts its alpha and scale tweens on it.
    /// </summary>
    public void SetLightSprite()
    {
        LightSprite.SetActive(true);
        zillionaire.uicommon.UICommon.SetTween(LightSprite, zillionaire.uicommon.TweenType.Alpha);
        zillionaire.uicommon.UICommon.SetTween(LightSprite, zillionaire.uicommon.TweenType.Scale);
    }

    public void ShowStrenghtenInfoPanel(bool isShow)
    {
        strenghtenInfoPanel.SetActive(isShow);
    }

    public void SetLevelInfoLabel(string leveltext)
    {
        levelInfoLabel.text = leveltext;
    }

    public void SetQualitySortTriggle(string picName)
    {
        qualitySortTriangle.spriteName = picName;
    }

    public void SetLevelSortTriggle(string picName)
    {
        levelSortTriangle.spriteName = picName;
    }

    public void SetBtnFuncName(string name)
    {
        btn.functionName = name;
    }

    public void SetTitleLabel(string label)
    {
        titleLabel.text = label;
    }
    
    /// <summary>
    /// The info panel is hidden on every call, whether the main panel is being shown or hidden.
    /// </summary>
    public void ShowPanel(bool isShow)
    {
        ShowStrenghtenInfoPanel(false);
        strengthenPanel.SetActive(isShow);
    }

    //是否显示强化成功界面
    public void ShowSuccessPanel(bool isShow)
    {
        strengthenSuccessPanel.SetActive(isShow);
    }

    /// <summary>
    /// Sets the UIGrid flag so the grid lays out its children on its next update, unlike
    /// RepositionCanStrengthenGrid, which lays them out right away.
    /// </summary>
    public void RepositionNowCanStrengthenGrid()
    {
        canStrengthenGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    public void RepositionCanStrengthenGrid()
    {
        canStrengthenGrid.GetComponent<UIGrid>().Reposition();
    }

    public void SetCanStrengthenMax2Min(bool isMax2Min)
    {
        canStrengthenGrid.GetComponent<UIGrid>().max2Min = isMax2Min;
    }
    
    public void SetStrengthenCostLabel(string costText)
    {
        strengthenCostLabel.text = costText;
    }

    public void SetStrengthenToLabel(string toText)
    {
        strengthenToLabel.text = toText;
    }

    public void SetItemLevelLabel(string name, string high, string low)
    {
        itemNameLabel.text = name;
        highLevelLabel.text = high;
        lowLevelLabel.text = low;
    }

    /// <summary>
    /// idx must be a valid index into strengthenAdd. The label is activated, given its text and
    /// tweened in position and scale, and LagClose hides it two seconds later.
    /// </summary>
    public void SetStrengthenAdd(string strengthenAddLabel, int idx)
    {
        strengthenAdd[idx].gameObject.SetActive(true);
        strengthenAdd[idx].text = strengthenAddLabel;
        zillionaire.uicommon.UICommon.SetTween(strengthenAdd[idx].gameObject, zillionaire.uicommon.TweenType.Position);
        zillionaire.uicommon.UICommon.SetTween(strengthenAdd[idx].gameObject, zillionaire.uicommon.TweenType.Scale);
        StartCoroutine(LagClose(strengthenAdd[idx].gameObject));
    }

    /// <summary>
    /// Each call gets its own coroutine. Calling SetStrengthenAdd again on the same label within
    /// two seconds does not extend its display, because the earlier coroutine still hides it at its
    /// own time.
    /// </summary>
    IEnumerator LagClose(GameObject go)
    {
        yield return new WaitForSeconds(2.0f);
        go.SetActive(false);
    }
    
    //不可用使用强化
    public void DisableStrengthenAlertBtn()
    {
        // Disabling the collider stops clicks, and the sprites and colours switch to a grey
        // 103,103,103 scheme.
        strengthenAlertCollider.enabled = false;
        strengthenAlertBg.spriteName = "btnMask";
        strengthenAlertCoin.spriteName = "Common04_Icon_GoldDark";
        strengthenAlertDivid.color = new Color32(103, 103, 103, 255);
        strengthenAlertText.effectColor = new Color32(103, 103, 103, 255);
        strengthenCostLabel.color = new Color32(103, 103, 103, 255);
    }
    
    //可以使用强化
    public void EnableStrengthenAlertBtn()
    {
        // Reverses DisableStrengthenAlertBtn by restoring the collider, the normal sprites and the
        // three colours it greyed out.
        strengthenAlertCollider.enabled = true;
        strengthenAlertBg.spriteName = "yellowBtn";
        strengthenAlertCoin.spriteName = "Common04_Icon_Gold";
        strengthenAlertDivid.color = new Color32(255, 255, 255, 255);
        strengthenAlertText.effectColor = new Color32(165, 100, 41, 255);
        strengthenCostLabel.color = new Color32(78, 58, 38, 255);
    }
}
