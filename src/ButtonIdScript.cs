/*
 * On click, sends funcName with id as its argument to messageReceiver and ignores a missing
 * handler.
 */
using UnityEngine;

public class ButtonIdScript : MonoBehaviour {
	public GameObject messageReceiver;
	
	public string funcName;
	
	public string id;
	
	void OnClick(){
		messageReceiver.SendMessage(funcName,id,SendMessageOptions.DontRequireReceiver);
	}
}
