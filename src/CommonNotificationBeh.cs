/*
 * Persistent singleton that shows app-wide overlays: a network loading indicator, a disconnection
 * panel, a server-state message and a bulletin. Showing these overlays switches the UI camera on,
 * and closing net loading switches it off. Net loading is paired by message type: ShowNetLoading
 * records the types that may end it, and CloseNetLoading hides it only for one of those types.
 */
#region using
using UnityEngine;
#endregion

public class CommonNotificationBeh : MonoBehaviour {
	
	public int realWidth;
	
	public int realHeight;
	
	public UISprite topMask;//top mask
	
	public UISprite bottomMask;//bottom mask
	
	public GameObject netLoadingGO;
	
	public GameObject netDisconnectionGO;

	public BulletinScript bulletin;
	
	public System.Type[] exceptMessageType;

	public UIServerStateBeh serverState;
	
	public GameObject loginRepeatGo;
	
	private static CommonNotificationBeh instance = null;
	
	void Awake(){
		DontDestroyOnLoad(gameObject);
		instance = this;
		SetActive(false);
		netLoadingGO.SetActive(false);
		netDisconnectionGO.SetActive(false);
		// Screens wider than 2000 pixels are halved, e.g. 2560x1440 gives realWidth 1280 and
		// realHeight 720.
		float scaleFactor = GetScaleFactor();
		realWidth = (int) (Screen.width * scaleFactor);
		realHeight = (int) (Screen.height * scaleFactor);
	}
	
	void Start(){
		// Each mask covers half the height beyond 640, e.g. FinalHeight 760 gives 60. With no
		// extra height, both masks are hidden.
		if(topMask != null && bottomMask != null){
			int higth = (int)((UIResolutionAdapter.FinalHeight - 640)/2);
			if(higth == 0){
				topMask.gameObject.SetActive(false);
				bottomMask.gameObject.SetActive(false);
			}else{
				topMask.height = higth;
				bottomMask.height = higth;
			}
		}
	}
	
	public UICamera cam;
	
	public AndroidBackKeyBeh existGamePanel;
	
	public void SetBulletin(string info) {
		bulletin.SetBulletinLabel(info);
		bulletin.SetBulletinLabelActive(true);
		bulletin.ShowBulletin();
	}
	
	/// <summary>
	/// Called with no arguments, params yields an empty array, so loading shows but no message type
	/// can close it; only CloseLoading or ForceCloseNetLoading hide it then. Each call replaces the
	/// stored list.
	/// </summary>
	public void ShowNetLoading(params System.Type[] exceptMsgType) {
		if(exceptMsgType != null){
			netLoadingGO.SetActive(true);
			this.exceptMessageType = exceptMsgType;
			cam.enabled = true;
		}
	}
	
	public void ShowLoading() {
		netLoadingGO.SetActive(true);
	}
	
	public void CloseLoading(){
		netLoadingGO.SetActive(false);
	}
	
	public void CloseNetLoading(System.Type msgType) {
		if(msgType != null){
			// Duplicates in the stored list make no difference: any match hides the indicator and
			// turns off the camera.
			foreach (System.Type type in exceptMessageType) {
				if(type == msgType){
					netLoadingGO.SetActive(false);
					cam.enabled = false;
				}
			}
		}
	}
	
	public void ForceCloseNetLoading() {
		netLoadingGO.SetActive(false);
		cam.enabled = false;
	}
	
	public void ShowNetDisconnection() {
		cam.enabled = true;
		netDisconnectionGO.SetActive(true);
		SetActive(true);
	}
	
	public void ShowServerState(string message) {
		serverState.Show(message);
		SetActive(true);
	}
	
	public void ShowLoginReapt () {
	}
	
	private float GetScaleFactor () {
		float scaleFactor = 1f;
		if (Screen.width > 2000) {
			scaleFactor = 0.5f;
		}
		return scaleFactor;
	}
	
	public void SetActive (bool enable) {
		cam.enabled = enable;
	}
	
	public static CommonNotificationBeh Instance(){
		return instance;
	}
	
	public void Back () {
		Debug.Log("555555555555555555555555555555555555");
	}
}
