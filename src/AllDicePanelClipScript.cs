/*
 * At start, sets the attached panel's clip width to the root's manual height times screen width
 * over screen height, using integer arithmetic.
 */
using UnityEngine;

public class AllDicePanelClipScript : MonoBehaviour
{
    public UIRoot root;
	
	void Start () 
    {
        Vector4 localClip = gameObject.GetComponent<UIPanel>().clipRange;
        gameObject.GetComponent<UIPanel>().clipRange = new Vector4(localClip.x, localClip.y, root.manualHeight * Screen.width / Screen.height, localClip.w);
	}
}
