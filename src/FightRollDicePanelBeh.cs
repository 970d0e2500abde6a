/*
 * Dice-roll panel: holding the Roll button charges a force slider whose value sweeps back and
 * forth while its thumb follows a curved path. Releasing turns that value, or a manual number from
 * testLabel, into a roll sent through the roll delegate, after which the panel fades and closes.
 * The odd and even buttons toggle a shared diceControlChoice, swap the GO text, show the matching
 * tip and report the choice. Show must run before a press. A press registers KeyUpShow on the
 * button and sets the flag that Update watches, and a release clears both.
 */
using System;
using assetbundle;
using System.Collections;
using UnityEngine;

public class FightRollDicePanelBeh : AbsOperatePanelBeh
{
    public delegate void FightRollDiceDelegate(bool isManual, int force, protocol.DiceControlChoice choice);

    public delegate void FightOddEvenDelegate(protocol.DiceControlChoice choice);

    /// <summary>
    /// 力度值增加幅度
    /// </summary>
    public const float ForceStep = 0.025f;

    /// <summary>
    /// 骰子按钮显示时间
    /// </summary>
    public const float RollButtonAlphaDuration = 0.13f;

    /// <summary>
    /// 力度条显示时间
    /// </summary>
    public const float ForceSliderAlphaDuration = 0.13f;

    /// <summary>
    /// 骰子按钮消失时间
    /// </summary>
    public const float RollButtonDisappearDuration = 0.2f;

    /// <summary>
    /// 进度条一次增减时间
    /// </summary>
    public const float forceRingTime = 0.6666667f;

    private FightRollDiceDelegate rollDiceDelegate;

    private FightOddEvenDelegate oddEvenDelegate;

    public FightDiceControllerBeh oddControl;

    public FightDiceControllerBeh evenControl;

    /// <summary>
    /// 单点
    /// </summary>
    public UIImageButton oddButton;

    /// <summary>
    /// 双点
    /// </summary>
    public UIImageButton evenButton;

    /// <summary>
    /// Roll骰子
    /// </summary>
    public UIImageButton rollButton;

    /// <summary>
    /// 骰子力度设置
    /// </summary>
    public UISlider forceSlider;

    /// <summary>
    /// Its text is parsed as an integer on release. A non-zero value makes the roll manual with
    /// that exact number, and non-numeric text makes Convert.ToInt32 throw.
    /// </summary>
    public UILabel testLabel;

    /// <summary>
    /// Roll骰子力度按钮
    /// </summary>
    public UISprite thumb;

    public UISprite forceSliderBG;

    public UISprite forceSliderFor;

    public UISprite forceSliderThumb;

    /// <summary>
    /// Roll骰子按钮发光效果
    /// </summary>
    public UITexture rollBtnGlow;

    /// <summary>
    /// 文字（GO）Sprite
    /// </summary>
    public UISprite goSprite;

    /// <summary>
    /// Roll按钮上设置点数区域
    /// </summary>
    public UIPanel rollNumPanel;

    /// <summary>
    /// 设置点数按钮上输入框
    /// </summary>
    public UIInput inputNum;

    /// <summary>
    /// 力度变化方向
    /// </summary>
    private int forceIncrease = 1;

    /// <summary>
    /// True from press to release; Update moves the slider only while it is set.
    /// </summary>
    private bool forceButtonPressed;

    /// <summary>
    /// Persists from the odd/even toggles until release, when it is sent with the roll; None means
    /// no control.
    /// </summary>
    private protocol.DiceControlChoice diceControlChoice;

    private int oddEvenCount;

    /// <summary>
    /// Keeps the first non-zero oddEvenCount passed to Show, because Show overwrites it only while
    /// it is 0 and ResetUIData leaves it.
    /// </summary>
    private int totalPropCount;

    /// <summary>
    /// 进度条跟随力度进度条数值变化曲线
    /// </summary>
    private AnimationCurve curveX = new AnimationCurve(new Keyframe(0, 26), new Keyframe(1, 320));

