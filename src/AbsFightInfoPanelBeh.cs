/*
 * Makes this panel the fight UI's one open info panel. Show closes whichever panel was held, then
 * registers and activates this one.
 */
#region

using UnityEngine;

#endregion

public class AbsFightInfoPanelBeh : AbsFightPanelBeh
{
    public override void Show()
    {
        var uiInstance = UIFightSceneBeh.Instance();
        if (uiInstance.curInfoPanelBeh != null)
        {
            uiInstance.curInfoPanelBeh.CloseImmediately();
        }

        uiInstance.curInfoPanelBeh = this;
        gameObject.SetActive(true);
    }
}
