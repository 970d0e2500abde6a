using UnityEngine;
using protocol;

public class FightStatusNoticePanelBeh : AbsFightPanelBeh {
    public UILabel line1Label;
    public UILabel line2Label;

    public void Show(string notice)
    {
        // Split treats "\\n" as the separate characters '\' and 'n', so a literal backslash-n
        // gives an empty middle piece. That is why the second line is read from index 2.
        string[] str = notice.Split("\\n".ToCharArray());
        LogModule.Log(notice);
        LogModule.LogAssert(str.Length == 3, "Error Notice : " + notice);
        line1Label.text = str[0];
        line2Label.text = str[2];

        Show();
        StartCoroutine(AutoDisappear(2));
    }
}
