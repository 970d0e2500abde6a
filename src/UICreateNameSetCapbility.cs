/*
 * Shows one attribute row: the name inside an NGUI colour tag, plus a slider value.
 */
using UnityEngine;

public class UICreateNameSetCapbility : MonoBehaviour
{
    public UILabel attrLabel;
    public UISlider attrSlider;

    public void SetAttribute(string aName, float aVaule)
    {
        attrLabel.text = "[ACEAF1]" + aName + "[-]";
        attrSlider.value = aVaule;
    }
}
