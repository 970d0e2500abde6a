using UnityEngine;

public class FriendSearchScript : MonoBehaviour {
    public GameObject btnAccept;

	public ButtonIdScript btnClose;

	public UILabel btnAcceptLabel;
	public UILabel searchedName;
	public UILabel searchedReward;

	/// <summary>
	/// 设置关闭按钮及绑定ID
	/// </summary>
	/// <param name="receiver">实现函数所在的脚本挂载对象</param>
	/// <param name="funcName">在脚本中所写的LStringBtnClick</param>
	/// <param name="btnId">绑定的内容，与脚本中IdList对应，IdList2的函数可以通过int类型区分点击的是哪个对象</param>
	public void SetBtnClose(GameObject receiver, string funcName, string btnId) {
		// A click is later sent as funcName to receiver, carrying btnId.
		btnClose.messageReceiver = receiver;
		btnClose.funcName = funcName;
		btnClose.id = btnId;
	}
    /// <summary>
    /// 设置接受按钮的标签和效果
    /// </summary>
    /// <param name="btnLabel"> 设置接受按钮的标签</param>
    /// <param name="clickable"> 控制接受按钮是否可点击</param>
    public void SetBtnAccept(string btnLabel, bool clickable)
    {
        btnAcceptLabel.text = btnLabel;
        // Disabling only the collider blocks clicks while the label stays visible.
        btnAccept.GetComponent<BoxCollider>().enabled = clickable;
    }


	/// <summary>
	/// 绑定接受按钮的点击事件
	/// </summary>
	/// <param name="receiver">实现函数所在的脚本挂载对象</param>
	/// <param name="fName">绑定的函数名</param>
	/// <param name="btnId">Id</param>
	public void SetBtnAcceptMessage(GameObject receiver, string fName, string btnId) {
		// This needs a ButtonIdScript on btnAccept. GetComponent returns null otherwise and the
		// next line throws.
		ButtonIdScript btnBeh = btnAccept.GetComponent<ButtonIdScript>();
		btnBeh.messageReceiver = receiver;
		btnBeh.funcName = fName;
		btnBeh.id = btnId;
	}

    /// <summary>
    /// 设置搜索到的玩家姓名
    /// </summary>
    /// <param name="sName"> 搜索到的玩家姓名</param>
	public void SetSearchedName(string sName) {
		searchedName.text = sName;
	}

    public void SetRewardLabel(string reward)
    {
        searchedReward.text = reward;
    }
}
