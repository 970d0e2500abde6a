/*
 * Sets the day introduction text and shows or hides this whole object.
 */
using UnityEngine;

public class RegistrationScript : MonoBehaviour {

	public UILabel dayIntroduction;
	
	public void SetDayIntroduction(string dayIntroduction)
	{
		this.dayIntroduction.text = dayIntroduction;
	}

	public void SetRegistrationActive(bool isActive)
	{
		this.gameObject.SetActive (isActive);
	}
}
