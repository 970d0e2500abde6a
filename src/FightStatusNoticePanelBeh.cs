using UnityEngine;
using protocol;

public class FightStatusNoticePanelBeh : AbsFightPanelBeh {
    public UILabel line1Label;
    public UILabel line2Label;

    public void Show(string notice)
    {
        // Split on the literal backslash-n sequence; the second line is read from index 1.
        string[] str = notice.Split(new string[] { "\\n" }, System.StringSplitOptions.None);
        LogModule.Log(notice);
        LogModule.LogAssert(str.Length == 2, "Error Notice : " + notice);
        line1Label.text = str[0];
        line2Label.text = str.Length > 1 ? str[1] : "";

        Show();
        StartCoroutine(AutoDisappear(2));
    }
}
