/*
 * Fills three labels and scrolls a clipped drag panel so that a chosen grid row sits at the top.
 */
using UnityEngine;

public class ActivityContinueLoginScript : ActivityContentBase
{
    public UILabel titleLabel;
    public UILabel haveLoginDaysLabel;
    public UILabel eventDateLabel;
    public UIPanel dragPanel;
    public UIGrid dragGrid;
    public UIScrollBar verticalScrollBar;

    public void SetTitleLabel(string titleLabel)
    {
        this.titleLabel.text = titleLabel;
    }

    public void SetHaveLoginDaysLabel(string haveLoginDaysLabel)
    {
        this.haveLoginDaysLabel.text = haveLoginDaysLabel;
    }

    public void SetEventDateLabel(string dateLabel)
    {
        this.eventDateLabel.text = dateLabel;
    }

    public void ResetDragPanelPos(int idx)
    {
        // idx is 1-based, and the clamp stops the list scrolling past its end. For example, 10
        // rows with clip height 370 and cell height 74 give 370/74 = 5 visible rows, so the limit
        // is 6 and an idx of 8 becomes 6.
        int maxScrollNumber = dragGrid.transform.childCount - (int)dragPanel.clipRange.w / (int)dragGrid.cellHeight + 1;
        idx = idx > maxScrollNumber ? maxScrollNumber : idx;

        SpringPanel springPanel = dragPanel.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            springPanel.enabled = false;
        }

        dragPanel.transform.localPosition = new Vector3(0, 0, 0) + new Vector3(0, (idx - 1) * dragGrid.cellHeight, 0);
        // The panel moves up by (idx - 1) cells and the clip window moves down by the same amount,
        // so the visible area stays fixed on screen.
        dragPanel.clipRange = new Vector4(0, -55, 780, 370) - new Vector4(0, (idx - 1) * dragGrid.cellHeight, 0, 0);
    }

    public void SetVerticalScrollBarAvailable(bool isAvailable)
    {
        verticalScrollBar.enabled = isAvailable;
    }
}
