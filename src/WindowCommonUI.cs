/*
 * Hosts the shared popups and tips reached through the static Instance(), plus the common drag
 * camera and hero background. Each tip kind keeps one lazily created instance built from a prefab
 * that Start loads. Every show call moves that instance under the caller's parent through
 * TipsSetParent, fills it and activates it. It then applies either the main-screen position with
 * layer 0, or layer 13. The close methods only deactivate, so the next show reuses the instance;
 * Awake must register the singleton and Start must load the prefabs before any show call.
 */
using UnityEngine;
using zillionaire.uicommon;

public class WindowCommonUI : MonoBehaviour
{
	/// <summary>
	/// Five shortage dialogs that CloseTotalObj closes together; they come from the inspector, not
	/// from resource loading.
	/// </summary>
	public LackOfConsume lessTicket;
	public LackOfConsume lessCreatTicket;
	public LackOfConsume lessClover;
	public LackOfConsume lessGold;
	public LackOfConsume lessDiamond;
	public FriendInvitationBeh friendInviteBeh;
	public SelectMapBeh selectMapBeh;
	public UIPanel maskPanel;
	public UIBottomAddScript bottomAdd;
	//分享
	public GameObject shareMainPanelPrefab;
	/// <summary>
	/// Each private instance field like this starts null and holds the single object created on the
	/// first show; closing only hides it.
	/// </summary>
	private GameObject shareMainPanel;
	//中间Tips
	public GameObject tipsCenterPrefab;
	private GameObject tipsCenter;
	//提示购买材料弹窗
	public GameObject tipsCostAlertPrefab;
	private GameObject tipsCostAlert;
	//TipsTextSureCancle弹窗
	private GameObject tipsTextSureCanclePrefab;
	private GameObject tipsTextSureCancleAlert;
	//TipsTextNoTitleCloseBtnPrefab弹窗
	private GameObject tipsTextNoTitleCloseBtnPrefab;
	private GameObject tipsTextNoTitleCloseBtnAlert;
	//tipsTextSureCancleNoTitlePrefab弹窗
	private GameObject tipsTextSureCancleNoTitlePrefab;
	private GameObject tipsTextSureCancleNoTitleAlert;
	//中间报错提示
	private GameObject tipsFailCenterPrefab;
	private GameObject tipsFailCenterAlert;
	//中间成功提示
	private GameObject tipsSuccessCenterPrefab;
	private GameObject tipsSuccessCenterAlert;
	//DragCamera
	public GameObject dragRoot;
	public Camera dragCamera;
	public UICamera uiCamera;
	//HeroBg
	public GameObject heroBg;
	//主界面弹窗位置
	public Vector3 mainAlertPos=new Vector3(0,0,550);
	//MaskDragCamera
	public UIPanel maskDragCameraPanel;

	/// <summary>
	/// Set by Awake and cleared by OnDestroy, so Instance() returns null before Awake and after
	/// this object is destroyed; with two copies the last to wake wins, and destroying either
	/// clears it.
	/// </summary>
	private static WindowCommonUI commonUI=null;
	
	public static WindowCommonUI Instance ()
	{
		return commonUI;
	}
	
	void Awake ()
	{
		commonUI = this;
	}
	
	void Start ()
	{
		// Loaded by resource path in Start, which runs after every Awake, so the three public
		// prefab fields get these assets in place of any inspector value; a show call made before
		// Start finds the private prefab fields still null.
		tipsCenterPrefab=Resources.Load("Prefabs/Common/TipsCenter") as GameObject;
		tipsCostAlertPrefab=Resources.Load("Prefabs/Common/TipsCostAlert") as GameObject;
		tipsTextSureCanclePrefab=Resources.Load("Prefabs/Common/TipsTextSureCancleAlert") as GameObject;
		tipsTextNoTitleCloseBtnPrefab=Resources.Load("Prefabs/Common/TipsTextNoTitle") as GameObject;
		tipsTextSureCancleNoTitlePrefab=Resources.Load("Prefabs/Common/TipsTextSureCancleNoTitleAlert") as GameObject;
		tipsFailCenterPrefab=Resources.Load("Prefabs/Common/TipsFailCenter") as GameObject;
		tipsSuccessCenterPrefab=Resources.Load("Prefabs/Common/TipsSuccessCenter") as GameObject;
		shareMainPanelPrefab=Resources.Load("Prefabs/Common/ShareMainPanel") as GameObject;
	}

