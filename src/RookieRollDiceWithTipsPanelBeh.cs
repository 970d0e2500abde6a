/*
 * Roll-dice panel for the guided tutorial, which points the player to one of four force slots.
 * Show records the expected slot and tip texts and resets markers and buttons. It then either
 * auto-plays a demo, in which ShowExpectSlider steps the gauge up to the expected slot, or goes
 * straight to the idle roll button through ActiveRollBtn. With bar animation on,
 * PlayProgressbarAnim also makes Update sweep the gauge. Pressing shows the tip and expected
 * marker and starts the sweep; release fades the controls and, after a short wait, hides the panel
 * and turns the slider position into a force level from 0 to 3 for the delegate.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.obrotia.protocol;

///<summary>
///【Battle界面】玩家的操作界面：Roll按钮
///</summary>
public class RookieRollDiceWithTipsPanelBeh : MonoBehaviour 
{
	public const float ForceStep = 0.025f;
	public const float RollButtonAlphaDuration = 0.13f;
	public const float ForceSliderAlphaDuration = 0.13f;
	public const float RollButtonDisappearDuration = 0.2f;

	public UIImageButton rollButton;
	public UISlider forceSlider;
	public UISprite thumb;
    public UISprite forceSliderBG;
    public UISprite forceSliderFor;
    public UISprite forceSliderThumb;

    public UITexture rollBtnGlow;
    public UISprite goSprite;
	/// <summary>
	/// 提示文案
	/// </summary>
    public GameObject tipsGO;
    /// <summary>
    /// 各力度格子
    /// </summary>
    public GameObject[] forceLevelGOArr;
    /// <summary>
    /// 各按键
    /// </summary>
    public UIImageButton[] btnsArr;
    /// <summary>
    /// 红绿灯
    /// </summary>
    public RookieTeachingDialogPanelBeh dialog;
	/// <summary>
	/// 数字选择器
	/// </summary>
    public GameObject selectObj;

	/// <summary>
	/// 骰子晃动特效
	/// </summary>
    public GameObject rollBtnEffect;

    private RookieRollDiceDelegate rollDiceDelegate;
    /// <summary>
    /// Index of the force slot the tutorial asks for; Show requires 0 to 3, and it picks both the
    /// marker shown and the demo's target.
    /// </summary>
    private int expectSlotIndex = -1;
    private string errorTips;
    private string rightTips;
    /// <summary>
    /// While true, Update keeps moving the gauge; it is set on press or by PlayProgressbarAnim and
    /// cleared on release.
    /// </summary>
    private bool forceButtonPressed = false;
    private int oddEvenCount = 0;

    /// <summary>
    /// Copied from Show; when set, continuing the dialog reports level 1 at once instead of closing
    /// the dialog.
    /// </summary>
    private bool playBarAnim = false;

    private readonly string goChar = "Battle01_Word_Go04";
    private readonly string goPressChar = "Battle01_Word_Go03";

    private int forceIncrease = 1;

    /// <summary>
    /// Thumb x runs from 26 at value 0 to 320 at value 1; y arcs from -40 at the ends up to 31 at
    /// 0.5.
    /// </summary>
    private AnimationCurve curveX = new AnimationCurve(new Keyframe(0, 26), new Keyframe(1, 320));
    private AnimationCurve curveY = new AnimationCurve(
        new Keyframe(0, -40),
        new Keyframe(0.5f, 31),
        new Keyframe(1, -40)
    );
    private Vector3 rollPressPos = new Vector3(0, 11, 0);
    private Vector3 rollUpPos = new Vector3(0, 16, 0);

	/// <summary>
	/// 起跳转圈时间
	/// </summary>
    public const float forceRingTime = 1f;

    /// <summary>
    /// Needs the delegate and a slot index; the optional flags choose between the demo, the idle
    /// button and the sweeping bar, and whether the dice shake effect shows.
    /// </summary>
    public void Show(RookieRollDiceDelegate dele, int expectSlotIndex, string message = null,
        string errorTips = null, string rightTips = null, bool autoPlayProcess = false,
		bool canPlayRollEffect = true, bool canPlayBarAnim = false)
	{
		LogModule.LogAssert(dele != null, "Rookie Roll Dice Delegate is NULL");
        LogModule.LogAssert(expectSlotIndex >= 0 && expectSlotIndex < 4, "Error Expect Slot Index: " + expectSlotIndex);

        rollDiceDelegate = dele;
        this.expectSlotIndex = expectSlotIndex;
        this.errorTips = errorTips;
        this.rightTips = rightTips;
        playBarAnim = canPlayBarAnim;

        // Clears any press left from an earlier round so Update stays idle until something starts
        // it again.
        forceButtonPressed = false;
        tipsGO.SetActive(false);
        selectObj.SetActive(true);

        for (int i = 0; i < forceLevelGOArr.Length; ++i)
        {
            forceLevelGOArr[i].SetActive(false);
        }
        
		//隐藏
        foreach (UIImageButton btn in btnsArr)
        {
            btn.gameObject.SetActive(false);
        }

        gameObject.SetActive(true);

        if (!string.IsNullOrEmpty(message))
        {
            dialog.Show(message, OnContinueCallback);
        }
        else
        {
            dialog.Close();
        }

		//第一步
        if (autoPlayProcess)
        {
            // Demo mode: shows the tip, the expected marker and the gauge, then raises the gauge
            // in steps every 0.01 s until ShowExpectSlider cancels itself.
            tipsGO.SetActive(true);
            ShowForceLevel(this.expectSlotIndex);

            forceSlider.value = 0f;

            forceSliderBG.alpha = 1;
            forceSliderFor.alpha = 1;
            forceSliderThumb.alpha = 1;

            InvokeRepeating("ShowExpectSlider", 0.01f, 0.01f);
        }
        else
        {
            // Without the demo, the panel waits for the player with the roll button in its idle
            // state.
            ActiveRollBtn();
        }

        rollBtnEffect.SetActive(canPlayRollEffect);

		//第二步
        if (playBarAnim)
        {
            // Runs after either branch, so with both flags set, Update's sweep and the demo
            // stepping move the same slider.
            PlayProgressbarAnim();
        }
    }

    /// <summary>
    /// Each call adds 0.01 until the value reaches 0.03 below the target from GetExpectSliderValue.
    /// For slot 1 the target is 0.5, so stepping stops near 0.47, inside the 0.25 to 0.5 band that
    /// RollDiceCallback maps to level 1. For slot 3 it stops near 0.97, which is level 3.
    /// </summary>
    private void ShowExpectSlider()
    {
        if (forceSlider.value < GetExpectSliderValue(expectSlotIndex) - 0.03f)
        {
            forceSlider.value += 0.01f;
            thumb.transform.localPosition = new Vector3(
                curveX.Evaluate(forceSlider.value),
                curveY.Evaluate(forceSlider.value),
                thumb.transform.localPosition.z);
        }
        else
        {
            // Stops the repeating call; OnContinueCallback also cancels it in case the player
            // continues first.
            CancelInvoke("ShowExpectSlider");
        }
    }

    /// <summary>
    /// Only the marker at slotIndex is shown; an index outside the array hides all of them.
    /// </summary>
    private void ShowForceLevel(int slotIndex)
    {
        for (int i = 0; i < forceLevelGOArr.Length; ++i)
        {
            forceLevelGOArr[i].SetActive(i == slotIndex);
        }
    }

    /// <summary>
    /// Maps a two-dice sum to a force level: 2 to 5 give 0, 6 and 7 give 1, 8 to 10 give 2, and 11
    /// and 12 give 3. Any other value asserts and falls back to 0. For example, 9 gives level 2.
    /// </summary>
    private int GetForceLevel(int point)
    {
        switch (point)
        {
            case 2:
            case 3:
            case 4:
            case 5:
                return 0;
            case 6:
            case 7:
                return 1;
            case 8:
            case 9:
            case 10:
                return 2;
            case 11:
            case 12:
                return 3;
            default:
                LogModule.LogAssert(false, "Error Point");
                return 0;
        }
    }

	/// <summary>
	/// 继续=接着演示
	/// </summary>
	private void OnContinueCallback()
    {
        // Stops the demo stepping before the button is reset to idle.
        CancelInvoke("ShowExpectSlider");
        ActiveRollBtn();
        if (playBarAnim)
        {
			// In bar animation mode the delegate gets level 1 straight away and the dialog is left
			// open.
			rollDiceDelegate(1);
        }
        else
        {
            dialog.Close();
        }
    }

    /// <summary>
    /// Returns the panel to its waiting state: tip and markers hidden, buttons shown, gauge at zero
    /// and transparent, and the roll button enabled with its glow. The button and Go label fade in
    /// over 0.13 s.
    /// </summary>
    private void ActiveRollBtn()
    {
        tipsGO.SetActive(false);

        for (int i = 0; i < forceLevelGOArr.Length; ++i)
        {
            forceLevelGOArr[i].SetActive(false);
        }

        foreach (UIImageButton btn in btnsArr)
        {
            btn.gameObject.SetActive(true);
        }

        forceSlider.value = 0f;

        forceSliderBG.alpha = 0;
        forceSliderFor.alpha = 0;
        forceSliderThumb.alpha = 0;

        rollButton.isEnabled = true;
        rollBtnGlow.gameObject.SetActive(true);

        goSprite.SetSpriteNameAndMakePixelPerfect(goChar);
        var tween = TweenAlpha.Begin(rollButton.gameObject, RollButtonAlphaDuration, 1f);
        tween.from = 0f;
        var go_tween = TweenAlpha.Begin(goSprite.gameObject, RollButtonAlphaDuration, 1f);
        go_tween.from = 0f;
    }

    private void OnRollDiceDelegate(int forceLevel)
    {
        rollDiceDelegate(forceLevel);
    }


    private void Update()
	{
		if(!forceButtonPressed)
		{
			return;
		}

		float forceValue = forceSlider.value;
		// A full sweep from 0 to 1 takes forceRingTime (1 s); at 60 fps each frame moves about
		// 0.0167.
		forceValue += Time.deltaTime / forceRingTime * forceIncrease;
		forceSlider.value = forceValue;

		// Past 0.99 the direction turns to -1, and under 0.01 it goes back to +1, so the gauge
		// ping-pongs while held.
		if(forceSlider.value < 0.01f)
		{
			forceIncrease = 1;
		}
		else if(forceSlider.value > 0.99f)
		{
			forceIncrease = -1;
		}

		thumb.transform.localPosition = new Vector3(
			curveX.Evaluate(forceSlider.value), 
			curveY.Evaluate(forceSlider.value), 
			thumb.transform.localPosition.z);
    }

	/// <summary>
	/// 手指按下骰子
	/// </summary>
    public void OnRollButtonPress()
	{
        // The tip and expected slot marker stay on screen for the whole press so the player can
        // aim for them.
        tipsGO.SetActive(true);
        ShowForceLevel(expectSlotIndex);

        rollBtnGlow.gameObject.SetActive(false);

        forceSliderBG.alpha = 1;
		forceSliderFor.alpha = 1;
		forceSliderThumb.alpha = 1;

		forceSlider.value = 0f;

		forceButtonPressed = true;
		forceSlider.gameObject.SetActive(true);

        goSprite.transform.localPosition = rollPressPos;
        // Changes to the pressed Go sprite only when the idle sprite is showing.
        goSprite.spriteName = goSprite.spriteName == goChar ? goPressChar : goSprite.spriteName;
        goSprite.MakePixelPerfect();

        // The tip is shown through its panel's alpha because KeyUpShow hides it by setting that
        // alpha to 0 while leaving it active.
        tipsGO.GetComponent<UIPanel>().alpha = 1f;
        selectObj.SetActive(true);

        // Hooked only during a press; release clears it.
        rollButton.keyUpDele = KeyUpShow;
    }

    /// <summary>
    /// 松开手指时，隐藏滑动条，回归初始位置
    /// </summary>
    private void KeyUpShow()
    {
        forceSlider.gameObject.SetActive(false);

        goSprite.transform.localPosition = rollUpPos;
        goSprite.SetSpriteNameAndMakePixelPerfect(goChar);

        tipsGO.GetComponent<UIPanel>().alpha = 0f;
        // The level is read later from forceSlider.value, so if this reset runs before
        // RollDiceCallback reads it, the roll reports level 0.
        forceSlider.value = 0f;
        selectObj.SetActive(false);
        forceIncrease = 1;
    }

	/// <summary>
	/// 手指松开骰子
	/// </summary>
	public void OnRollButtonRelease()
	{
		float forceValue = forceSlider.value;

		forceButtonPressed = false;

		var tween = TweenAlpha.Begin(rollButton.gameObject, RollButtonDisappearDuration, 0f);
		tween.from = 1f;

		DisappearForceSlider(forceSliderBG.gameObject);
		DisappearForceSlider(forceSliderFor.gameObject);
		DisappearForceSlider(forceSliderThumb.gameObject);
        DisappearForceSlider(goSprite.gameObject);
		// The button stays disabled until ActiveRollBtn enables it again.
		rollButton.isEnabled = false;
        goSprite.transform.localPosition = rollUpPos;

        // The level is not decided here; RollDiceCallback reads the slider after the fade.
        StartCoroutine(RollDiceCallback());

        rollButton.keyUpDele = null;
    }

	/// <summary>
	/// 隐藏上面的转动时间条
	/// </summary>
	private void DisappearForceSlider(GameObject go)
	{
		var tween = TweenAlpha.Begin(go, ForceSliderAlphaDuration, 0f);
		tween.from = 1f;
	}

	/// <summary>
	/// 隐藏面板，按力度条位置回调力度等级
	/// </summary>
	private IEnumerator RollDiceCallback()
	{
        // Waits for the button fade of RollButtonDisappearDuration (0.2 s) before hiding the
        // panel.
        yield return new WaitForSeconds(RollButtonDisappearDuration);

		LogModule.LogAssert(rollDiceDelegate != null, "RollDiceDelegate is null");
		
		// The panel is hidden before the delegate runs, so the callback finds it already inactive.
		gameObject.SetActive(false);

        int forceLevel = 0;
        // Quarter bands of the slider give the level: below 0.25 is 0, below 0.5 is 1, below 0.75
        // is 2, and anything else is 3. A value of 0.6 gives level 2.
        if (forceSlider.value < 0.25f)
		{
			forceLevel = 0;
		}
		else if (forceSlider.value < 0.5f)
		{
			forceLevel = 1;
		}
		else if (forceSlider.value<0.75f)
		{
			forceLevel = 2;
		}
		else
		{
			forceLevel = 3;
		}

		rollDiceDelegate(forceLevel);
	}

    /// <summary>
    /// Returns the upper edge of the slot's band in RollDiceCallback, at 0.25 per slot: slot 0
    /// gives 0.25 and slot 3 gives 1. Any other index gives 0, which ends the demo stepping at
    /// once.
    /// </summary>
    private float GetExpectSliderValue(int expectSlotIdx)
    {
        switch (expectSlotIdx)
        {
            case 0:
                return 0.25f;
            case 1:
                return 0.5f;
            case 2:
                return 0.75f;
            case 3:
                return 1f;
        }
        return 0f;
    }

    /// <summary>
    /// Puts the panel into a watch-only state: buttons and selector hidden, tip and gauge visible,
    /// and Update sweeping the gauge until release clears the flag.
    /// </summary>
    public void PlayProgressbarAnim()
    {
        foreach (UIImageButton btn in btnsArr)
        {
            btn.gameObject.SetActive(false);
        }
        selectObj.SetActive(false);
        tipsGO.SetActive(true);

        forceSliderBG.alpha = forceSliderFor.alpha = forceSliderThumb.alpha = 1;
        forceButtonPressed = true;
    }
}
