/*
 * Base class for one seat of a room screen. InitUI resets the seat to empty, Show fills it from a
 * PlayerIntroDTO and Leave clears it again. Subclasses hook in through ShowPlayer, PlayerLeave and
 * the virtual responses, which are empty here. While a guest is not ready, a repeating invoke
 * animates the waiting label with up to three dots. Chat bubbles close after three seconds, and
 * the add-friend button passes the seat's user ID to the scene's add-friend panel.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;
using zillionaire.module.friends;
using System.Collections;
using config;
using zillionaire.uicommon;
using zillionaire.uiroom;

public class UIRoomPlayerItem : MonoBehaviour
{
    public GameObject dialogue;
    public UISprite hostSprite;
    public UIButton addFriendBtn;
    public UISprite rollSprite;
    public UISprite nobodySprite;
    public UILabel nameLabel;
    public UISprite iconSprite;
    public UISprite readySprite;
    public UILabel waitingLabel;
    public UILabel waitPlayerLabel ;
    public UILabel chatContext;
    public UISprite mySelfSprite;
    public UIRoomScene roomScene;

    /// <summary>
    /// When this seat's invite is clicked, this value is copied to playerBeh.position.
    /// </summary>
    public int position;

    private PlayerIntroDTO playerDTO;

    private UILabel dynamicLabel;

    /// <summary>
    /// These fields hold the dot animation's state: activeChars supplies the dots, idx counts how
    /// many have been appended, and fixText is the text the cycle starts from.
    /// </summary>
    private char[] activeChars;

    private int idx;

    private string fixText;
    public UISprite vSprite;

    /// <summary>
    /// The delay in seconds before the first dot step and between later steps.
    /// </summary>
    private const float spaceTime = 0.7f;

    private string userID = string.Empty;
    private PlayerEnum myIdx = PlayerEnum.None;

    private bool canWarn = true;

    protected void InitUI()
    {
        dialogue.SetActive( false );
        readySprite.gameObject.SetActive( false );
        waitingLabel.gameObject.SetActive( false );
        waitPlayerLabel.gameObject.SetActive( false );
        nameLabel.gameObject.SetActive( false );
        iconSprite.gameObject.SetActive( false );
        addFriendBtn.isEnabled = false;
        addFriendBtn.gameObject.SetActive( false );      
        hostSprite.gameObject.SetActive( false );
        nobodySprite.gameObject.SetActive( true );
        mySelfSprite.gameObject.SetActive( false );
        rollSprite.gameObject.SetActive( true );
        vSprite.gameObject.SetActive( false );
        // Resetting the index, user ID and DTO lets a reused seat report no player until Show
        // runs.
        myIdx = PlayerEnum.None;
        canWarn = true;
        playerDTO = null;
        userID = string.Empty;
    }

    protected virtual void ShowPlayer( PlayerIntroDTO dto )
    {
      
    }

	public void Show(PlayerIntroDTO dto)
	{
        playerDTO = dto;
        // dto must not be null, since its fields are read directly.
        myIdx = dto.PlayerIndex;
        userID = dto.UserId;
        nameLabel.text = dto.NickName;
        iconSprite.SetSpriteNameAndMakePixelPerfect( Config.Instance().GetBaseHeroConfig( dto.HeroConfigId ).Icon );
        nameLabel.gameObject.SetActive( true );
        iconSprite.gameObject.SetActive( true );
        rollSprite.gameObject.SetActive( true );
        nobodySprite.gameObject.SetActive( false );
        SetVSprite( dto.IsVip );
		// The host's seat shows the host badge, has no ready or waiting state and hides the
		// scene's prop mask. Every other seat shows ready or waiting from its status.
		if(dto.PlayerIndex.Equals(RoomModule.Instance().HostPlayerIndex))
		{
            hostSprite.gameObject.SetActive( true );
            waitingLabel.gameObject.SetActive( false );
            waitPlayerLabel.gameObject.SetActive(false );
            readySprite.gameObject.SetActive( false );
            roomScene.maskPropSprite.gameObject.SetActive( false );
		}
		else
		{
            hostSprite.gameObject.SetActive(false);
			PrepareFight(dto.Status == PlayerStatus.Ready);
            // When this seat is the local player's and the local status is Deal, a tip is shown in
            // the screen centre.
            if ( RoomModule.Instance().MyPlayerIndex == dto.PlayerIndex && RoomModule.Instance().GetMyself().Status == PlayerStatus.Deal )
            {                
                WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform, Config.GetTranslateDescription("6010015"), false);
            }
		}
        mySelfSprite.gameObject.SetActive(dto.PlayerIndex == RoomModule.Instance().MyPlayerIndex);

        // On the local player's own seat the add-friend button is hidden. Elsewhere it is disabled
        // when the user is already a friend or already invited.
        addFriendBtn.gameObject.SetActive( dto.PlayerIndex != RoomModule.Instance().MyPlayerIndex );
        addFriendBtn.isEnabled = !(FriendsModule.Instance().IsFriend(dto.UserId) || FriendsModule.Instance().IsInvited(dto.UserId));
        // ShowPlayer runs after the base widgets are set, so overrides have the last word on the
        // invite and wait widgets.
        ShowPlayer( dto );

        if ( dto.PlayerIndex != RoomModule.Instance().MyPlayerIndex )
        {
            // The join sound plays only when the seated player is someone other than the local
            // player.
            GameBeh.Instance().PlaySound( Config.Instance().GetConfigStringValue( "SE0043" ) );
        }
	}

    public void PrepareFight(bool isReady)
    {
        if (isReady)
        {
            readySprite.gameObject.SetActive(true);
            waitPlayerLabel.gameObject.SetActive( false );
            waitingLabel.gameObject.SetActive(false);
            DynamicLabelEnd();
        }
        else
        {
            readySprite.gameObject.SetActive(false);
            waitPlayerLabel.gameObject.SetActive( false );
            waitingLabel.gameObject.SetActive(true);
            // DynamicLabelEnd cancels any running ActiveText invoke first. Without it, a repeated
            // not-ready update would stack a second repeating invoke.
            DynamicLabelEnd();
            DynamicLabelStart(waitingLabel, 3);
        }
    }

    protected virtual void PlayerLeave()
    {
        
    }

    public void Leave()
    {
        userID = string.Empty;
        myIdx = PlayerEnum.None;
        playerDTO = null;
        nameLabel.gameObject.SetActive( false );
        iconSprite.gameObject.SetActive( false );
        nobodySprite.gameObject.SetActive( true );
        addFriendBtn.isEnabled = false;
        addFriendBtn.UpdateColor( false, true );
        waitingLabel.gameObject.SetActive( false );
        readySprite.gameObject.SetActive( false );
        waitPlayerLabel.gameObject.SetActive( false );
        hostSprite.gameObject.SetActive( false );
        dialogue.SetActive( false );
        vSprite.gameObject.SetActive( false );
        addFriendBtn.gameObject.SetActive( false ); 
        // PlayerLeave runs after the reset, so overrides decide the final state of the wait label
        // and invite button.
        PlayerLeave();
        // Stops the dot animation. The label itself was already hidden above.
        CancelInvoke("ActiveText");
    }

    public void ShowHostUI()
    {
        waitingLabel.gameObject.SetActive( false );
        readySprite.gameObject.SetActive( false );
        waitPlayerLabel.gameObject.SetActive( false );
        hostSprite.gameObject.SetActive( true );
    }

    public void AddFriendClick()
    {
        roomScene.addFriendPanel.Show(userID);
    }

    public void AddFriendRsp()
    {
        addFriendBtn.isEnabled = false;
    }

    public void GetOnLineFriendsClick()
    {
        RoomModule.Instance().GetOnLineFriends();
        // The clicked seat's position is stored on playerBeh for the invite that follows.
        roomScene.playerBeh.position = position ;
    }

    public void ShowChat( string context )
    {
        if ( RoomModule.Instance().receiveDialogue == true )
        {
            // Stopping the old coroutine first restarts the three-second timer, so each new
            // message gets the full time.
            StopCoroutine( "Disappear" );
            chatContext.text = context;
            dialogue.SetActive( true );
            StartCoroutine( "Disappear" );
        }
    }

    IEnumerator Disappear()
    {
        yield return new WaitForSeconds( 3f );
        dialogue.SetActive( false );
    }

    public virtual void UnLockRsp()
    {

    }

    public virtual void RandomPlayerRsp()
    {

    }

    public virtual void RandomLockPostion()
    {

    }

    private void DynamicLabelStart(UILabel showLabel, int dynamicLength)
    {
        dynamicLabel = showLabel;
        // The fixed part is the first 3 characters of a translated string, and Substring throws if
        // that string is shorter.
        fixText = Config.GetTranslateDescription("6010020").Substring(0, 3);
        activeChars = new char[] { '.', '.', '.' };
        dynamicLabel.text = fixText;
        idx = 0;
        InvokeRepeating("ActiveText", spaceTime, spaceTime);
    }

    private void ActiveText()
    {
        // Each tick appends one dot until all three are shown. The next tick restores fixText, so
        // one full cycle takes four ticks, about 2.8 seconds.
        if (idx < activeChars.Length)
        {
            dynamicLabel.text += activeChars[idx];
            idx++;
        }
        else
        {
            idx = 0;
            dynamicLabel.text = fixText;
        }
    }

    public virtual void WaitPlayerEnter()
    {

    }

    public void DynamicLabelEnd()
    {
        // Only the counter and the invoke are reset; the label keeps whatever text it had.
        idx = 0;
        CancelInvoke("ActiveText");
    }

	public string UserID {
		get{
			return userID;
		}
		set{
			userID = value;
		}
	}

    public PlayerEnum MyIdx
    {
        get { return myIdx; }
    }

    public PlayerIntroDTO PlayerDTO {
		get{
			return playerDTO;
		}
	}

    public void SetVSprite(bool isShow)
    {
        if (isShow)
        {
            // The sprite is placed after the name label only when it is shown, so the name text
            // must be set before this call.
            vSprite.transform.localPosition = UICommon.CalculateSpritePosAfterLabel(AlignmentType.Middle, nameLabel, vSprite, false);
        }
        vSprite.gameObject.SetActive( isShow );
    }

}
