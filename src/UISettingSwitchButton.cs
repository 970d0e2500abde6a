/*
 * A two-state toggle: switchState decides which base and text objects are visible and which way
 * the knob's position tween plays.
 */
using UnityEngine;

public class UISettingSwitchButton : MonoBehaviour {

    public GameObject greenBase;
    public GameObject redBase;
    public GameObject textOn;
    public GameObject textOff;
    public GameObject switchBtn;
    public TweenPosition tween;
    public Vector3 onPos;
    public Vector3 offPos;

    private bool switchState;

    /// <summary>
    /// 初始化按钮
    /// </summary>
    public void InitSwithBtn(bool isOn) {
        // The tween runs from offPos to onPos, so Play(true) moves the knob toward on and
        // Play(false) back toward off.
        tween.from = offPos;
        tween.to = onPos;
        // The knob is placed directly at the chosen end before SetSwitch plays the tween toward
        // that same end.
        if(isOn) {
            switchState = true;
            switchBtn.transform.localPosition = onPos;
        } else {
            switchState = false;
            switchBtn.transform.localPosition = offPos;
        }
        SetSwitch(isOn);
    }

    /// <summary>
    /// 按钮点击
    /// </summary>
    private void OnClick() {
        // Each click flips the current state and applies it through SetSwitch.
        SetSwitch(!switchState);
        Debug.Log(switchState);
    }

    /// <summary>
    /// 设置开关状态
    /// </summary>
    public void SetSwitch(bool isOn) {
        // Each branch stores the state and shows exactly one base and one text object.
        if(isOn) {
            switchState = true;
            greenBase.SetActive(true);
            redBase.SetActive(false);
            textOn.SetActive(true);
            textOff.SetActive(false);
            tween.Play(true);
        } else {
            switchState = false;
            greenBase.SetActive(false);
            redBase.SetActive(true);
            textOn.SetActive(false);
            textOff.SetActive(true);
            tween.Play(false);
        }
    }

    /// <summary>
    /// 获得按钮当前开关状态
    /// </summary>
    public bool GetSwitchState() {
        return switchState;
    }


}
