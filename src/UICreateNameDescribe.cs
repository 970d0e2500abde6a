/*
 * Shows a role name and a description re-wrapped by inserting line breaks at fixed character
 * positions, then coloured.
 */
using UnityEngine;

public class UICreateNameDescribe : MonoBehaviour 
{
    public int maxPerLine;
    public UILabel describeLabel;
    public UILabel roleNameLabel;

    public void SetRoleName(string rName)
    {
        roleNameLabel.text = rName;
    }

    public void SetDescribeText(string dText)
    {
        dText = dText.Replace("\n", string.Empty);
        string tmpStr = string.Empty;
        for (int i = 0; i < dText.Length; i++)
        {
            tmpStr += dText[i];
            // With maxPerLine 5, breaks follow indices 4, 8, 12 with 0, 1, 2 spaces after them;
            // maxPerLine must be at least 2 because maxPerLine - 1 is a divisor.
            if (i % (maxPerLine - 1) == 0 && i > 0)
            {
                tmpStr += "\n";
                for (int j = 0; j < i / maxPerLine; j++)//调整换行符后面空格的数量
                {
                    tmpStr += " ";
                }
            }
        }
        describeLabel.text = "[ACEAF1]" + tmpStr + "[-]";
    }
}
