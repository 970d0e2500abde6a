using UnityEngine;
using zillionaire.uicommon;

public class FriendsItemScript : MonoBehaviour
{
    public GameObject btnClose;
    public GameObject btnAccept;

    public UILabel acceptLabel;
    public UISprite acceptBackground;
    public GameObject acceptCommomBg;

    public UISprite headSprite;
    public UILabel friendName;
    public UILabel rewardLabel;
    public UILabel timeLabel;
    public UIAtlas btnAtlas;
    public UILabel btnText;
    public UISprite vSprite;

    /// <summary>
    /// 设置关闭按钮是否显示
    /// </summary>
    /// <param name="isShow">关闭按钮是否显示</param>
	public void ShowCloseBtn(bool isShow) {
		btnClose.SetActive(isShow);
	}

    /// <summary>
    /// 设置接受按钮功能
    /// </summary>
    /// <param name="btnAtlas">接受按钮的图集</param>
    /// <param name="btnBg">接受按钮的背景</param>
	public void SetBtnBg(UIAtlas btnAtlas, string btnBg) {
		// The atlas is set before the sprite name, so the name resolves in the new atlas.
		acceptBackground.atlas = btnAtlas;
		acceptBackground.spriteName = btnBg;
        // The size is reset after the sprite changes, so the background matches the new sprite.
        UIZillionaireCommon.SetSpriteTrueSize(acceptBackground);
	}

    /// <summary>
    /// 显示常规按钮
    /// </summary>
    /// <param name="isShow">是否显示按钮</param>
	public void ShowCommonBg(bool isShow) {
        // The plain and common backgrounds are exclusive: exactly one of them is active.
        acceptBackground.gameObject.SetActive(!isShow);
		acceptCommomBg.SetActive(isShow);
	}

    /// <summary>
    /// 设置接受按钮的功能
    /// </summary>
    /// <param name="btnLabel">按钮的文字</param>
    /// <param name="clickable">控制按钮是否可点击</param>
    public void SetBtnAccept(string btnLabel, bool clickable)
    {
        acceptLabel.text = btnLabel;
        btnAccept.GetComponent<BoxCollider>().enabled = clickable;
    }

    /// <summary>
    /// 设置关闭按钮的点击事件
    /// </summary>
    /// <param name="receiver">实现函数所在的脚本挂载对象</param>
    /// <param name="fName">绑定的函数名</param>
    /// <param name="btnId">Id</param>
    public void SetBtnCloseMessage(GameObject receiver, string fName, string btnId)
    {
        ButtonIdScript btnBeh = btnClose.GetComponent<ButtonIdScript>();
        btnBeh.messageReceiver = receiver;
        btnBeh.id = btnId;
        btnBeh.funcName = fName;
    }

    /// <summary>
    /// 设置接受按钮的点击事件
    /// </summary>
    /// <param name="receiver">实现函数所在的脚本挂载对象</param>
    /// <param name="fName">绑定的函数名</param>
    /// <param name="btnId">Id</param>
	public void SetBtnAcceptMessage(GameObject receiver, string fName, string btnId)
	{
        ButtonIdScript btnBeh = btnAccept.GetComponent<ButtonIdScript>();
        btnBeh.messageReceiver = receiver;
        btnBeh.id = btnId;
        btnBeh.funcName = fName;
	}

    /// <summary>
    /// 设置邀请玩家的信息
    /// </summary>
    /// <param name="name"> 朋友的姓名</param>
    /// <param name="reward">邀请朋友的奖励</param>
    /// <param name="timeL">刷新时间倒计时</param>
    public void SetFriendInfo(string name, string reward, string timeL)
    {
        friendName.text = name;
        rewardLabel.text = reward;
        timeLabel.text = timeL;
    }

    /// <summary>
    /// 设置玩家昵称前头像的显示
    /// </summary>
    /// <param name="headSprite"> 头像</param>
    public void SetHeadSprite(string headSprite)
    {
        this.headSprite.spriteName = headSprite;
    }
    

    /// <summary>
    /// 设置接受按钮的背景和效果
    /// </summary>
    /// <param name="sprite"> 接受按钮背景</param>
    /// <param name="isClickable"> 按钮的效果</param>
    public void SetOperateAcceptBtn(string sprite, bool isClickable)
    {
        // This always switches to the inspector's btnAtlas, whatever atlas SetBtnBg set earlier.
        acceptBackground.atlas = btnAtlas;
        btnClose.gameObject.SetActive(false);
        // Both the label and the close button are hidden, and nothing here shows them again on
        // reuse.
        acceptLabel.gameObject.SetActive(false);
        acceptBackground.spriteName = sprite;
        btnAccept.GetComponent<BoxCollider>().enabled = isClickable;
        UIZillionaireCommon.SetSpriteTrueSize(acceptBackground);
    }

    /// <summary>
    /// 设置接受按钮的标签
    /// </summary>
    /// <param name="label">标签内容</param>
    public void SetBtnAcceptLabel(string label)
    {
        acceptLabel.text = label;
    }

    /// <summary>
    /// 设置接受按钮的奖励文本
    /// </summary>
    /// <param name="reward">奖励文本</param>
    public void SetRewardLabel(string reward)
    {
        rewardLabel.text = reward;
    }

    /// <summary>
    /// 设置玩家的名称
    /// </summary>
    /// <param name="sName">玩家名称</param>
    public void SetSearchedName(string sName)
    {
        friendName.text = sName;
    }

    /// <summary>
    /// 设置是否显示VSprite
    /// </summary>
    /// <param name="isShow">是否显示VSprite</param>
    public void SetVSprite(bool isShow)
    {
        if (isShow)
        {
            // This uses the current friendName text, so set the name before showing the badge.
            vSprite.transform.localPosition = zillionaire.uicommon.UICommon.CalculateSpritePosAfterLabel(zillionaire.uicommon.AlignmentType.Middle, friendName, vSprite);
        }
        vSprite.gameObject.SetActive(isShow);
    }
}
