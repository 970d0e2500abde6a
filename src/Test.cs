/*
 * Adds on-screen controls for UIMapController. A text field's number goes to SpecifyCurrentSlot,
 * and a button copies the current item's id into a label; Start hooks the drag events so that
 * finishing a drag also refreshes and logs that id.
 */
using UnityEngine;


public class Test : MonoBehaviour {

    string itemid = string.Empty;
    string curid = string.Empty;
    void Start () {
        UIMapController.Instance().onDragging += Dragging;
        UIMapController.Instance().onDragFinished += Finish;
    }

	void Update () {
		
	}

    void OnGUI()
    {
        itemid = GUILayout.TextField(itemid);
        if(GUILayout.Button("Specify item"))
        {
            // itemid starts empty, and int.Parse throws FormatException on empty or non-numeric
            // text, so the field must hold a whole number before this button is pressed.
            UIMapController.Instance().SpecifyCurrentSlot(int.Parse(itemid));
        }
        if(GUILayout.Button("get current"))
        {
            UIMapItemModel model = UIMapController.Instance().GetCurrentItem();
            curid = model.id.ToString();
        }
        GUILayout.Label(curid);
    }
    void Dragging()
    {
    }

    void Finish()
    {
        UIMapItemModel model = UIMapController.Instance().GetCurrentItem();
        curid = model.id.ToString();
        Debug.Log("finish  " + curid);
    }

    void ClickTmp()
    {
        Debug.Log("ddddddddddddddddddd");
    }
}
