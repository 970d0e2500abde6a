/*
 * Each frame, sets the local z of every anchorZ object to 555 scaled by manualHeight over the 640
 * layout height, and keeps x and y.
 */
using UnityEngine;

public class FixedSizeZBehavior : MonoBehaviour
{

    public UIRoot root;
    public GameObject[] anchorZ;

    // Update is called once per frame
    void Update()
    {
        float ratio = 1.0f;
        float screenW = Screen.width * ratio; //当前屏幕宽
        float screenH = Screen.height * ratio; //当前屏幕高

        // 缩放立绘大小 
        for(int i=0;i<anchorZ.Length;i++)
        {
             // For example, manualHeight 720 gives 555 * 1.125 = 624.375.
             anchorZ [i].transform.localPosition = new Vector3 (anchorZ[i].transform.localPosition.x, anchorZ[i].transform.localPosition.y, (555 * (root.manualHeight / (float)GameBeh.LayoutHeight)));
        }
    }

}
