/*
 * Samples the panel's local position every timeInterval frames and counts the panel as stopped
 * when the last two samples match exactly.
 */
using UnityEngine;

public class DraggablePanelScript : MonoBehaviour {

	Vector3 lastFramePos;
	Vector3 currentFramePos;
	public int timeInterval = 10;

	void Update() {
		// A timeInterval of zero makes this modulo throw.
		if(Time.frameCount % timeInterval == 0) {
			lastFramePos = currentFramePos;
			currentFramePos = this.transform.localPosition;
		}
	}

	public bool IsPanelStop() {
		if((lastFramePos - currentFramePos).magnitude == 0f) {
			return true;
		}
		return false;
	}
}
