using UnityEngine;

/// <summary>
/// Tag bar of the friends window: the player's own id and the count of new invitations.
/// </summary>
public class FriendsTagScript : MonoBehaviour
{
    public UILabel myIdLabel;
    public GameObject inviteMeCount;
    public UILabel inviteMeCountLabel;

    public void SetMyId(string myId)
    {
        myIdLabel.text = myId;
    }

    public void SetInviteMeCountLabel(string inviteMeCount)
    {
        inviteMeCountLabel.text = inviteMeCount;
    }

    public void ShowInviteMeCount(bool isShow)
    {
        inviteMeCount.SetActive(isShow);
    }
}
