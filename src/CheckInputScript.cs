/*
 * Each physics step passes the input's text to CreateNameModule's IsNickNameAvailable and, when
 * that returns a non-empty string, writes the string back into the input.
 */
using UnityEngine;
using zillionaire.module.createname;

public class CheckInputScript : MonoBehaviour {
	
	public UILabel label;
	
	private bool isCheck = false;
	
	void Start(){
		gameObject.GetComponent<UIInput>().defaultText = "点击输入";
	}
	
	void OnInput(){
		isCheck = true;
	}
	
	void FixedUpdate(){
		string result = CreateNameModule.Instance().IsNickNameAvailable(gameObject.GetComponent<UIInput>().value);
		if(!result.Equals(string.Empty)){
			gameObject.GetComponent<UIInput>().value = result;
		}
		isCheck = false;
	}
}
