/*
 * Reads and writes the nickname through the input's label; ResetName puts a prompt text there,
 * while ClearText empties the input's value instead.
 */
using UnityEngine;

public class UICreateNameNickname : MonoBehaviour
{
    public UIInput nameInput;

    public void SetNickname(string nName)
    {
        nameInput.label.text = nName;
    }

    public string GetNickname()
    {
        return nameInput.label.text;
    }

	public void ResetName()
	{
		nameInput.label.text = "请输入昵称";
	}

	public void ClearText()
	{
		nameInput.value = string.Empty;
	}
}
