/*
 * Sets the help text and resets the UIDraggablePanel on the help grid's parent object back to its
 * start position.
 */
using UnityEngine;

public class ItemHelpScript : MonoBehaviour {
    public GameObject selfPanel;

    public GameObject itemHelpGrid;

    public UILabel helpItemLabel;

    public void SetHelpItemLabel(string itemLabel)
    {
        helpItemLabel.text = itemLabel;
    }

    public void ResetPanel()
    {
        itemHelpGrid.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
    }
}
