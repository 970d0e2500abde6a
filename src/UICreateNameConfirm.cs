/*
 * Shows a nickname prompt or any text in one label, wrapped in a colour tag closed by "[-]".
 */
using UnityEngine;

public class UICreateNameConfirm : MonoBehaviour 
{
    public UILabel nickName;

    public void SetNickname(string nName)
    {
        nickName.text = "[2A526B]" + "您输入 " + nName + "[-]";
    }

	public void SetText(string text)
	{
		nickName.text = "[2A526B]" + text + "[-]";
	}
}
