/*
 * Ends a drag, takes the current page as the local x or y position cast to int and divided by
 * twice dragItemSize, and sends it to messageReceiver. For example, x = -1250 with size 300 gives
 * -1250 / 600 = -2.
 */
using UnityEngine;

public class DragPageParent : MonoBehaviour {

	public DragMethod dragMethod = DragMethod.Horizontal;
	public int dragItemSize = 300;
	public int dragStrengthen = 10;
	public bool dragDone = true;
	private int currentPage = 0;
	public GameObject messageReceiver;

	public void DragDone() {

		dragDone = true;

		if(dragMethod == DragMethod.Horizontal) {
			currentPage = (int)transform.localPosition.x / (dragItemSize * 2);
		} else {
			currentPage = (int)transform.localPosition.y / (dragItemSize * 2);
		}

		if(messageReceiver!=null) {
			messageReceiver.SendMessage("SetCurrentPage",currentPage);
		}
	}
}
