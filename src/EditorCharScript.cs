/*
 * Edits a custom chat phrase: the input can be filled, cleared, or saved into the room dialogue
 * panel's useful phrase list. While the object is enabled, UpdateCloseBtn polls every half second
 * and disables the clear button whenever the input is empty.
 */
using UnityEngine;

public class EditorCharScript : MonoBehaviour {

    public UIInput inputChar;
    public UILabel inputLabel;

    public UIButton closeBtn;

    private void OnEnable()
    {
        InvokeRepeating("UpdateCloseBtn", 0.01f, 0.5f);
    }

    public void Show(string content)
    {
        this.inputChar.value = content;
    }

    public void ClearClick()
    {
        this.inputChar.value = string.Empty;
        this.inputChar.defaultText = config.Config.GetTranslateDescription("6010006");
        closeBtn.enabled = false;
    }

    public void AddEditorChar()
    {
        // Empty input is skipped, so only non-empty text reaches the list.
        if(inputChar.value != string.Empty)
        {
            WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>().dialoguePanel.AddUsefulCharList.Add(inputChar.value);
        }
    }

    private void UpdateCloseBtn()
    {
        if(inputChar.value == string.Empty)
        {
            closeBtn.enabled = false;
            closeBtn.UpdateColor(false, true);
        }
        else
        {
            closeBtn.enabled = true;
        }
    }
}
