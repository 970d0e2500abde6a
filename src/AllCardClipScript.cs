/*
 * Stretches a clipped panel once so its width matches the current screen aspect, moves the panel,
 * grid, scroll bar, drag area and drag camera to suit, and remembers where the drag grid and
 * camera end up. ReSetPosition only raises a flag, and LateUpdate then puts both back at the
 * remembered positions after the frame's updates. DisableSpring turns off a SpringPosition on the
 * drag camera if it has one.
 */
using zillionaire.core.windowmanager;
using UnityEngine;
using zillionaire.uicommon;

using zillionaire.command;
using zillionaire.core.audio;

public class AllCardClipScript : UnityEngine.MonoBehaviour
{
    public UIPanel panel;
    public UIGrid grid;
    public UIRoot root;
    public float offset;
    public UISprite srcollBarBackground;
    public UISprite dragExtend;
    public Transform dragGrid;
    public UIDraggableCamera draggableCamera;
    public bool isSet;
    private Vector3 dragGridPos;
    private Vector3 draggableCameraPos;
    private bool updatePos;

    public void DisableSpring()
    {
        if (draggableCamera.GetComponent<SpringPosition>() != null)
        {
            draggableCamera.GetComponent<SpringPosition>().enabled = false;
        }
    }
    public void ReSet()
    {
        // Runs only once the clip width is positive; isSet blocks every later call.
        if (panel.clipRange.z > 0 && !isSet)
        {
            float sceneWidth = Screen.width * root.activeHeight / Screen.height;
            // Example: a 1136x640 screen with activeHeight 640, offset 100 and clip width 860
            // gives sceneWidth 1136 and change 176, so the panel moves right 88 and the grid moves
            // left 88.
            float change = sceneWidth - offset - panel.clipRange.z;
            panel.clipRange += new Vector4(0, 0, change, 0);
            this.transform.localPosition += new Vector3(change / 2, 0, 0);
            grid.transform.localPosition -= new Vector3(change / 2, 0, 0);
            srcollBarBackground.width = (int)panel.clipRange.z - 30;
            dragExtend.width = (int)panel.clipRange.z;
            dragGrid.localPosition = new Vector3(-275f - (sceneWidth - 960) / 2 - 133f, dragGrid.localPosition.y, dragGrid.localPosition.z);
            dragGridPos = dragGrid.localPosition;
            draggableCamera.transform.localPosition -= new Vector3(133f, 0, 0);
            draggableCameraPos = draggableCamera.transform.localPosition;
            isSet = true;
        }
    }
    public void ReSetPosition()
    {
        if (isSet)
        {
            updatePos = true;
        }
    }

    void LateUpdate()
    {
        if (updatePos)
        {
            dragGrid.localPosition = dragGridPos;
            draggableCamera.transform.localPosition = draggableCameraPos;
            updatePos = false;
        }
    }
}