	void OnDestroy()
	{
		// Clears the static reference so callers cannot reach a destroyed window through
		// Instance().
		commonUI=null;
	}

	/// <summary>
	/// 关闭TotalObj
	/// </summary>
	public void CloseTotalObj()
	{
		// Closes each shortage dialog in turn and hides the map selector; the friend invitation
		// and bottom add panel are left as they are.
		lessTicket.Close();
		lessCreatTicket.Close();
		lessClover.Close();
		lessGold.Close();
		lessDiamond.Close();
		selectMapBeh.gameObject.SetActive(false);
	}

	/// <summary>
	/// 设置窗口面板深度
	/// </summary>
	/// <param name="depth">深度值</param>
	public void SetPanelDepth(int depth)
	{
		// Needs a UIPanel on this same object; the value replaces that panel's depth, which orders
		// its drawing against other panels.
		GetComponent<UIPanel> ().depth=depth;
	}


	/// <summary>
	/// 显示分享主面板
	/// </summary>
	public void ShowShareMainPanel(Transform parent,string title,string textMiddle,string textBottom,bool isMain)
	{
		// Created once from the share prefab on the first show and reused after that.
		if(shareMainPanel==null)
		{
			shareMainPanel=Instantiate(shareMainPanelPrefab) as GameObject;
		}
		TipsSetParent(shareMainPanel,parent);

		// Overrides the zero position TipsSetParent just set; for main-screen use it is moved
		// again below.
		shareMainPanel.transform.localPosition = new Vector3 (0, 0, 0);
		ShareMainPanelScript shareMainPanelScript = shareMainPanel.GetComponent<ShareMainPanelScript> ();
		shareMainPanelScript.SetText (title, textMiddle, textBottom);
		shareMainPanelScript.SetSendInfo (textMiddle, title, textBottom);
		// Unlike the other popups, this one is never activated here: showing is left to the panel
		// script's Show, and the layer is set on the root object only, after Show runs.
		shareMainPanelScript.Show ();

		if (isMain) 
		{
			shareMainPanel.transform.localPosition=mainAlertPos;
			shareMainPanel.layer=0;

		} else 
		{
			shareMainPanel.layer=13;
		}
	}

	/// <summary>
	/// 屏幕显示Tips提示
	/// </summary>
	/// <param name="text">显示文本</param>
	/// <param name="isMain">是否是主界面弹窗</param>
	public void TipsScreenCenter(Transform parent,string text,bool isMain)
	{
		if(tipsCenter==null)
		{
			tipsCenter=Instantiate(tipsCenterPrefab) as GameObject;
		}
		TipsSetParent(tipsCenter,parent);

		// Raised 130 units above the parent's origin; the main-screen branch keeps this height and
		// takes only x and z from mainAlertPos, giving (0, 130, 550) with the default value.
		tipsCenter.transform.localPosition = new Vector3 (0, 130, 0);
		tipsCenter.transform.Find ("Label").GetComponent<UILabel> ().text = text;
		// Background width grows with the character count: a 10-character text gives 10 * 20 + 200
		// = 400, an empty one gives 200; a null text would throw here.
		tipsCenter.transform.Find ("Sprite").GetComponent<UISprite> ().width = (int)(text.Length * 20 + 200);
		tipsCenter.SetActive (true);
		if (isMain) 
		{
			tipsCenter.transform.localPosition=new Vector3(mainAlertPos.x,tipsCenter.transform.localPosition.y,mainAlertPos.z);
			tipsCenter.layer=0;
		} else 
		{
			tipsCenter.layer=13;
		}
		// The alpha tween runs after activation and the layer choice, on every show, including
		// when the same instance is reused.
		UICommon.SetTween(tipsCenter,TweenType.Alpha);
	}

