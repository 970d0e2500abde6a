/*
 * Wraps a clipping panel and its drag component: reads or sets the clip rectangle and switches
 * dragging between no effect and momentum with spring.
 */
using UnityEngine;

public class UICreateNameHalfRolePanel : MonoBehaviour 
{
    public UIPanel panel;
    public UIDraggablePanel draggable;
    public void SetPanelClipRange(Vector4 range)
    {
        panel.clipRange = range;
    }

    public Vector4 GetPanelClipRange()
    {
        return panel.clipRange;
    }

    public void DisableDragEffect()
    {
        draggable.dragEffect = UIDraggablePanel.DragEffect.None;
    }

    public void EnableDragEffect()
    {
        draggable.dragEffect = UIDraggablePanel.DragEffect.MomentumAndSpring;
    }
}
