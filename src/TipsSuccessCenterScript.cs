using UnityEngine;

/// <summary>
/// Shared success tip shown in the middle of the screen (WindowCommonUI.TipsSuccessAlert).
/// </summary>
public class TipsSuccessCenterScript : MonoBehaviour
{
    public UILabel textLabel;

    public void SetTipsSuccessInfo(string text)
    {
        textLabel.text = text;
    }
}
