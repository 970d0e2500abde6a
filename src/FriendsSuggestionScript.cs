/*
 * View for suggested friends. Its setters toggle the panel and the CD label and re-lay out the
 * grid. ReSetSuggestionPanel only raises a flag, which the next LateUpdate consumes to snap the
 * draggable panel back.
 */
using UnityEngine;

public class FriendsSuggestionScript : MonoBehaviour {
    public GameObject mySuggestionPanel;
    public GameObject suggestionFriendsGrid;
    public GameObject btnChangeAll;
    public UILabel suggestionCDLabel;
    public UIDraggablePanel suggestionDragPanel;

    private bool updateDragPanel = false;

    /// <summary>
    /// 设置备选好友信息是否显示
    /// </summary>
    /// <param name="isShow">备选好友信息是否显示</param>
	public void ShowMySuggestionPanel(bool isShow) {
		mySuggestionPanel.SetActive(isShow);
	}

    /// <summary>
    /// 设置程序刷新好友的CD时间
    /// </summary>
    /// <param name="isShow"> 是否显示CD时间</param>
    /// <param name="remainTime"> 好友换批的剩余时间</param>
    public void SetSuggestionCDLabel(bool isShow, string remainTime) {
        suggestionCDLabel.gameObject.SetActive(isShow);
        suggestionCDLabel.text = remainTime;
    }

    /// <summary>
    /// 刷新SuggestionGrid
    /// </summary>
    public void RepositionSuggestionGrid() {
        suggestionFriendsGrid.GetComponent<UIGrid>().repositionNow = true;
    }


	public void ReSetSuggestionPanel() {
		// The reset waits for LateUpdate so it lands after the other Update work of the frame.
		updateDragPanel = true;
	}

	void LateUpdate() {
		if (updateDragPanel) {
			// Zeroes the scroll offset and restores a fixed clip range, then clears the flag so
			// this runs once per request.
			suggestionDragPanel.transform.localPosition = new Vector3(0, 0, 0);
			suggestionDragPanel.GetComponent<UIPanel>().clipRange = new Vector4(0, 4, 910, 360);
			updateDragPanel = false;
		}
	}
}
