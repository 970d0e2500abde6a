/*
 * Copies the caller's string straight into the one talk label.
 */
using UnityEngine;

public class GirlTalkGroupScript : MonoBehaviour {

	public UILabel lbl_talk;
	
	public void SetTalkText(string text)
	{
		lbl_talk.text = text;
	} 
}
