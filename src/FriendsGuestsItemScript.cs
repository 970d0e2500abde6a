using UnityEngine;

public class FriendsGuestsItemScript : MonoBehaviour {
    public GameObject btnClose;
    public GameObject btnAccept;

    public UILabel acceptLabel;
    public UISprite acceptBackground;

    public UILabel friendName;
    public UILabel rewardLabel;
    public UILabel timeLabel;

    /// <summary>
    /// 设置关闭按钮点击事件
    /// </summary>
    /// <param name="receiver">待绑定的游戏端脚本</param>
    /// <param name="btnId">绑定的id</param>
    public void SetBtnCloseMessage(GameObject receiver, string btnId, string fName)
    {
        // The parameter order here is (receiver, id, funcName), unlike FriendSearchScript.
        // Swapping them binds the wrong handler.
        ButtonIdScript btnBeh = btnClose.GetComponent<ButtonIdScript>();
        btnBeh.messageReceiver = receiver;
        btnBeh.id = btnId;
        btnBeh.funcName = fName;
    }

    /// <summary>
    /// 设置接受按钮点击事件
    /// </summary>
    /// <param name="receiver">待绑定的游戏端脚本</param>
    /// <param name="btnId">所绑定的id</param>
    public void SetBtnAcceptMessage(GameObject receiver, string btnId, string fName)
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
    /// 设置接受按钮的背景和效果
    /// </summary>
    /// <param name="sprite"> 接受按钮背景</param>
    /// <param name="isClickable"> 按钮的效果</param>
    public void SetOperateAcceptBtn(string sprite, bool isClickable)
    {
        // This hides the close button and nothing in this class shows it again. A reused item
        // keeps it hidden.
        btnClose.gameObject.SetActive(false);
        acceptBackground.spriteName = sprite;
        // Only the collider changes, so an unclickable button still looks the same apart from its
        // sprite.
        btnAccept.GetComponent<BoxCollider>().enabled = isClickable;
    }

    /// <summary>
    /// 设置接受按钮的标签
    /// </summary>
    /// <param name="label">标签内容</param>
    public void SetBtnAcceptLabel(string label)
    {
        acceptLabel.text = label;
    }


}
