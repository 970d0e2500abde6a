/*
 * Sets the alert's title and its two text lines once, in Start, from translation config entries
 * looked up by fixed keys.
 */
using UnityEngine;
using config;

public class ActivityRewardAlertScript : MonoBehaviour {

	public UILabel lbl_title;
	public UILabel lbl_firstLine;
	public UILabel lbl_secondLine;

	// Use this for initialization
	void Start () {
		lbl_title.text = Config.Instance().GetTransateConfig("6010007").Description;
		lbl_firstLine.text = Config.Instance().GetTransateConfig("1100008").Description;
		lbl_secondLine.text = Config.Instance().GetTransateConfig("1100009").Description;
	}
}
