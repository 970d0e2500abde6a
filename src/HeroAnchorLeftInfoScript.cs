/*
 * Manages the left panel of the hero card list: the sort button highlight and arrow, the card
 * count label and the scrolling card panel. SetCardUtilityTrans must run before ReSetCardUtility,
 * because the reset restores the position and clip range it saved, and before that both fields
 * hold zero vectors.
 */
using UnityEngine;

using config;
using zillionaire.uicommon;

public class HeroAnchorLeftInfoScript : MonoBehaviour 
{
    public Transform LevelSortButton;
    public Transform SortButtonLight;
    public Transform SortArrow;

    public Transform NewSortButton;

    private Vector3 cardUtilityPos;
    private Vector4 panelClipRange;
    public UIDraggablePanel cardUtility;

    public UILabel cardNumLabel;
    public GridObjActiveScript cardUtilityGrid;

    public void SetCardUtilityTrans()
    {
        cardUtilityPos = cardUtility.transform.localPosition;
        panelClipRange = cardUtility.GetComponent<UIPanel>().clipRange;
    }

    public void SetSortButtonLightParentLevel()
    {
        // The highlight is reparented and centered on the level sort button, with the arrow 40
        // units to its right.
        SortButtonLight.parent = LevelSortButton;
        SortButtonLight.transform.localPosition = Vector3.zero;
        SortArrow.parent = LevelSortButton;
        SortArrow.transform.localPosition = new Vector3(40.0f, 0.0f, 0.0f);
    }

    public void SetSortButtonLightParentNew()
    {
        // It uses the same layout as the level version, placed under the new sort button.
        SortButtonLight.parent = NewSortButton;
        SortButtonLight.transform.localPosition = Vector3.zero;
        SortArrow.parent = NewSortButton;
        SortArrow.transform.localPosition = new Vector3(40.0f, 0.0f, 0.0f);
    }

    public void SetSortArrow(string sortArrow)
    {
        SortArrow.GetComponent<UISprite>().spriteName = sortArrow;
    }

    public void ReSetCardUtility()
    {
        // This puts the panel back at the saved position and clip range.
        cardUtility.transform.localPosition = cardUtilityPos;
        cardUtility.GetComponent<UIPanel>().clipRange = panelClipRange;
    }

    public void SetCardNumLabel(string cardNumLabel)
    {
        this.cardNumLabel.text = cardNumLabel;
    }

    public void ActiveObjChangeTag()
    {
        cardUtilityGrid.ActiveGame();
    }
}
