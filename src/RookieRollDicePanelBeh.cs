/*
 * Shows the beginner roll-dice panel and drives its power gauge. Show resets the gauge, shows a
 * message or closes the dialog, and fades the roll button in. Pressing the button makes Update
 * sweep the slider back and forth and move its thumb along an arc. Releasing it reports a roll,
 * fades everything out and hides the panel once the fade is done. KeyUpShow is hooked onto the
 * button only between press and release, and it returns the gauge and Go label to their idle
 * state.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.obrotia.protocol;

public class RookieRollDicePanelBeh : MonoBehaviour 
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
    /// 红绿灯
    /// </summary>
    public RookieTeachingDialogPanelBeh dialog;

    public GameObject nums;//数量面板
    public GameObject selects;//特殊
    /// <summary>
    /// Set on press and cleared on release; Update moves the gauge only while it is true.
    /// </summary>
    bool forceButtonPressed = false;
    private int oddEvenCount = 0;
    private RookieRollDiceDelegate rollDiceDelegate;
    /// <summary>
    /// Stored by Show; decides whether the number and special selectors appear on press.
    /// </summary>
    private bool hasRollNum;
    private readonly string goChar = "Battle01_Word_Go04";
    private readonly string goPressChar = "Battle01_Word_Go03";
    /// <summary>
    /// Sweep direction, +1 or -1, flipped by Update at the ends of the slider.
    /// </summary>
    private int forceIncrease = 1;

	/// <summary>
	/// Maps slider value to thumb x: 0 gives 26 and 1 gives 320; with the default flat tangents 0.5
	/// gives 173.
	/// </summary>
	private AnimationCurve curveX = new AnimationCurve(new Keyframe(0, 26), new Keyframe(1, 320));
	/// <summary>
	/// Thumb y rises from -40 at both ends to 31 at the middle, so the thumb travels over an arc.
	/// </summary>
	private AnimationCurve curveY = new AnimationCurve(
		new Keyframe(0, -40),
		new Keyframe(0.5f, 31),
		new Keyframe(1, -40)
	);
    /// <summary>
    /// Go label height while the button is held down, 5 units below the released height.
    /// </summary>
    private Vector3 rollPressPos = new Vector3(0, 11, 0);
    private Vector3 rollUpPos = new Vector3(0, 16, 0);

    public const float forceRingTime = 1f;

    /// <summary>
    /// Must be called before the button is used, since release invokes the stored delegate
    /// directly.
    /// </summary>
    public void Show(bool hasRollNum,RookieRollDiceDelegate dele, string message = null)
	{
		LogModule.LogAssert(dele != null, "Rookie Roll Dice Delegate is NULL");
        rollDiceDelegate = dele;

        if (!string.IsNullOrEmpty(message))
        {
            dialog.Show(message, OnContinueCallback);
        }
        else
        {
            dialog.Close();
        }

        // The gauge starts at zero and fully transparent; it only becomes visible on press.
        forceSlider.value = 0f;

		forceSliderBG.alpha = 0;
		forceSliderFor.alpha = 0;
		forceSliderThumb.alpha = 0;

        // Re-enables the collider that release turns off, so the panel can be used again after a
        // roll.
        rollButton.collider.enabled = true;
        rollBtnGlow.gameObject.SetActive(true);

        goSprite.SetSpriteNameAndMakePixelPerfect(goChar);
        // Both the button and the Go label fade in from 0 to 1 over 0.13 s.
        var tween = TweenAlpha.Begin(rollButton.gameObject, RollButtonAlphaDuration, 1f);
        tween.from = 0f;
        var go_tween = TweenAlpha.Begin(goSprite.gameObject, RollButtonAlphaDuration, 1f);
        go_tween.from = 0f;

        this.hasRollNum = hasRollNum;
        nums.SetActive(false);
        selects.SetActive(false);

        gameObject.SetActive(true);
    }

	/// <summary>
	/// Passed to the dialog as its continue callback; closing the dialog is all it does.
	/// </summary>
	private void OnContinueCallback()
	{
        dialog.Close();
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
		// One full sweep from 0 to 1 takes forceRingTime seconds; at 60 fps each frame adds about
		// 0.0167 in the current direction.
		forceValue += Time.deltaTime / forceRingTime * forceIncrease;
		forceSlider.value = forceValue;

		// The direction flips once the value passes 0.99 or drops under 0.01, so the gauge
		// ping-pongs while held.
		if(forceSlider.value < 0.01f)
		{
			forceIncrease = 1;
		}
		else if(forceSlider.value > 0.99f)
		{
			forceIncrease = -1;
		}

		// The thumb follows the curves rather than the slider's own layout, and it keeps its z.
		thumb.transform.localPosition = new Vector3(
			curveX.Evaluate(forceSlider.value), 
			curveY.Evaluate(forceSlider.value), 
			thumb.transform.localPosition.z);
    }

    public void OnRollButtonPress()
    {
        rollBtnGlow.gameObject.SetActive(false);

        forceSliderBG.alpha = 1;
        forceSliderFor.alpha = 1;
        forceSliderThumb.alpha = 1;

        forceSlider.value = 0f;

        forceButtonPressed = true;
        forceSlider.gameObject.SetActive(true);

        goSprite.transform.localPosition = rollPressPos;
        // Swaps to the pressed Go sprite only if the idle one is showing, and leaves any other
        // sprite as it is.
        goSprite.spriteName = goSprite.spriteName == goChar ? goPressChar : goSprite.spriteName;
        goSprite.MakePixelPerfect();

        if (hasRollNum)
        {
            nums.SetActive(true);
            selects.SetActive(true);
        }
        else
        {
            nums.SetActive(false);
            selects.SetActive(false);
        }

        // Registered only for the length of the press; release clears it.
        rollButton.keyUpDele = KeyUpShow;
    }

    /// <summary>
    /// 松开手指时，隐藏滑动条，回归初始位置
    /// </summary>
    private void KeyUpShow()
    {
        // Also puts the direction back to +1 so the next press sweeps upward from zero.
        forceSlider.gameObject.SetActive(false);

        goSprite.transform.localPosition = rollUpPos;
        goSprite.SetSpriteNameAndMakePixelPerfect(goChar);
        forceSlider.value = 0f;
        forceIncrease = 1;

        nums.SetActive(false);
        selects.SetActive(false);
    }

	public void OnRollButtonRelease()
	{
        float forceValue = forceSlider.value;
        forceButtonPressed = false;
        // The delegate receives force level 2 right away; the slider value read above does not
        // pick the level.
        rollDiceDelegate(2);

      
        var tween = TweenAlpha.Begin(rollButton.gameObject, RollButtonDisappearDuration, 0f);
		tween.from = 1f;

		// The Go label fades out along with the three gauge sprites.
		DisappearForceSlider(forceSliderBG.gameObject);
		DisappearForceSlider(forceSliderFor.gameObject);
		DisappearForceSlider(forceSliderThumb.gameObject);
        DisappearForceSlider(goSprite.gameObject);
        // Disabled so the button cannot be pressed again until the next Show.
        rollButton.collider.enabled = false;

        goSprite.transform.localPosition = new Vector3(0, 16, 0);
        // Hides the panel once the button fade of RollButtonDisappearDuration has had time to
        // finish.
        StartCoroutine(RollDiceCallback());


        rollButton.keyUpDele = null;
    }

	/// <summary>
	/// Fades the given object from opaque to transparent over ForceSliderAlphaDuration.
	/// </summary>
	private void DisappearForceSlider(GameObject go)
	{
		var tween = TweenAlpha.Begin(go, ForceSliderAlphaDuration, 0f);
		tween.from = 1f;
	}

	private IEnumerator RollDiceCallback()
	{
        yield return new WaitForSeconds(RollButtonDisappearDuration);
		LogModule.LogAssert(rollDiceDelegate != null, "RollDiceDelegate is null");
		gameObject.SetActive(false);
    }
}
