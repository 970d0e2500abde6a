/*
 * Relays OnInput text to inputReceiver via SendMessage and does not require a receiving handler.
 */
using UnityEngine;

public class OnInputScript : MonoBehaviour {

	public GameObject inputReceiver;
	
	void OnInput(string text) {
		inputReceiver.SendMessage("OnInput", text,SendMessageOptions.DontRequireReceiver);
	}
}
