/*
 * Controls the equipment detail panel. It sets the name, detail and description text and the equip
 * button's label and sprite, and it stores an id or function name on the ButtonIdScript components
 * of the sale, equip and strengthen buttons.
 */
using UnityEngine;

public class ItemEquipSprite : MonoBehaviour {

    public GameObject selfPanel;
    public GameObject saleBtn;
    public GameObject equipBtn;
    public GameObject strengthenBtn;

    public UILabel equipBtnLabel;
    public UISprite equipBtnSprite;

    public UILabel equipNameLabel;
    public UILabel equipDetailLabel;
    public UILabel equipDescribeLabel;
    public UILabel equipItemLevel;

    public UISprite equipItem;
    public UISprite equipItemBg;
    public UISprite equipItemQuality;

    public void ShowPanel(bool isShow)
    {
        selfPanel.SetActive(isShow);
    }

    public void SetEquipInfo(string nameText, string detailText, string describeText)
    {
        equipNameLabel.text = nameText;
        equipDetailLabel.text = detailText;
        equipDescribeLabel.text = describeText;
    }

    /// <summary>
    /// ButtonIdScript is looked up on every call, and a button object without that component gives
    /// a null reference here.
    /// </summary>
    public void SetSaleBtnId(string ID)
    {
        saleBtn.GetComponent<ButtonIdScript>().id = ID;
    }

    public void SetEquipBtn(string label, string sprite)
    {
        equipBtnLabel.text = label;
        equipBtnSprite.spriteName = sprite;
    }

    /// <summary>
    /// Only funcName changes, and the id set by SetEquipBtnId stays as it was.
    /// </summary>
    public void SetEquipBtnFuncName(string funName)
    {
        equipBtn.GetComponent<ButtonIdScript>().funcName = funName;
    }

    public void SetEquipBtnId(string id)
    {
        equipBtn.GetComponent<ButtonIdScript>().id = id;
    }

    public void SetStrengthenBtnId(string id)
    {
        strengthenBtn.GetComponent<ButtonIdScript>().id = id;
    }
}
