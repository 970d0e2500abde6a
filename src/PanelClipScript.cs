/*
 * Sets the panel's clip width to screen aspect times activeHeight using integer math; for example,
 * 1136x640 at 640 gives 1136.
 */
using UnityEngine;

public class PanelClipScript : MonoBehaviour
{
    public UIRoot root;
    // Use this for initialization
    void Awake()
    {
        float clipRange = Screen.width * root.activeHeight / Screen.height;
        gameObject.GetComponent<UIPanel>().clipRange = new Vector4(0, 0, clipRange, 0);
    }
}