	/// <summary>
	/// 关闭中间提示文本
	/// </summary>
	public void TipsScreenCenterClose()
	{
		if(tipsCenter!=null)
		{
			tipsCenter.SetActive(false);
		}
	}

	/// <summary>
	/// 显示提示买道具弹窗
	/// </summary>
	/// <param name="title">标题</param>
	/// <param name="text">材料文本</param>
	/// <param name="costType">消耗类型</param>
	/// <param name="cost">消耗数量</param>
	/// <param name="id">购买id</param>
	/// <param name="messageReceiver">接受函数类</param>
	/// <param name="closeFunc">关闭函数</param>
	/// <param name="messageFunc">操作函数</param>
	/// <param name="isMain">是否主界面弹窗</param>
	public void TipsCostAlert(Transform parent,string title,string text,string costType,string cost,string id,GameObject messageReceiver,string closeFunc,string messageFunc,bool isMain)
	{
		if(tipsCostAlert==null)
		{
			tipsCostAlert=Instantiate(tipsCostAlertPrefab) as GameObject;
		}
		// Reparenting comes first because it resets position and scale, which the main-screen
		// branch then overrides.
		TipsSetParent(tipsCostAlert,parent);
		tipsCostAlert.GetComponent<TipsCostScript> ().SetTipsCost (title,text,cost,costType);
		tipsCostAlert.GetComponent<TipsCostScript> ().SetButtonInfo (messageReceiver, closeFunc, messageReceiver, messageFunc, id);
		tipsCostAlert.SetActive (true);
		// Main-screen popups move to mainAlertPos and pass layer 0 to the script; others stay at
		// the parent's origin and pass layer 13. Unlike the tips, the layer goes through SetLayer
		// rather than onto the root object.
		if (isMain) {			
			tipsCostAlert.transform.localPosition=mainAlertPos;
			tipsCostAlert.GetComponent<TipsCostScript> ().SetLayer (0);
		} else {
			tipsCostAlert.GetComponent<TipsCostScript> ().SetLayer (13);
		}
	}

	/// <summary>
	/// 关闭提示买道具弹窗
	/// </summary>
	public void TipsCostAlertClose()
	{
		if(tipsCostAlert!=null)
		{
			tipsCostAlert.SetActive(false);
		}
	}

	/// <summary>
	/// 显示提示TipsTextSureCancle弹窗
	/// </summary>
	/// <param name="title">标题</param>
	/// <param name="text">文本</param>
	/// <param name="messageReceiver">接受函数类</param>
	/// <param name="cancleFunc">关闭函数名</param>
	/// <param name="messageFunc">操作函数名</param>
	/// <param name="id">操作id</param>
	/// <param name="btnTextLeft">按钮左文字</param>
	/// <param name="btnTextRight">按钮右文字</param>
	/// <param name="isMain">是否主界面弹窗</param>
	public void TipsTextSureCancleAlert(Transform parent,string title,string text,GameObject messageReceiver,string cancleFunc, string messageFunc, string id,string btnTextLeft,string btnTextRight,bool isMain)
	{
		if(tipsTextSureCancleAlert==null)
		{
			tipsTextSureCancleAlert=Instantiate(tipsTextSureCanclePrefab) as GameObject;
		}
		TipsSetParent(tipsTextSureCancleAlert,parent);
		// Texts and button callbacks are replaced on each show, so a reused instance carries only
		// the latest caller's receiver, function names and id.
		tipsTextSureCancleAlert.GetComponent<TipsTextSureCancleScript> ().SetTipsTextSureCancle (title,text,btnTextLeft,btnTextRight);
		tipsTextSureCancleAlert.GetComponent<TipsTextSureCancleScript> ().SetButtonInfo (messageReceiver, cancleFunc, messageFunc, id);
		tipsTextSureCancleAlert.SetActive (true);
		if (isMain) {			
			tipsTextSureCancleAlert.transform.localPosition=mainAlertPos;
			tipsTextSureCancleAlert.GetComponent<TipsTextSureCancleScript> ().SetLayer (0);
		} else {
			tipsTextSureCancleAlert.GetComponent<TipsTextSureCancleScript> ().SetLayer (13);
		}
	}

