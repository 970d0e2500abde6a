using UnityEngine;

/// <summary>
/// Shared failure tip shown in the middle of the screen (WindowCommonUI.TipsFailCenterAlert).
/// </summary>
public class TipsFailCenterScript : MonoBehaviour
{
    public UILabel textLabel;

    public void SetTipsFailCenter(string text)
    {
        textLabel.text = text;
    }
}
