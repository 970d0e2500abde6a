/*
 * Gives a button a press-scale effect: pressing plays the scale tween while CanClick is true, and
 * releasing resets the scale to one.
 */
using UnityEngine;
using zillionaire.uicommon;

public class ButtonPressScript : MonoBehaviour {
	
	private bool canClick = true;
	
	void Awake() {
		UICommon.DisableTween(gameObject, TweenType.Scale);
	}
	
	private bool update = true;
	
	/// <summary>
	/// Snaps the scale to the tween's from value each frame until they match, then stops checking.
	/// </summary>
	void LateUpdate() {
		if (update) {
			if (transform.localScale == GetComponent<TweenScale>().from) {
				update = false;
			} else {
				transform.localScale = GetComponent<TweenScale>().from;
			}
		}
	}
	
	void OnPress (bool press) {
		if (press && canClick) {
			UICommon.SetTween(gameObject, TweenType.Scale);
		} else {
			gameObject.transform.localScale = Vector3.one;
			UICommon.DisableTween(gameObject, TweenType.Scale);
		}
	}
	
	public bool CanClick {
		get {
			return canClick;
		} set {
			canClick = value;
		}
	}
}
