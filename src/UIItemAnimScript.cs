/*
 * ExitAnimListener reactivates uiRoot and deactivates animRoot, swapping the animation view back
 * to the UI.
 */
using UnityEngine;

public class UIItemAnimScript : MonoBehaviour {

    public GameObject uiRoot;
    public GameObject animRoot;

    private void ExitAnimListener()
    {
        uiRoot.SetActive(true);
        animRoot.SetActive(false);
    }
}