	/// <summary>
	/// 关闭提示TipsTextSureCancle弹窗
	/// </summary>
	public void TipsTextSureCancleAlertClose()
	{
		if(tipsTextSureCancleAlert!=null)
		{
			tipsTextSureCancleAlert.SetActive(false);
		}
	}

	/// <summary>
	/// 显示提示TipsTextNoTitle弹窗
	/// </summary>
	/// <param name="parent">接受窗体</param>
	/// <param name="text">文本</param>
	/// <param name="messageReceiver">接受函数类</param>
	/// <param name="closeFunc">关闭函数名</param>
	/// <param name="messageFunc">操作函数名</param>
	/// <param name="btnText">按钮文字</param>
	/// <param name="id">操作id</param>
	/// <param name="isMain">是否主界面弹窗</param>
	public void TipsTextNoTitleCloseBtnAlert(Transform parent,string text,GameObject messageReceiver,string closeFunc,string messageFunc,string btnText,string id,bool isMain)
	{
		if(tipsTextNoTitleCloseBtnAlert==null)
		{
			tipsTextNoTitleCloseBtnAlert=Instantiate(tipsTextNoTitleCloseBtnPrefab) as GameObject;
		}
		TipsSetParent(tipsTextNoTitleCloseBtnAlert,parent);
		tipsTextNoTitleCloseBtnAlert.GetComponent<TipsTextNoTitleScript> ().SetTipsTextNoTitle (text);
		// This script takes its arguments in a different order from the other popups: function
		// names, id, receiver, then button text.
		tipsTextNoTitleCloseBtnAlert.GetComponent<TipsTextNoTitleScript> ().SetButtonInfo (closeFunc, messageFunc,id,messageReceiver,btnText);
		tipsTextNoTitleCloseBtnAlert.SetActive (true);
		if (isMain) {			
			tipsTextNoTitleCloseBtnAlert.transform.localPosition=mainAlertPos;
			tipsTextNoTitleCloseBtnAlert.GetComponent<TipsTextNoTitleScript> ().SetLayer (0);
		} else {
			tipsTextNoTitleCloseBtnAlert.GetComponent<TipsTextNoTitleScript> ().SetLayer (13);
		}
	}

	/// <summary>
	/// 关闭提示TipsTextNoTitle无标题弹窗
	/// </summary>
	public void TipsTextNoTitleCloseBtnClose()
	{
		if(tipsTextNoTitleCloseBtnAlert!=null)
		{
			tipsTextNoTitleCloseBtnAlert.SetActive(false);
		}
	}

	/// <summary>
	/// 显示提示TipsTextSureCancleNoTitleAlert无标题弹窗
	/// </summary>
	/// <param name="parent">接受窗体</param>
	/// <param name="text">文本</param>
	/// <param name="messageReceiver">接受函数类</param>
	/// <param name="cancleFunc">关闭函数名</param>
	/// <param name="messageFunc">操作函数名</param>
	/// <param name="id">操作id</param>
	/// <param name="btnTextLeft">按钮左文字</param>
	/// <param name="btnTextRight">按钮右文字</param>
	/// <param name="isMain">是否主界面弹窗</param>
	public void TipsTextSureCancleNoTitleAlert(Transform parent,string text,GameObject messageReceiver,string cancleFunc, string messageFunc, string id,string btnTextLeft,string btnTextRight,bool isMain)
	{
		if(tipsTextSureCancleNoTitleAlert==null)
		{
			tipsTextSureCancleNoTitleAlert=Instantiate(tipsTextSureCancleNoTitlePrefab) as GameObject;
		}
		TipsSetParent(tipsTextSureCancleNoTitleAlert,parent);
		tipsTextSureCancleNoTitleAlert.GetComponent<TipsTextSureCancleNoTitleAlertScript> ().SetTipsTextSureCancle (text,btnTextLeft,btnTextRight);
		tipsTextSureCancleNoTitleAlert.GetComponent<TipsTextSureCancleNoTitleAlertScript> ().SetButtonInfo (messageReceiver, cancleFunc, messageFunc, id);
		tipsTextSureCancleNoTitleAlert.SetActive (true);
		if (isMain) {			
			tipsTextSureCancleNoTitleAlert.transform.localPosition=mainAlertPos;
			tipsTextSureCancleNoTitleAlert.GetComponent<TipsTextSureCancleNoTitleAlertScript> ().SetLayer (0);
		} else {
			tipsTextSureCancleNoTitleAlert.GetComponent<TipsTextSureCancleNoTitleAlertScript> ().SetLayer (13);
		}
	}

