using UnityEngine;
using config;

/// <summary>
/// Holds references to the weekly record panel's labels, bar and sub-panels; every setter only
/// writes into the matching Inspector-assigned widget, so each field must be wired or the setter
/// throws.
/// </summary>
public class RecordPanelScript : MonoBehaviour
{
	//本周总战绩label(数字)
	public UILabel weekTotalRecord;
	//本周总战绩label(胜场数)
	public UILabel weekTotalRateLabel;
	//本周总战绩label
	public UILabel weekTotalName;
	//本周总战绩label(胜场)
	public UILabel weekTotalRateName;
	//历史最高cup数量Label
	public UILabel recordMaxCupPastLabel;
	//单局最高cup数量Label
	public UILabel recordMaxCupPerGameLabel;
	//问候Label
	public UILabel myGreetintLabel;
	//对应战报页面
	public GameObject PastRecordPanel;
	//对应新战报页面
	public GameObject PastRecordGridPanel;
	//战报Grid
	public GameObject PastRecordGrid;
	//对应本周战绩页面
	public GameObject WeekRecordPanel;
	//周战总战绩Grid(本周)
	public GameObject WeekTotalRecord;
	//本周增加的cup数(本周)
	public UILabel cupAddLabel;
	//本周增加的阿尔能量数(本周)
	public UILabel levelAddLabel;
	//阿尔值label
	public UILabel recordLevelLabel;
	//阿尔进度条
	public UISlider recordProgressBar;
	//阿尔进度条读条label
	public UILabel recordProgressBarLabel;
	//本周男人团获胜场数Label
	public UILabel weekGroupLabel;
	//本周男人团获胜比率Label
	public UILabel weekGroupRateLabel;
	//本周个人获胜场数Name
	public UILabel weekSingleLabel;
	//本周个人获胜比率Label
	public UILabel weekSingleRateLabel;
	//掷骰子暴击label
	public UILabel dicePopLabel;

	/// <summary>
	/// 设置本周总战绩Label
	/// </summary>
	/// <param name="weekTotalRecord">周总战绩</param>
	/// <param name="weekTotalRateLabel">周胜率</param>
	/// <param name="weekTotalName">周总战绩文本</param>
	/// <param name="weekTotalRateName">周胜率文本</param>
	public void SetWeekTotal(string weekTotalRecord,string weekTotalRateLabel,string weekTotalName,string weekTotalRateName)
	{
		// Argument names shadow the fields, so "this." is what targets the UILabel; the argument
		// order differs from the assignment order, so callers must follow the parameter list.
		this.weekTotalRecord.text = weekTotalRecord;
		this.weekTotalRateName.text = weekTotalRateName;
		this.weekTotalName.text = weekTotalName;
		this.weekTotalRateLabel.text = weekTotalRateLabel;
	}
	/// <summary>
	/// 设置历史最高cup数量Label
	/// </summary>
	/// <param name="recordMaxCupPastLabel">数量文本</param>
	public void SetRecordMaxCupPastLabel(string recordMaxCupPastLabel)
	{
		this.recordMaxCupPastLabel.text = recordMaxCupPastLabel;
	}

	/// <summary>
	/// 设置单局最高cup数量Label
	/// </summary>
	/// <param name="recordMaxCupPerGameLabel">数量文本</param>
	public void SetRecordMaxCupPerGameLabel(string recordMaxCupPerGameLabel)
	{
		this.recordMaxCupPerGameLabel.text = recordMaxCupPerGameLabel;
	}

	/// <summary>
	/// 设置问候label
	/// </summary>
	/// <param name="myGreetintLabel">问候文本</param>
	public void SetMyGreetintLabel(string myGreetintLabel)
	{
		// Only an exact empty string falls back to the translated default greeting; a null
		// argument is not caught here and is written straight to the label.
		if (myGreetintLabel == string.Empty) {
			// The greeting comes from the translation table by key, so changing the key changes
			// the default text in every language.
			this.myGreetintLabel.text = Config.GetTranslateDescription("1060004");
		} else {
			this.myGreetintLabel.text = myGreetintLabel;
		}

	}
	/// <summary>
	/// 设置本周增加的cup和等级label
	/// </summary>
	/// <param name="cupAddLabel">cup增长文本</param>
	/// <param name="levelAddLabel">等级增长文本</param>
	public void SetWeekAdd(string cupAddLabel,string levelAddLabel)
	{
		this.cupAddLabel.text = cupAddLabel;
		this.levelAddLabel.text = levelAddLabel;
	}

	/// <summary>
	/// 设置奖励页面上阿尔值为label 阿尔进度条 阿尔进度条读条
	/// </summary>
	/// <param name="recordLevelLabel">阿尔值label</param>
	/// <param name="recordProgressBar">阿尔进度条</param>
	/// <param name="recordProgressBarLabel">阿尔进度条读条</param>
	public void SetWeekRewardPanel(string recordLevelLabel,float recordProgressBar,string recordProgressBarLabel)
	{
		// Level text, bar value and bar caption are set together so the reward page never shows a
		// bar that disagrees with its caption.
		this.recordLevelLabel.text = recordLevelLabel;
		this.recordProgressBar.value = recordProgressBar;
		this.recordProgressBarLabel.text = recordProgressBarLabel;
	}

	/// <summary>
	/// 设置本周团获胜场数Label
	/// </summary>
	/// <param name="weekGroupLabel">获胜场数文本</param>
	public void SetWeekGroupLabel(string weekGroupLabel)
	{
		this.weekGroupLabel.text = weekGroupLabel;
	}

	/// <summary>
	/// 设置本周团获得比率Label
	/// </summary>
	/// <param name="weekGroupRateLabel">胜率文本</param>
	public void SetWeekGroupRateLabel(string weekGroupRateLabel)
	{
		this.weekGroupRateLabel.text = weekGroupRateLabel;
	}

	/// <summary>
	/// 设置本周个人战绩
	/// </summary>
	/// <param name="weekSingleLabel">获胜场数文本</param>
	public void SetWeekSingleLabel(string weekSingleLabel)
	{
		this.weekSingleLabel.text = weekSingleLabel;
	}

	/// <summary>
	/// 设置本周个人战绩比率
	/// </summary>
	/// <param name="weekSingleRateLabel">胜率文本</param>
	public void SetWeekSingleRecord(string weekSingleRateLabel)
	{
		this.weekSingleRateLabel.text = weekSingleRateLabel;
	}

	/// <summary>
	/// 设置掷骰子文本显示（几倍暴击）
	/// </summary>
	/// <param name="dicePopLabel">掷骰子文本</param>
	public void SetDicePopLabel(string dicePopLabel)
	{
		this.dicePopLabel.text = dicePopLabel;
	}
}
