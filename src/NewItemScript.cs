/*
 * Shows or hides a tip marker object.
 */
using UnityEngine;

public class NewItemScript : MonoBehaviour
{
    public GameObject tipSprite;

    public void ShowTip()
    {
        tipSprite.gameObject.SetActive(true);
    }

    public void HideTip()
    {
        tipSprite.gameObject.SetActive(false);
    }
}