	/// <summary>
	/// 关闭提示TipsTextSureCancle无标题弹窗
	/// </summary>
	public void TipsTextSureCancleNoTitleClose()
	{
		if(tipsTextSureCancleNoTitleAlert!=null)
		{
			tipsTextSureCancleNoTitleAlert.SetActive(false);
		}
	}

	/// <summary>
	/// 设置Tips父对象
	/// </summary>
	/// <param name="tips">tips对象</param>
	/// <param name="parent">父对象</param>
	void TipsSetParent(GameObject tips,Transform parent)
	{
		// Assigning Transform.parent keeps the world position, so local position and scale are
		// reset right after to seat the tip at the parent's origin at unit scale.
		tips.transform.parent=parent;
		tips.transform.localPosition=Vector3.zero;
		tips.transform.localScale=Vector3.one;
		// Every tip and popup gets the same fixed panel depth, and each prefab must carry a
		// UIPanel for this line to work.
		tips.GetComponent<UIPanel>().depth=61;
	}

	/// <summary>
	/// 显示TipsFail弹窗
	/// </summary>
	/// <param name="parent">父对象</param>
	/// <param name="text">文本</param>
	/// <param name="isMain">是否是主弹窗</param>
	public void TipsFailCenterAlert(Transform parent,string text,bool isMain)
	{
		if(tipsFailCenterAlert==null)
		{
			tipsFailCenterAlert=Instantiate(tipsFailCenterPrefab) as GameObject;
		}
		TipsSetParent(tipsFailCenterAlert,parent);
		// Same placement and tween as TipsScreenCenter but without the width adjustment; only the
		// text goes through the fail script.
		tipsFailCenterAlert.transform.localPosition = new Vector3 (0, 130, 0);
		tipsFailCenterAlert.GetComponent<TipsFailCenterScript>().SetTipsFailCenter(text);
		tipsFailCenterAlert.SetActive (true);
		if (isMain) {			
			tipsFailCenterAlert.transform.localPosition=new Vector3(mainAlertPos.x,tipsFailCenterAlert.transform.localPosition.y,mainAlertPos.z);
			tipsFailCenterAlert.layer=0;
		} else {
			tipsFailCenterAlert.layer=13;
		}
		UICommon.SetTween(tipsFailCenterAlert,TweenType.Alpha);
	}

	/// <summary>
	///TipsFailAlert隐藏
	/// </summary>
	public void HideTipsFailAlert()
	{
		if(tipsFailCenterAlert!=null)
		{
			tipsFailCenterAlert.SetActive(false);
		}
	}

