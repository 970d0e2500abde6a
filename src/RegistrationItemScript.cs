/*
 * Shows one day of the sign-in reward list. SetRegistrationItem fills the day, reward and button
 * visuals and switches the mask and stamp; the other setters change single parts afterwards.
 * SetBtnIdScript stores the given receiver object, function name and id on the reward button.
 * PlayRegistrationAnim shows the sign-in effect, creating its instance once under this item and
 * reusing it on later calls.
 */
using UnityEngine;
using zillionaire.uicommon;

public class RegistrationItemScript : MonoBehaviour {

	public UILabel day;
	public UILabel rewardCount;
	public UISprite  rewardIcon;
	public UISprite  btnIcon;
	public GameObject mask;
	public GameObject stamp;
	public ButtonIdScript getRewardBtn;
	public GameObject registrationAnim;
	public GameObject bgAnim;

	GameObject registrationInst;

	public void SetRegistrationItem(string day,string rewardCount,string rewardIcon,string btnIcon,bool haveMask, bool haveStamp)
	{
		this.day.text = day;
		this.rewardCount.text = rewardCount;
		this.rewardIcon.spriteName=rewardIcon;
		// Runs after the sprite name changes, so the icon is resized from the newly chosen sprite.
		UIZillionaireCommon.SetSpriteTrueSize (this.rewardIcon);
		this.btnIcon.spriteName=btnIcon;
		mask.SetActive (haveMask);
		stamp.SetActive (haveStamp);
		// Puts the stamp back to unit scale each time the item is refilled, whatever scale it had
		// before.
		stamp.transform.localScale=new Vector3(1,1,1);
	}

	public void SetBtnIconActive(bool isActive)
	{
		btnIcon.gameObject.SetActive (isActive);
	}

	public void SetMaskActive(bool isActive)
	{
		mask.SetActive (isActive);
	}

	public void SetStampActive(bool isActive)
	{
		stamp.SetActive (isActive);
	}

	public  void SetBtnIdScript(string funcName,string id,GameObject messageReceiver)
	{
		getRewardBtn.messageReceiver = messageReceiver;
		getRewardBtn.funcName = funcName;
		getRewardBtn.id = id;
	}

	public  void SetGetRewardBtnActive(bool isActive)
	{
		getRewardBtn.gameObject.SetActive (isActive);
	}

	public void PlayRegistrationAnim()
	{
		if (registrationInst == null) {
			// Created only on the first call; later calls reset the same instance's position and
			// scale instead of spawning another.
			registrationInst = UICommon.CreatePrefabOri(transform, registrationAnim, "RegistrationAnim");
		}
		registrationInst.transform.localPosition = Vector3.zero;
		registrationInst.transform.localScale = Vector3.one;
		stamp.GetComponent<Animation>().enabled = true;
		bgAnim.GetComponent<Animation> ().enabled = true;
		bgAnim.GetComponent<Animation> ().Play ();
	}

	void Update()
	{
	}
}
