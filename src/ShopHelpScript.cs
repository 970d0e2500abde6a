using UnityEngine;

/// <summary>
/// The shop's help button and its text.
/// </summary>
public class ShopHelpScript : MonoBehaviour
{
    public GameObject btnHelp;
    public GameObject btnHelpText;

    public void ShowBtnHelp(bool isShow)
    {
        btnHelp.SetActive(isShow);
    }

    public void ShowBtnHelpText(bool isShow)
    {
        btnHelpText.SetActive(isShow);
    }
}
