using UnityEngine;
using System.Collections;

public class FPSBeh : MonoBehaviour {
	
	public bool    ShowGUIInfo = true;
	public Rect    startRect = new Rect(10f, 10f, 150f, 50f); // The rect the FPS display starts as.
	public bool    allowDrag = true; // Does it allow dragging of the FPS display to anywhere on screen?
	public float   frequency = 0.5F; // The update frequency of the fps
	public int     nbDecimal = 1; // How many decimal do you want to display
	private float  accum = 0f; // FPS accumulated over the interval
	private int    frames = 0; // Frames drawn over the interval
	private string strFPS = ""; // The fps formatted into a string.
	private GUIStyle guiStyle = null;  // The style the text display uses
	private Color  color = Color.white; // The color of the GUI, depending of the FPS ( R < 15 < Y < 24 < G )
	
	void Start() {
		StartCoroutine(FPS());
	}
	
	/// <summary>
	/// Each period publishes the mean of the per-frame fps gathered since the last one, then starts
	/// a new sum.
	/// </summary>
	IEnumerator FPS() {
		for(;;) {
			// Update the FPS
			float fps = accum/frames;
			strFPS = fps.ToString("f" + Mathf.Clamp(nbDecimal, 0, 10));
									
			//Update the color
			color = (fps >= 24) ? Color.green : ((fps > 15)? Color.yellow : Color.red);
			
			accum = 0f;
			frames = 0;
			
			yield return new WaitForSeconds(frequency);
		}
	}
	
	void Update() {
		// Adds one fps sample for each frame, scaled by timeScale; at timeScale 1 and deltaTime
		// 0.02 it adds 50.
		accum += Time.timeScale/ Time.deltaTime;
		++frames;
	}
	
	void OnGUI() {
		if(!ShowGUIInfo)
			return;

		if (guiStyle == null) {
			// The font size is set on the shared label style before it is copied, so this style
			// starts at 24.
			GUI.skin.label.fontSize = 24;
			guiStyle = new GUIStyle(GUI.skin.label);
			guiStyle.normal.textColor = Color.white;
			guiStyle.alignment = TextAnchor.MiddleCenter;
		}
		
		GUI.color = new Color(0, 0, 0, 0);
		
		guiStyle.normal.textColor = color; // NOTE: guiStyle.normal.textColor must after skin.label
		// GUI.Window returns the rect after any drag, so storing it keeps the moved position on
		// later frames.
		startRect = GUI.Window(0, startRect, FPSWindow, string.Empty);
	}
	
	void FPSWindow(int windowID) {
		GUI.Label(new Rect(0,0,startRect.width,startRect.height), "FPS: " + strFPS, guiStyle);

		if(allowDrag) {
			// A drag area as large as the screen makes the whole window a drag handle.
			GUI.DragWindow(new Rect(0,0,Screen.width,Screen.height));
		}
	}
}
