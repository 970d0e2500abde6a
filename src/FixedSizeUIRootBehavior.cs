/*
 * At startup, sets the UIRoot's manualHeight so the 960x640 layout fits the screen. Screens
 * narrower than 1.5:1 are scaled by width, all others by height.
 */
using UnityEngine;

public class FixedSizeUIRootBehavior : MonoBehaviour
{
    void Awake() {

        float ratio = 1.0f;
        UIRoot ui = GetComponent<UIRoot> ();
        if (ui != null) {
            float temp1 = Screen.width * ratio; //当前屏幕宽
            float temp2 = Screen.height * ratio; //当前屏幕高
            float temp3 = 1.0f;
            //只对Iphone4进行适配
            if ((float)Screen.width / (float)Screen.height < GameBeh.Iphone4Rate) {
                // For example, a 1024x768 screen has aspect 1.333, so temp3 = 960 / 1024 = 0.9375
                // and manualHeight = 768 * 0.9375 = 720.
                temp3 = (float)GameBeh.LayoutWidth / temp1;
            } else {
                temp3 = (float)GameBeh.LayoutHeight / temp2;
            }
            ui.manualHeight = (int)(temp2 * temp3);
        }
    }
}
