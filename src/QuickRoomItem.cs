/*
 * Drives one quick-room seat. Init leaves it empty, with the wait label showing and the add-friend
 * button disabled. ShowLockUI hides the seat behind a lock sprite, and UnLockRsp or a newly seated
 * player removes the lock again.
 */
using UnityEngine;
public class QuickRoomItem : UIRoomPlayerItem
{
    public UISprite lockSprite ;
    private bool hasPlayer = true;

    public void Init()
    {
        InitUI();
        lockSprite.gameObject.SetActive( false );
        waitPlayerLabel.gameObject.SetActive( true );
        addFriendBtn.isEnabled = false;
        addFriendBtn.UpdateColor( false,true );
    }

    /// <summary>
    /// Only the wait label is restored here, since Leave in the base class has already reset the
    /// rest of the seat.
    /// </summary>
    protected override void PlayerLeave()
    {

        waitPlayerLabel.gameObject.SetActive( true );

    }

    public void ShowLockUI()
    {
        hasPlayer = false;
        waitPlayerLabel.gameObject.SetActive( false );
        rollSprite.gameObject.SetActive( false );
        lockSprite.gameObject.SetActive( true );
    }

    protected override void ShowPlayer( protocol.PlayerIntroDTO dto )
    {
        hasPlayer = true;
        lockSprite.gameObject.SetActive( false );
    }

    public override void UnLockRsp()
    {
        lockSprite.gameObject.SetActive( false );
        waitPlayerLabel.gameObject.SetActive( true );
        rollSprite.gameObject.SetActive( true );
        addFriendBtn.isEnabled = false;
    }
}
