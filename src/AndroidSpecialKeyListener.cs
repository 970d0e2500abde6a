/*
 * On Android, opens the exit panel when Escape or Home is pressed and SDKManager reports no exit.
 * Because GetKeyDown is per-frame, KeyListen must be called every frame.
 */
using UnityEngine;

public class AndroidSpecialKeyListener : MonoBehaviour
{
    public static void KeyListen()
    {
        if (Application.platform==RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
            {
                if (!SDKManager.isExit())//游戏未退出，则弹出
                {
                    CommonNotificationBeh.Instance().existGamePanel.Show();
                }
            }
        }
    }
}
