/*
 * Sets the invite-friends count text, and shows or hides the count label and its badge sprite
 * together.
 */
using UnityEngine;

public class InviteFriendsButtonScript : MonoBehaviour
{
    public UILabel countLabel;
    public UISprite countSprite;

    public void SetInviteFriendsButton(string countLabel)
    {
        this.countLabel.text = countLabel;
    }

	public void SetInviteFriendsButtonActive(bool isActive)
	{
 		this.countLabel.gameObject.SetActive(isActive);
		this.countSprite.gameObject.SetActive(isActive);
	}
}
