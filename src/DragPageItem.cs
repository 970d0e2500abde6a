/*
 * Lets a child of a DragPageParent drag that parent along one axis and, on release, tween it to
 * the previous, current or next page. Settings come from the parent in Start. OnDrag moves the
 * parent and records the start position and the last delta, and OnPress classifies the release.
 * OperatePos clears the parent's dragDone flag when it starts a tween, and OnDrag ignores input
 * until that flag is true again.
 */
using UnityEngine;
using zillionaire.uicommon;

[ExecuteInEditMode]
public class DragPageItem : MonoBehaviour {

	private DragMethod 		dragMethod;			//该物体的拖拽方式
	
	private Transform		dragParent;			//拖拽父物体对象
	
	private Vector3			dragStartPos;		//拖拽开始位置
	
	private int				dragItemSize;		//拖拽偏移值
	
	private int				dragStrengthen;		//拖拽最大偏移值
	
	private bool			dragStartMark = true;//是否为拖拽开始碰撞

	private Vector2 		del = new Vector2();

	private Vector3 		from = Vector3.zero;//起始位置

	private Vector3 		to = Vector3.zero; //最终位置

	private DragPageParent 	dragPageParent;//拖动的父类对象

	private int totalPage = 0;//一共多少页
	
	/// <summary>
	/// 初始化
	/// </summary>
	private void Start () {
		// The parent is looked up only once, and the page step used later is twice dragItemSize.
		if(dragParent == null){
			dragParent = NGUITools.FindInParents<DragPageParent>(gameObject).transform;
			dragPageParent = dragParent.GetComponent<DragPageParent>();
			dragItemSize = dragPageParent.dragItemSize;
			dragMethod = dragPageParent.dragMethod;
			dragStrengthen = dragPageParent.dragStrengthen;
		}
	}
	
	/// <summary>
	/// 拖拽监听
	/// </summary>
	/// <param name='delta'>
	/// 偏移
	/// </param>
	private void OnDrag (Vector2 delta) {
		if(!dragPageParent.dragDone) {
			return;
		}
		// The first drag event after a release records where the parent started; both the distance
		// and the page number are measured from that point.
		if (dragStartMark) {
			dragStartPos = dragParent.localPosition;
			dragStartMark = false;
		}
		if(dragMethod == DragMethod.Horizontal){
			dragParent.localPosition += new Vector3(delta.x, 0, 0);
		} else {
			dragParent.localPosition += new Vector3(0, delta.y, 0);
		}
		// Only the last event's delta is kept, so it measures the speed of the final movement, not
		// of the whole drag.
		del = delta;
	}
	
	/// <summary>
	/// 按下监听
	/// </summary>
	/// <param name='press'>
	/// 是否按压
	/// </param>
	private void OnPress(bool press) {
		// A press and release with no drag leaves dragStartMark true and changes nothing.
		if (dragStartMark) {
			return;
		}
		if(!press){
			int moveBy = 0;
			float distance = 0;
			if(dragMethod == DragMethod.Horizontal){
				moveBy = (int)del.x;
				distance = (dragParent.localPosition - dragStartPos).x;
				
			}else{
				moveBy = (int)del.y;
				distance = (dragParent.localPosition - dragStartPos).y;
			}
			dragStartMark = true;

			from = dragParent.localPosition;

			// A final delta of at least dragStrengthen counts as a flick. It goes to the next page
			// if the parent ended at or past its start, and otherwise stays on the current page.
			if(moveBy >= dragStrengthen){//尾页
				if(distance >= 0){
					OperatePos(EndPage.Next);
				}else {
					OperatePos(EndPage.Current);
				}
			}else if(moveBy <= -dragStrengthen){//首页
				if(distance >= 0){
					OperatePos(EndPage.Current);
				}else {
					OperatePos(EndPage.Last);
				}
			}else {//中间
				// A slow drag changes page only past dragItemSize, e.g. with dragItemSize 240, a
				// 300-unit drag goes to the next page and a 200-unit drag returns.
				if(distance >= dragItemSize){
					OperatePos(EndPage.Next);
				}else if(distance <= -dragItemSize){
					OperatePos(EndPage.Last);
				}else {
					OperatePos(EndPage.Current);
				}
			}
		}
	}

	private void Update() {
		// The page count is refreshed every frame from the parent's child count.
		totalPage = dragParent.childCount;
	}

	/// <summary>
	/// 操作位置
	/// </summary>
	/// <param name='endPage'>
	/// 结束的类型
	/// </param>
	private void OperatePos (EndPage endPage) {
		int currentPage = 1;
		
		switch(dragMethod) {
			case DragMethod.Horizontal:
				// The cast applies to the position before integer division, e.g. x 960 with
				// dragItemSize 240 gives 960/480+1 = page 3.
				currentPage = (int)dragStartPos.x/(dragItemSize*2)+1;
				break;
			case DragMethod.Vertical:
				currentPage = (int)dragStartPos.y/(dragItemSize*2)+1;
				break;
			default:
				break;
		}
		
		switch (endPage) {
			case EndPage.Current:
				to = dragStartPos;
				break;
			case EndPage.Last:
				if(currentPage > 1){
					if(dragMethod == DragMethod.Horizontal){
						to = dragStartPos - new Vector3((dragItemSize*2),0,0);
					}else{
						to = dragStartPos - new Vector3(0,(dragItemSize*2),0);
					}
				} else {
					to = dragStartPos;
				}
				break;
			case EndPage.Next:
				// On the last page, a next move returns to the start instead.
				if(currentPage == totalPage) {
					to = dragStartPos;
				} else {
					if(dragMethod == DragMethod.Horizontal){
						to = dragStartPos + new Vector3((dragItemSize*2),0,0);
					}else{
						to = dragStartPos + new Vector3(0,(dragItemSize*2),0);
					}
				}
				break;
			default:
				break;
		}

		// When the target equals the release position, no tween starts and dragDone is left as it
		// was.
		if (from != to) {
			dragParent.GetComponent<TweenPosition>().from = from;
			dragParent.GetComponent<TweenPosition>().to =to;
			dragPageParent.dragDone = false;
			UICommon.SetTween(dragParent.gameObject, TweenType.Position);
		}
	}
}
