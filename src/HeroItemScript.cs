/*
 * Writes four caller-supplied strings into the item panel's description, tips, name and button
 * labels.
 */
using UnityEngine;

public class HeroItemScript : MonoBehaviour {

	public UILabel itemDescribe;
	public UILabel itemTips;
	public UILabel itemName;
	public UILabel btnLabel;

	public void SetItemInfo(string describe, string tips, string name,string btnText){
		itemDescribe.text = describe;
		itemTips.text = tips;
		itemName.text = name;
		btnLabel.text = btnText;
	}
}
