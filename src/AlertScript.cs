/*
 * Records the screen's pixel width and height on Awake and declares the Position values Top
 * through GameObj, numbered zero to four.
 */
using UnityEngine;

public class AlertScript : MonoBehaviour {
	
	public float XScreenPercent;
	public float YScreenPercent;
	
	private float ScreenScaleX = 0f;
	private float ScreenScaleY = 0f;
	
	private void Awake() {
		ScreenScaleX = Screen.width;
		ScreenScaleY = Screen.height;
	}
	
	private void ReSet() {

	}
	
	#region 逻辑类
	public enum Position :int {
		Top = 0,
		Left = 1,
		Right = 2,
		Bottom = 3,
		GameObj = 4
	}
	#endregion
}