    /// <summary>
    /// 进度条跟随力度进度Y坐标曲线
    /// </summary>
    private AnimationCurve curveY = new AnimationCurve(new Keyframe(0, -40), new Keyframe(0.5f, 31), new Keyframe(1, -40));

    /// <summary>
    /// 文字“GO”正常状态
    /// </summary>
    private readonly string goChar = "Battle01_Word_Go04";

    /// <summary>
    /// 文字“GO”单点状态
    /// </summary>
    private readonly string oddChar = "Battle01_Word_Dan";

    /// <summary>
    /// 文字“GO”双点状态
    /// </summary>
    private readonly string evenChar = "Battle01_Word_Shuang";

    /// <summary>
     /// 文字“GO”按下后状态
     /// </summary>
    private readonly string goPressChar = "Battle01_Word_Go03";

    /// <summary>
    /// Roll按钮按下时文字位置
    /// </summary>
    private Vector3 rollPressPos = new Vector3(0, 11, 0);

    /// <summary>
    /// Roll按钮没按下时文字位置
    /// </summary>
    private Vector3 rollUpPos = new Vector3(0, 16, 0);

    private void Awake()
    {
        // The number input box starts hidden, and nothing in this class shows it.
        this.inputNum.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示玩家筛子界面
    /// </summary>
    public void Show(int oddEvenCount, FightRollDiceDelegate dele, FightOddEvenDelegate oddEvenDele)
    {
        this.rollDiceDelegate = dele;
        this.oddEvenDelegate = oddEvenDele;

        this.diceControlChoice = protocol.DiceControlChoice.None;
        this.forceSlider.value = 0f;
        this.forceSliderBG.alpha = 0f;
        this.forceSliderFor.alpha = 0f;
        this.forceSliderThumb.alpha = 0f;
        this.rollNumPanel.alpha = 0f;
        // Odd and even are usable only when there are control uses left.
        this.oddButton.isEnabled = this.evenButton.isEnabled = oddEvenCount > 0;

        // 判断路障，判断2颗色子时，“单”“双”按钮角色状态
        if (FightModule.Instance().GetMySelfHeroBeh().CurRing == 0 && totalPropCount == 0 && FightModule.Instance().GetMySelfHeroBeh().PropList.Contains((int)NormalPropEnum.NPE_ROADBLOCK))
        {
            this.oddButton.isEnabled = this.evenButton.isEnabled = false;
        }

        // Both counts are later passed to the controller tips in ShowDiceControlTip.
        this.oddEvenCount = oddEvenCount;
        // Only the first non-zero count is captured. For example, Shows with 0, 3 and then 2 leave
        // 3.
        this.totalPropCount = this.totalPropCount == 0 ? oddEvenCount : this.totalPropCount;
        // Re-enables the collider that OnRollButtonRelease disabled.
        this.rollButton.collider.enabled = true;
        this.rollBtnGlow.gameObject.SetActive(true);

        this.goSprite.SetSpriteNameAndMakePixelPerfect(this.goChar);
        this.Show();

        // Both fades start from alpha 0, so the button and text fade in over 0.13 seconds.
        TweenAlpha twAlpha1 = TweenAlpha.Begin(this.rollButton.gameObject, RollButtonAlphaDuration, 1f);
        twAlpha1.from = 0;
        TweenAlpha twAlpha2 = TweenAlpha.Begin(this.goSprite.gameObject, RollButtonAlphaDuration, 1f);
        twAlpha2.from = 0;

    }

    private void Update()
    {
        if (this.forceButtonPressed == false)
            return;

        float curForce = this.forceSlider.value;
        // Moves the value by the elapsed fraction of a sweep in the current direction.
        curForce += Time.deltaTime / forceRingTime * this.forceIncrease;
        this.forceSlider.value = curForce;
        // The direction flips just inside the ends: rising from 0, the value passes 0.99 after
        // about 0.66 seconds and then starts falling.
        if (this.forceSlider.value < 0.01f)
        {
            this.forceIncrease = 1;
        }
        else if (this.forceSlider.value > 0.99f)
        {
            this.forceIncrease = -1;
        }
        // The thumb follows the curves rather than the slider's own track.
        this.thumb.transform.localPosition = new Vector3(this.curveX.Evaluate(this.forceSlider.value), this.curveY.Evaluate(this.forceSlider.value), this.thumb.transform.localPosition.z);
    }

    /// <summary>
    /// Roll按钮按下
    /// </summary>
    public void OnRollButtonPress()
    {
        this.rollBtnGlow.gameObject.SetActive(false);
        this.forceSlider.gameObject.SetActive(true);
        this.forceSlider.value = 0f;
        this.forceSliderBG.alpha = 1f;
        this.forceSliderFor.alpha = 1f;
        this.forceSliderThumb.alpha = 1f;
        // The number area is shown only to players at or below the configured NumberOnSlider
        // level.
        this.rollNumPanel.alpha = (DataModule.Instance().MySelfDAO.Level <= config.Config.Instance().GetConfigIntValue("NumberOnSlider")) ? 1 : 0;
        this.forceButtonPressed = true;

        // 显示摇色子界面元素
        this.forceSlider.gameObject.SetActive(true);
        this.goSprite.transform.localPosition = this.rollPressPos;
        // Only the plain GO text switches to its pressed sprite; odd or even text is kept.
        this.goSprite.spriteName = (this.goSprite.spriteName == goChar) ? goPressChar : this.goSprite.spriteName;
        this.goSprite.MakePixelPerfect();

        // Hands KeyUpShow to the button as its key-up callback; OnRollButtonRelease sets it back
        // to null.
        rollButton.keyUpDele = KeyUpShow;
    }
    // 显示遥色子按钮和文字
    private void KeyUpShow()
    {
        this.forceSlider.gameObject.SetActive(false);
        this.goSprite.transform.localPosition = this.rollUpPos;
        this.goSprite.spriteName = (this.goSprite.spriteName == goPressChar) ? goChar : this.goSprite.spriteName;
        this.goSprite.MakePixelPerfect();
        rollNumPanel.alpha = 0;
        forceSlider.value = 0;
        forceIncrease = 1;
    }

    /// <summary>
    /// Roll按钮松开
    /// </summary>
    public void OnRollButtonRelease()
    {
        float force = this.forceSlider.value;
        this.forceButtonPressed = false;
        // A non-zero test number forces a manual roll with that number and skips the slider.
        int num = Convert.ToInt32(this.testLabel.text);
        bool manual = num != 0;
        if (num == 0)
            num = Mathf.Min((int)(this.forceSlider.value / 0.125f + 1f), 8);

        this.rollDiceDelegate(manual, num, diceControlChoice);
        // The panel closes after RollButtonDisappearDuration, the same time as the roll button
        // fade below.
        StartCoroutine(RollDiceCallback());
        TweenAlpha twAlpha = TweenAlpha.Begin(this.rollButton.gameObject, RollButtonDisappearDuration, 0f);
        twAlpha.from = 1;

        DisappearForceSlider(this.forceSliderBG.gameObject);
        DisappearForceSlider(this.forceSliderFor.gameObject);
        DisappearForceSlider(this.forceSliderThumb.gameObject);
        DisappearForceSlider(this.goSprite.gameObject);

        // The number panel fades here only at level 10 or below.
        if (DataModule.Instance().MySelfDAO.Level <= 10)
            DisappearForceSlider(this.rollNumPanel.gameObject);

        // Blocks another press until the next Show re-enables the collider.
        rollButton.collider.enabled = false;
        goSprite.transform.localPosition = rollUpPos;
        rollButton.keyUpDele = null;
    }

    private void DisappearForceSlider(GameObject go)
    {
        // Fades from 1 to 0 over RollButtonAlphaDuration.
        TweenAlpha twAlpha = TweenAlpha.Begin(go, RollButtonAlphaDuration, 0f);
        twAlpha.from = 1;
    }

    private IEnumerator RollDiceCallback()
    {
        // Waits for the roll button fade before closing the panel.
        yield return new WaitForSeconds(RollButtonDisappearDuration);
        LogModule.LogAssert(this.rollDiceDelegate != null, "RollDiceDelegate is null");
        Close();
    }

    /// <summary>
    /// 单点按钮按下
    /// </summary>
    public void OnOddButtonRelease()
    {
        // Ignored when the local hero has no odd/even uses left.
        if (FightModule.Instance().GetMySelfHeroBeh().OddEvenTimes == 0)
            return;

        // Pressing Odd again deselects it. Otherwise Odd is selected and the Even sprite is reset,
        // so only one looks pressed.
        if (this.diceControlChoice == protocol.DiceControlChoice.Odd)
        {
            this.diceControlChoice = protocol.DiceControlChoice.None;
            this.oddButton.target.SetSpriteNameAndMakePixelPerfect(this.oddButton.normalSprite);
        }
        else
        {
            this.diceControlChoice = protocol.DiceControlChoice.Odd;
            this.evenButton.target.SetSpriteNameAndMakePixelPerfect(this.evenButton.normalSprite);
            this.oddButton.target.SetSpriteNameAndMakePixelPerfect(this.oddButton.pressedSprite);
        }

        // The GO text reads odd only while Odd is chosen, and falls back to plain GO otherwise.
        this.goSprite.spriteName = (this.diceControlChoice == protocol.DiceControlChoice.Odd) ? this.oddChar : this.goChar;
        this.goSprite.MakePixelPerfect();

        ShowDiceControlTip();
        LogModule.LogAssert(this.oddEvenDelegate != null, "OddEvenDelegate is null");
        // Reports every toggle, including a return to None.
        this.oddEvenDelegate(this.diceControlChoice);
    }

    /// <summary>
    /// 双点按钮按下
    /// </summary>
    public void OnEvenButtonRelease()
    {
        if (FightModule.Instance().GetMySelfHeroBeh().OddEvenTimes == 0)
            return;

        // Mirrors OnOddButtonRelease with the Even choice and sprites.
        if (this.diceControlChoice == protocol.DiceControlChoice.Even)
        {
            this.diceControlChoice = protocol.DiceControlChoice.None;
            this.evenButton.target.SetSpriteNameAndMakePixelPerfect(this.evenButton.normalSprite);
        }
        else
        {
            this.diceControlChoice = protocol.DiceControlChoice.Even;
            this.oddButton.target.SetSpriteNameAndMakePixelPerfect(this.oddButton.normalSprite);
            this.evenButton.target.SetSpriteNameAndMakePixelPerfect(this.evenButton.pressedSprite);
        }

        this.goSprite.spriteName = (this.diceControlChoice == protocol.DiceControlChoice.Even) ? this.evenChar : this.goChar;
        this.goSprite.MakePixelPerfect();

        ShowDiceControlTip();
        LogModule.LogAssert(this.oddEvenDelegate != null, "OddEvenDelegate is null");
        this.oddEvenDelegate(this.diceControlChoice);
    }

    /// <summary>
    /// Closes both tips first, so at most one shows; a None choice leaves both closed.
    /// </summary>
    private void ShowDiceControlTip()
    {
        oddControl.Close();
        evenControl.Close();
        if (this.diceControlChoice == protocol.DiceControlChoice.Odd)
        {
            oddControl.Show(this.oddEvenCount, this.totalPropCount);
        }
        else if (this.diceControlChoice == protocol.DiceControlChoice.Even)
        {
            evenControl.Show(this.oddEvenCount, this.totalPropCount);
        }
    }

    /// <summary>
    /// 重置界面
    /// </summary>
    public override void ResetUIData()
    {
        // Stops the force animation and clears the choice. The slider, totalPropCount and
        // delegates are left as they are.
        this.forceButtonPressed = false;
        this.diceControlChoice = protocol.DiceControlChoice.None;
        evenControl.Close();
        oddControl.Close();
    }
}
