/*
 * Fills the five labels of a confirm dialog in one call and sets its checkbox; nothing else is
 * done here.
 */
using UnityEngine;

public class ConfirmAlertScript : MonoBehaviour
{
    public UILabel lbl_confirm;
    public UILabel lbl_cancel;
    public UILabel lbl_title;
    public UILabel lbl_content;
    public UILabel lbl_toggle;

    public UIToggle toggle;

    /// <summary>
    /// Note the parameter order: toggleText comes before confirmText and cancelText.
    /// </summary>
    public void SetConfirmAlert(string alertTitle, string alertText, string toggleText, string confirmText, string cancelText)
    {
        lbl_title.text = alertTitle;
        lbl_content.text = alertText;
        lbl_confirm.text = confirmText;
        lbl_toggle.text = toggleText;
        lbl_cancel.text = cancelText;
    }

    public void SetAlertToggle(bool isSelect)
    {
        toggle.value = isSelect;
    }
}