	/// <summary>
	/// 显示TipsSuccessAlert
	/// </summary>
	/// <param name="parent">父对象</param>
	/// <param name="text">文本</param>
	/// <param name="isMain">是否是主界面弹窗</param>
	public void TipsSuccessAlert(Transform parent,string text,bool isMain)
	{
		if(tipsSuccessCenterAlert==null)
		{
			tipsSuccessCenterAlert=Instantiate(tipsSuccessCenterPrefab) as GameObject;
		}
		TipsSetParent(tipsSuccessCenterAlert,parent);
		// Mirrors TipsFailCenterAlert using the success prefab and script.
		tipsSuccessCenterAlert.transform.localPosition = new Vector3 (0, 130, 0);
		tipsSuccessCenterAlert.GetComponent<TipsSuccessCenterScript>().SetTipsSuccessInfo(text);
		tipsSuccessCenterAlert.SetActive (true);
		if (isMain) {			
			tipsSuccessCenterAlert.transform.localPosition=new Vector3(mainAlertPos.x,tipsSuccessCenterAlert.transform.localPosition.y,mainAlertPos.z);
			tipsSuccessCenterAlert.layer=0;
		} else {
			tipsSuccessCenterAlert.layer=13;
		}
		UICommon.SetTween(tipsSuccessCenterAlert,TweenType.Alpha);
	}

	/// <summary>
	/// TipsSuccessAlert隐藏
	/// </summary>
	public void HideTipsSuccessAlert()
	{
		if(tipsSuccessCenterAlert!=null)
		{
			tipsSuccessCenterAlert.SetActive(false);
		}
	}

	/// <summary>
	/// 管理公用Drag镜头
	/// </summary>
	/// <param name="window">窗口名</param>
	/// <param name="isActive">是否显示</param>
	public void ManageCommonDragCamera(Window window,bool isActive)
	{
		// The hero background follows isActive for every window, while the drag root is switched
		// only for HERO and MAIN; any other value leaves it unchanged.
		heroBg.SetActive (isActive);

		switch(window)
		{
		case Window.HERO:
			dragRoot.SetActive (isActive);
			break;
		case Window.MAIN:
			dragRoot.SetActive(isActive);
			break;
		}
	}

	/// <summary>
	/// 公用drag摄像机深度
	/// </summary>
	/// <param name="window">使用窗口名</param>
	/// <param name="isActive">是否激活</param>
	public void CommonDragCameraDepth(Window window,bool isActive)
	{
		// The mask panel is shown exactly when the drag camera is being turned off, for any
		// window; the depth change below applies only to HERO.
		maskDragCameraPanel.gameObject.SetActive (!isActive);
		switch(window)
		{
		case Window.HERO:
			if(isActive)
			{
				// Cameras with higher depth render later, so 10 puts the drag camera's output over
				// lower-depth cameras; turning it off drops it back to 1.
				dragCamera.depth=10;
				uiCamera.enabled=false;
				uiCamera.enabled=true;
			}else
			{
				dragCamera.depth=1;
			}
			// Disabling and re-enabling the UICamera runs its OnDisable and OnEnable again after
			// the depth change.
			uiCamera.enabled=false;
			uiCamera.enabled=true;
			break;
		}
	}

	/// <summary>
	/// SetMaskDragCameraActive
	/// </summary>
	public void SetMaskDragCameraActive(bool isActive)
	{
		// Looks for an NGUI UICamera on the drag camera's object; when there is none, the call
		// does nothing.
		UICamera tmpCamera = dragCamera.GetComponent<UICamera> ();
		if (tmpCamera != null) {
			tmpCamera.enabled=isActive;
		}
	}

	/// <summary>
	/// 关闭所有弹窗
	/// </summary>
	public void CloseAllAlert(bool isSuccessTipClose = true)
	{
		// Each close only deactivates an instance already created, so tips never shown are
		// skipped; the share panel and the shortage dialogs are not in this list.
		WindowCommonUI.Instance ().TipsTextSureCancleAlertClose ();
		WindowCommonUI.Instance ().TipsTextNoTitleCloseBtnClose ();
		WindowCommonUI.Instance ().TipsTextSureCancleNoTitleClose ();
		WindowCommonUI.Instance ().TipsCostAlertClose ();
		WindowCommonUI.Instance ().TipsScreenCenterClose ();
		// Passing false leaves the success tip as it is, while the fail tip below is still hidden.
		if (isSuccessTipClose)
		{
			WindowCommonUI.Instance ().HideTipsSuccessAlert ();
		}
		WindowCommonUI.Instance().HideTipsFailAlert();
	}
}
