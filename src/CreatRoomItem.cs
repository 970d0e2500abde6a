/*
 * Drives one seat of a created room. The seat starts unlocked and empty, ShowUnLockUI marks it
 * locked, and the unlock, random-match and leave responses switch its invite button, lock overlay
 * and wait label. The room scene calls Init on every seat before locking any, because Init ends in
 * UnLockRsp, which clears isLocked. Seating or losing a player in a team room also refreshes the
 * scene's random-match button.
 */
using UnityEngine;
using protocol;
using zillionaire.module.friends;
using config;

public class CreatRoomItem : UIRoomPlayerItem
{
    public UIButton inviteFriendBtn ;
    public GameObject lockObj ;
   
    public UISprite cantEnterSprite ;
    public UIButton unlockBtn ;

    private PlayerIntroDTO dto;

    /// <summary>
    /// The scene reads this flag for two things: to choose between RandomPlayerRsp and
    /// RandomLockPostion, and to find the first seat to unlock.
    /// </summary>
    public bool isLocked = false;

    public void  Init()
    {
        InitUI();
    }

    private void InitUI()
    {
        cantEnterSprite.gameObject.SetActive( false );
        lockObj.SetActive( false);
        base.InitUI();
        UnLockRsp();
    }

    protected override void ShowPlayer( PlayerIntroDTO dto )
    {
        inviteFriendBtn.gameObject.SetActive( false );
        // The dto is kept only until PlayerLeave clears it.
        this.dto = dto;
        UpdateCreatTeamRandomBtn();
    }
   
    public void UnLockClick()
    {
        RoomModule.Instance().UnlockPosition();
    }

    public override void UnLockRsp()
    {
        lockObj.SetActive( false );
        inviteFriendBtn.gameObject.SetActive( true );
        rollSprite.gameObject.SetActive( true );
        isLocked = false;
    }

    public override void RandomPlayerRsp()
    {
        cantEnterSprite.gameObject.SetActive( isLocked );
        inviteFriendBtn.gameObject.SetActive( false );
        cantEnterSprite.gameObject.SetActive( false );
        waitPlayerLabel.gameObject.SetActive( true );
        lockObj.SetActive( false );
    }

    protected override void PlayerLeave()
    {
        dto = null;
        // Once a random match has been requested, the freed seat shows the wait label instead of
        // the invite button.
        inviteFriendBtn.gameObject.SetActive( !RoomModule.Instance().randomHasClick );
        waitPlayerLabel.gameObject.SetActive( RoomModule.Instance().randomHasClick );
        
        UpdateCreatTeamRandomBtn();
        
    }

    public void ShowUnLockUI()
    {
        isLocked = true;
        lockObj.SetActive( true );
        rollSprite.gameObject.SetActive( false );
        inviteFriendBtn.gameObject.SetActive( false );
    }

    private void UpdateCreatTeamRandomBtn()
    {
        // This applies only to a team room before random matching starts. The random button is
        // enabled just while both P1 and P2 are in the player dictionary.
        if ( !RoomModule.Instance().randomHasClick && RoomModule.Instance().RoomType == RoomType.Team )
        {
            if ( RoomModule.Instance().CurPlayerIntroDTODict.ContainsKey( PlayerEnum.P1 ) && RoomModule.Instance().CurPlayerIntroDTODict.ContainsKey( PlayerEnum.P2 ) )
            {
                roomScene.UpdateRandomBtnStatus( true );
            }
            else
            {
                roomScene.UpdateRandomBtnStatus( false );
            }
        }
    }

    public override void RandomLockPostion()
    {
        lockObj.SetActive( false );
        cantEnterSprite.gameObject.SetActive( true );
    }
}
