/*
 * Drives the redemption code popup's NGUI widgets without any logic of its own. A caller shows or
 * hides the entry alert and the response panel separately through their SetActive wrappers. It
 * fills their texts and face sprite, then reads back what the player typed. Nothing is checked
 * here, so each public widget field must be assigned in the inspector before these methods run.
 */
using UnityEngine;
using config;

public class RedemptionCodeScript : MonoBehaviour {
	public GameObject redemptionCodeAlert;
	public UILabel title1;
	public UILabel title2;
	public UILabel btnCloseText;
	public UILabel btnSendText;
	public UILabel defaultInputText;
	public GameObject redemptionCodeRspPanel;
	public UILabel getRspLabel;
	public UILabel getDescribeLabel;
	public UISprite face;
	public UIInput input;

	/// <summary>
	/// 设置redemptionCodeAlert面板显示状态
	/// </summary>
	/// <param name="isActive">是否显示</param>
	public void SetRedemptionCodeAlertActive(bool isActive){
		redemptionCodeAlert.SetActive (isActive);
	}

	/// <summary>
	/// 初始化兑换码面板(标题，按钮)
	/// </summary>
	/// <param name="title1">提示文本第一行</param>
	/// <param name="title2">提示文本第二行</param>
	/// <param name="btnCloseText">关闭按钮文本</param>
	/// <param name="btnSendText">兑换按钮文本</param>
	public void SetRedemptionInit(string title1,string title2,string btnCloseText,string btnSendText,string defaultInputText)
	{
		this.title1.text = title1;
		this.title2.text = title2;
		this.btnCloseText.text = btnCloseText;
		this.btnSendText.text = btnSendText;
		this.defaultInputText.text=defaultInputText;
		// Turns on markup parsing for the placeholder label, so codes such as colors inside the
		// passed text are rendered, not printed literally.
		this.defaultInputText.supportEncoding = true;
	}

	public void SetRedemptionRspGOActive(bool isActive){
		redemptionCodeRspPanel.SetActive (isActive);
	}

	public void SetRedemptionCodeRspPanel(string getRspLabel,string getDescribeLabel,string face)
	{
		this.getDescribeLabel.text = getDescribeLabel;
		this.getRspLabel.text = getRspLabel;
		this.face.spriteName=face;
	}

	public string GetInputText()
	{
		return input.value;
	}
}
