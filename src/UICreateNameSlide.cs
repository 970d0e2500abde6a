/*
 * Turns a horizontal press-and-release on this object into an OnSlide message to the target. It
 * sends 1 for a leftward drag of more than 50 pixels and -1 for a rightward one.
 */
using UnityEngine;

public class UICreateNameSlide : MonoBehaviour
{
    public GameObject target;

    private float inputXStart;

    private float inputXEnd;

    private void OnPress(bool isPress)
    {
        if (isPress)
        {
            inputXStart = Input.mousePosition.x;
        }
        else
        {
            inputXEnd = Input.mousePosition.x;
            // Each release schedules the collider to be turned on again one second later.
            Invoke("EnableCollider", 1f);
            // Example: a press at x 300 and a release at 200 give 100, which is above 50, so 1 is
            // sent. A move within 50 pixels sends nothing.
            if (inputXStart - inputXEnd > 50)
            {
                target.SendMessage("OnSlide", 1);
            }
            else if (inputXStart - inputXEnd < -50)
            {
                target.SendMessage("OnSlide", -1);
            }
        }
    }

    private void EnableCollider()
    {
        collider.enabled = true;
    }
}
