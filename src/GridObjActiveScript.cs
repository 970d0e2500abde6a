/*
 * Tracks a grid's children and toggles them active depending on whether their scaled positions lie
 * inside a window around the drag panel's offset. The window uses fixed bounds horizontally and
 * upValue/downValue vertically. Update collects children into gridList, which is never pruned,
 * while ActiveGame and ActiveAll run only when called from outside. When the child count changes,
 * LateUpdate enables dragging only if the grid's total cell width reaches the drag sprite's width.
 */
using UnityEngine;
using System.Collections.Generic;

public class GridObjActiveScript : MonoBehaviour {

	public Transform dragPanelTrans;
	public float clipWidth;
	public float clipHeight;
	public float trueScale;
	private int childCount;
	private List<Transform> gridList = new List<Transform>();

	public float upValue;
	public float downValue;
	public UISprite dragSprite;
	public bool isLateral = true;
	
	void Awake() {
		if(dragPanelTrans == null) {
			return;
		}
		// The clip range's z and w components hold the panel's clip width and height.
		clipWidth = dragPanelTrans.GetComponent<UIPanel>().clipRange.z;
		clipHeight = dragPanelTrans.GetComponent<UIPanel>().clipRange.w;
	}

	
	void Update() {
		int count = transform.childCount;

		for(int i = 0;i < count;++i) {
			if(gridList.Contains(transform.GetChild(i)) == false) {
				gridList.Add(transform.GetChild(i));
			}
			// Destroyed Transforms compare equal to null, so the slot is refilled with whichever
			// child now sits at that index.
			if(gridList[i] == null) {
				gridList[i] = transform.GetChild(i);
			}
		}
	}

	//当是横向的GridItem时
	public void ActiveGame() {

		if(isLateral) {
			for(int i = 0;i < gridList.Count;++i) {
				if(gridList[i] == null) {
					continue;
				}
				// For example, with trueScale 1 and the panel at x -500, an item is hidden if x <
				// 500 - 1136 = -636 or x - 500 > 2000, that is x > 2500.
				if((gridList[i].transform.localPosition.x * trueScale < -dragPanelTrans.localPosition.x - 1136) || 
					(gridList[i].transform.localPosition.x * trueScale + dragPanelTrans.localPosition.x > 2000)) {
					gridList[i].gameObject.SetActive(false);
				} else {
					gridList[i].gameObject.SetActive(true);
				}
			}
		} else {
			for(int i = 0;i < gridList.Count;++i) {
				if(gridList[i] == null) {
					continue;
				}
				if((gridList[i].transform.localPosition.y * trueScale < -dragPanelTrans.localPosition.y - upValue) || 
					(gridList[i].transform.localPosition.y * trueScale + dragPanelTrans.localPosition.y > downValue)) {
					gridList[i].gameObject.SetActive(false);
				} else {
					gridList[i].gameObject.SetActive(true);
				}
			}
		}
	}

	public void ActiveAll() {
		// Skips destroyed entries and activates every remaining item.
		for(int i = 0;i < gridList.Count;++i) {
			if(gridList[i] == null) {
				continue;
			}
			gridList[i].gameObject.SetActive(true);
		}
	}

	void LateUpdate() {
		if(transform.childCount != childCount) {
			childCount = transform.childCount;
			// For example, cellWidth 200 with 5 children at scale 1 gives 1000, so against a
			// 1136-wide sprite dragging is disabled. childCount is updated before the null check,
			// so a missing sprite is not retried until the count changes. Each child needs a
			// UIDragCamera.
			int dragW = (int)(GetComponent<UIGrid>().cellWidth * childCount * transform.localScale.x);

			if(dragSprite == null) {
				return;
			}
			if(dragW < dragSprite.width) {
				for(int i = 0;i < childCount;++i) {
					transform.GetChild(i).GetComponent<UIDragCamera>().enabled = false;
				}
				dragSprite.GetComponent<UIDragCamera>().enabled = false;
			} else {
				for(int i = 0;i < childCount;++i) {
					transform.GetChild(i).GetComponent<UIDragCamera>().enabled = true;
				}
				dragSprite.GetComponent<UIDragCamera>().enabled = true;
			}
		}
	}
}
