/*
 * Content panel that shows or hides itself by toggling its own GameObject.
 */
using UnityEngine;

public class ActivityContentBase : MonoBehaviour
{
    public void CloseContent()
    { 
        gameObject.SetActive(false);
    }

    public void ShowContent()
    {
        gameObject.SetActive(true);
    }
}
