/*
 * Thin view for the panel of invitations you have received. Each method shows or hides one child
 * object, sets a label's text, rebinds the confirm button's id, or asks the grid to lay out again;
 * the caller makes every decision.
 */
using UnityEngine;

public class FriendsInviteMeScript : MonoBehaviour {
    public GameObject inviteMePanel;
    public GameObject operateFriendsPanel;
    public GameObject inviteMeGrid;
    public GameObject btnRefuseAll;

    public UILabel inviteTips;
    public UILabel operateFriendTipsLabel;
    
    public ButtonIdScript btnConfirmOperation;

    public void ShowInviteTips(bool isShow, string tipsText) {
        inviteTips.text = tipsText;
        inviteTips.gameObject.SetActive(isShow);
    }

	public void ShowInviteMePanel(bool isShow) {
		inviteMePanel.SetActive(isShow);
	}

	public void ShowOperateFriendsPanel(bool isShow) {
		operateFriendsPanel.SetActive(isShow);
	}

    public void ShowBtnRefuseAll(bool isShow) {
        btnRefuseAll.SetActive(isShow);
    }

    /// <summary>
    /// 设置确认按钮绑定的ID
    /// </summary>
    /// <param name="newId">所绑定的ID</param>
	public void SetBtnConfrimId(string newId) {
		btnConfirmOperation.id = newId;
	}

	/// <summary>
	/// 刷新InviteMeGrid
	/// </summary>
	public void RepositionInviteMeGrid() {
		// NGUI's UIGrid repositions its children on its next update once this flag is set, so the
		// layout happens later rather than at once.
		inviteMeGrid.GetComponent<UIGrid>().repositionNow = true;
	}

    /// <summary>
    /// 获取inviteMeGrid的子节点的数量，用来判断要不要显示RefuseAll按钮
    /// </summary>
    /// <returns></returns>
    public int GetInviteMeGridChildren() {
        // childCount counts direct children only, whether they are active or not.
        return inviteMeGrid.transform.childCount;
    }

    /// <summary>
    /// 设置FriendsOperateTipsLabel显示的文本
    /// </summary>
    /// <param name="tipsText">要设置显示的文本</param>
	public void SetOperateFriendTips(string tipsText) {
		operateFriendTipsLabel.text = tipsText;
	}
}
