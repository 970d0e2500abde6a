/*
 * Room screen for created team rooms. On enable it resets every player slot and greys the
 * random-match button; if a random match was already requested, it replays the random response
 * into the empty slots. SetRandomBtnStatus enables the button for the host only while both P1 and
 * P2 are present and seats remain. A click sends one match request, guarded by
 * RoomModule.randomHasClick. The ticket label is built by replacing # in a translated template
 * with the player's create-room ticket count.
 */
using protocol;
using UnityEngine;
using zillionaire.uicommon;

public class CreatTeamRoomScene : UIRoomScene
{
    public UILabel creatTicketNumLabel = null;
    
    public override void OnRoomEnable()
    {
        foreach (CreatRoomItem item in playerBeh.lists)
        {
            item.Init();
        }

        UpdateRandomBtnStatus(false);
        randomBtn.UpdateColor(false, true);
        if (RoomModule.Instance().randomHasClick)
        {
            UpdateRandomBtnStatus(false);
            randomBtn.UpdateColor(false, true);
            ShowRandomRsp();
        }

        int creatTicketNum = DataModule.Instance().MySelfDAO.CreatRoomTicketNum;
        // For example, a ticket count of 3 turns each # in the template into 3.
        creatTicketNumLabel.text = config.Config.GetTranslateDescription("6010042").Replace("#",creatTicketNum.ToString());
        creatTicketHelpPanel.gameObject.SetActive(false);
    }
    public void OnRandomConnectClick()
    {
        if (!RoomModule.Instance().randomHasClick)
        {
            RoomModule.Instance().GetRandomPlayer();
            UpdateRandomBtnStatus(false);
            RoomModule.Instance().randomHasClick = true;
        }
    }

    public override void ShowRandomRsp()
    {
        foreach (CreatRoomItem item in playerBeh.lists)
        {
            if (item.PlayerDTO == null)
            {
                item.RandomPlayerRsp();
            }
        }
    }

    public override void SetRandomBtnStatus()
    {
        if (RoomModule.Instance().AmIHost()) 
        {
            if (!RoomModule.Instance().randomHasClick)
            {
                // Free seats are the guest count plus the host minus occupied seats; with 3 guests
                // and 4 occupants that is 3 + 1 - 4 = 0, so the button stays disabled.
                UpdateRandomBtnStatus(
                RoomModule.Instance().CurPlayerIntroDTODict.ContainsKey(PlayerEnum.P1) &&
                RoomModule.Instance().CurPlayerIntroDTODict.ContainsKey(PlayerEnum.P2) &&
                !((int)RoomModule.Instance().GetGuestCountByRoomType() + 1
                            - (RoomModule.Instance().CurPlayerIntroDTODict.Count) == 0));
            }
        }
    }

    public void RecommendFriendClick()
    {
        RoomModule.Instance().QuitRoomReq();
        ManualQuitUnregistTime();
        WindowManagerBeh.Instance().PushWindow(Window.FRIEND);
        zillionaire.module.friends.UIFriendsScript friend = (zillionaire.module.friends.UIFriendsScript)WindowManagerBeh.Instance().GetWindow(Window.FRIEND);
        friend.GoSuggestionFriend();
    }
}
