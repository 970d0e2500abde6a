using UnityEngine;
using zillionaire.uicommon;

/// <summary>
/// The activity panel with one-battle and five-battle key buttons, a key progress bar and score
/// labels.
/// </summary>
public class ActivityPanelScript : MonoBehaviour {


	/// <summary>
	/// 5次battle按钮
	/// </summary>
	public GameObject ActivityFiveButton;

	/// <summary>
	/// 5次battle标签
	/// </summary>
	public UILabel ActivityFiveLabel;

	/// <summary>
	/// 1次battle按钮
	/// </summary>
	public GameObject ActivityOneButton;

	/// <summary>
	/// 1次battle标签
	/// </summary>
	public UILabel ActivityOneLabel;

	/// <summary>
	/// 进度条
	/// </summary>
	public UISlider keyProgressBar;

	/// <summary>
	/// 钥匙描述标签
	/// </summary>
	public UILabel keyDestribeLabel;

	/// <summary>
	/// 钥匙标题
	/// </summary>
	public UILabel keyTitleLabel;

	/// <summary>
	/// 副本获取积分数量
	/// </summary>
	public UILabel activityGetScoreLabel;

	/// <summary>
	/// 活动提示标签
	/// </summary>
	public UILabel activityTipsLabel;

	/// <summary>
	/// 活动积分标签
	/// </summary>
	public UILabel activityScoreLabel;

	/// <summary>
	/// 拥有的钥匙数量
	/// </summary>
	public UILabel keyNumInLabel;

	/// <summary>
	/// 1次battle
	/// </summary>
	public UILabel oneKeyLabel;

	/// <summary>
	/// 5次battle
	/// </summary>
	public UILabel fiveKeyLabel;

	/// <summary>
	/// The scroll panel that holds the description; ReSetDragLabelPos resets it.
	/// </summary>
	public UIPanel dragLabelPanel;

	/// <summary>
	/// 设置5次battle按钮
	/// </summary>
	public void SetActivityFiveButton(bool active)
	{
		if (active)
		{
			// The five-battle button is blue and the one-battle button is yellow; SetBtnDisable
			// greys out either one.
			UIZillionaireCommon.SetBtnEnable(ActivityFiveButton,
			                               UIZillionaireCommon.BTNCOLOR.BLUE, false);
		}
		else 
		{
			UIZillionaireCommon.SetBtnDisable(ActivityFiveButton, false);
		}

	}

	public void SetFiveLabelEnable()
	{
		// Brown, RGB 120, 84, 49 out of 255, is the enabled label colour; the same value appears
		// in SetOneKeyLabelEnable.
		ActivityFiveLabel.color = new Color(120 / 255f, 84 / 255f, 49 / 255f);
	}



	/// <summary>
	/// 设置1次battle按钮
	/// </summary>
	/// <param name="active"></param>
	public void SetAcitvityOneButton(bool active)
	{
		if (active)
		{
			UIZillionaireCommon.SetBtnEnable(ActivityOneButton,
			                            UIZillionaireCommon.BTNCOLOR.YELLOW, false);
		}
		else
		{
			UIZillionaireCommon.SetBtnDisable(ActivityOneButton, false);
		}
		
	}

	public void SetOneKeyLabelEnable()
	{
		ActivityOneLabel.color = new Color(120/255f, 84/255f, 49/255f);
	}

    public void SetMaskLabelDisable(bool containsActivityOne)
    {
        // Grey, RGB 80, 80, 80 out of 255; the five-battle label always turns grey, and the
        // one-battle label only when asked.
        ActivityFiveLabel.color = new Color(80 / 255f, 80 / 255f, 80 / 255f);
        if (containsActivityOne)
        {
            ActivityOneLabel.color = new Color(80 / 255f, 80 / 255f, 80 / 255f);
        }
    }

	/// <summary>
	/// 设置进度条
	/// </summary>
	/// <param name="sliderValue"></param>
	public void SetKeyProgressBar(float sliderValue)
	{
		// UISlider values run from 0 to 1, e.g. 3 of 5 keys is 0.6.
		keyProgressBar.value = sliderValue;
	}

	/// <summary>
	/// 设置钥匙说明
	/// </summary>
	/// <param name="keyDestribeLabel"></param>
	public void SetKeyDestribeLabel(string keyDestribeLabel)
	{
		this.keyDestribeLabel.text = keyDestribeLabel;
	}

	/// <summary>
	/// 设置钥匙标题
	/// </summary>
	/// <param name="keyTitleLabel"></param>
	public void SetKeyTitleLabel(string keyTitleLabel)
	{
		this.keyTitleLabel.text = keyTitleLabel;
	}

	/// <summary>
	/// 设置副本获取经验数量
	/// </summary>
	/// <param name="activityGetScoreLabel"></param>
	public void SetActivityGetScortLabel(string activityGetScoreLabel)
	{
		this.activityGetScoreLabel.text = activityGetScoreLabel;
	}
	
	/// <summary>
	/// 设置活动提示
	/// </summary>
	/// <param name="activityTipsLabel"></param>
	public void SetActivityTipsLabel(string activityTipsLabel)
	{
		this.activityTipsLabel.text = activityTipsLabel;
	}
	

	/// <summary>
	/// 设置活动积分
	/// </summary>
	/// <param name="activityScoreLabel"></param>
	public void SetActivityScoreLabel(string activityScoreLabel)
	{
		this.activityScoreLabel.text = activityScoreLabel;
	}

	/// <summary>
	/// 设置拥有钥匙数量
	/// </summary>
	/// <param name="keyNumInLabel"></param>
	public void SetKeyNumInLabel(string keyNumInLabel)
	{
		this.keyNumInLabel.text = keyNumInLabel;
	}

	/// <summary>
	/// 设置1次请按钮的标签
	/// </summary>
	/// <param name="oneKeyLabel"></param>
	public void SetOneKeyLabel(string oneKeyLabel)
	{
		this.oneKeyLabel.text = oneKeyLabel;
	}

	/// <summary>
	/// 设置5次按钮的标签
	/// </summary>
	/// <param name="fiveKeyLabel"></param>
	public void SetFiveKeyLabel(string fiveKeyLabel)
	{
		this.fiveKeyLabel.text = fiveKeyLabel;
	}

	/// <summary>
	/// 弹出本面板时复用DragLabelSystem会将滚动条设置为最后一个

	/// </summary>
	public void ReSetDragLabelPos()
	{
        // A running SpringPanel would keep moving the panel back to where it was and undo the
        // reset, so it is switched off first.
        SpringPanel sp = this.dragLabelPanel.GetComponent<SpringPanel>();
        if (sp != null)
        {
            sp.enabled = false;
        }

		// Position and clip range are reset together; the clip is centred at -1, -8 and sized 300
		// by 232, matching the panel layout.
		this.dragLabelPanel.transform.localPosition = Vector3.zero;
		this.dragLabelPanel.clipRange = new Vector4(-1, -8, 300, 232);
	}
    
}
