/*
 * Runs the created-room screen. On enable it resets every seat, locks the seats that a two- or
 * three-player room does not use, restores the random-match state and shows the create-ticket
 * count. Later responses fan out to the seats: ShowRandomRsp updates each empty or locked seat,
 * and UnLockPosition unlocks the first locked one. RoomModule.randomHasClick records that a random
 * request was sent, so it is not sent again.
 */
using System;
using UnityEngine;
using config;
using protocol;
using zillionaire.uicommon;
using zillionaire.module.friends;

public class CreatRoomScene : UIRoomScene
{   
    public UILabel creatTicketNumLabel ;

    public override void OnRoomEnable()
    {
        // Each entry is cast to CreatRoomItem by the foreach, so the list must hold only that type
        // or the loop throws.
        foreach( CreatRoomItem item in playerBeh.lists )
        {
            item.Init();
        }
        // Seats are indexed from 0. A Two room locks seats 2 and 3, a Three room locks seat 3, and
        // other room types keep every seat open.
        switch ( RoomModule.Instance().RoomType )
        {
            case RoomType.Two:
                (( CreatRoomItem )playerBeh.lists[ 2 ]).ShowUnLockUI();
                (( CreatRoomItem )playerBeh.lists[ 3 ]).ShowUnLockUI();
                break ;
            case RoomType.Three:
                (( CreatRoomItem )playerBeh.lists[ 3 ]).ShowUnLockUI();
                break;
        }
       
        if ( RoomModule.Instance().randomHasClick )
        {
            UpdateRandomBtnStatus( false );
            randomBtn.UpdateColor( false,true );
            ShowRandomRsp();
        }
        else if ( RoomModule.Instance().AmIHost() )
        {
            // Example: with a guest count of 3 and 4 players present, 4 == 3 + 1, so the button is
            // disabled; with 3 players present it stays enabled.
            UpdateRandomBtnStatus( RoomModule.Instance().CurPlayerIntroDTODict.Count == (RoomModule.Instance().GetGuestCountByRoomType() + 1) ? false : true );
        }
        int count = DataModule.Instance().MySelfDAO.CreatRoomTicketNum;
        creatTicketNumLabel.text = Config.GetTranslateDescription( "6010042" ).Replace( "#", count.ToString() );
        creatTicketHelpPanel.gameObject.SetActive( false );
    }    

    public void OnRandomConnectClick()
    {
        if ( !RoomModule.Instance().randomHasClick )
        {
            RoomModule.Instance().GetRandomPlayer();
            UpdateRandomBtnStatus( false );
            // The flag is set after the request is sent, so later clicks and a later OnRoomEnable
            // both treat random matching as already started.
            RoomModule.Instance().randomHasClick = true;
        }       
    }

    public override void ShowRandomRsp()
    {
        foreach ( CreatRoomItem item in playerBeh.lists )
        {
            // Seats that already hold a player are left unchanged.
            if ( item.PlayerDTO == null && !item.isLocked )
            {               
                item.RandomPlayerRsp();
            }
            else if ( item.isLocked )
            {
                item.RandomLockPostion();
            }            
        }
    }

    public override void UnLockPosition()
    {
        foreach ( CreatRoomItem item in playerBeh.lists )
        {
            // Because of the break, each call unlocks only the first locked seat in list order.
            if ( item.isLocked )
            {
                item.UnLockRsp();
                break;
            }            
        }
        if ( RoomModule.Instance().AmIHost() )
        {
            UpdateStartGameBtn( false, startText );
        }

        SetRandomBtnStatus();
    }

    public override void SetRandomBtnStatus()
    {
        if ( RoomModule.Instance().AmIHost() && !RoomModule.Instance().randomHasClick )
        {
            int clickPlayerCount = RoomModule.Instance().CurPlayerIntroDTODict.Count;   //my playerIntroDTODict count
            int totalPosCount = RoomModule.Instance().GetGuestCountByRoomType() + 1;
            UpdateRandomBtnStatus( clickPlayerCount == totalPosCount ? false : true );
        }
    }

    public void RecommendFriendClick()
    {
        RoomModule.Instance().QuitRoomReq();
        ManualQuitUnregistTime();
        WindowManagerBeh.Instance().PushWindow(Window.FRIEND);
        UIFriendsScript friends = (UIFriendsScript)WindowManagerBeh.Instance().GetWindow(Window.FRIEND);
        friends.GoSuggestionFriend();
    }
}
