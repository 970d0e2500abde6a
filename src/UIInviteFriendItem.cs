/*
 * One row in the invite-friend list: it shows a friend's name, hero icon, VIP mark and online
 * state, and runs a countdown after an invite is sent. The remaining seconds for each invited
 * friend live in the room's shared InvitingDic, keyed by the friend's DTO. A row rebuilt later by
 * Show therefore resumes the countdown instead of offering the invite button again. Show must run
 * before InviteClick, because SetInviteStatus looks up the room's player behaviour that the
 * countdown uses.
 */
using UnityEngine;
using protocol;
using zillionaire.uicommon;

public class UIInviteFriendItem : MonoBehaviour {
    /// <summary>
    /// 控件
    /// </summary>
    public UILabel name = null;
    public UISprite icon = null;
    public UISprite vSprite = null;
    public UISprite inviteStatus = null;
    public GameObject inviting = null;
    public UIButton inviteBtn = null;
    public UILabel timeLabel = null;

    public UIAtlas iconAtlas = null;
    public UIAtlas iconGrayAtlas = null;
    public UIAtlas inviteBtnAtlas = null;
    public UIAtlas inviteBtnGrayAtlas = null;
    public UIAtlas iconBGAtlas = null;
    public UIAtlas iconBGGrayAtlas = null;

    public UISprite iconBGSprite = null;
    public UISprite inviteBtnBGSprite = null;
    public UILabel inviteBtnLabel = null;
    private FriendUserInfoDTO dto = null;
    /// <summary>
    /// Countdown seconds, starting at 10 and restored to 10 when an invite expires.
    /// </summary>
    private int inviteTime = 10;
    private UIRoomPlayerBeh roomPlayerBeh = null;
   
    public void Show(FriendUserInfoDTO dto)
    {
        this.dto = dto;
        name.text = dto.NickName;
        icon.spriteName =  config.Config.Instance().GetBaseHeroConfig(dto.UserHeroConfig).Icon;
        SetVSprite(dto.IsVip);
        SetInviteStatus();
    }

    public void InviteClick()
    {
        RoomModule.Instance().InviteFriendForGame(dto.UserId, WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>().playerBeh.position);
        RoomModule.Instance().AddInvitedFriend(dto.UserId);

        inviting.SetActive(true);
        inviteBtn.gameObject.SetActive(false);
        // TimeUpdate fires almost at once and then every second, while CancelInvite fires once
        // after inviteTime seconds, ending the countdown.
        InvokeRepeating("TimeUpdate", 0.01f, 1);
        this.Invoke("CancelInvite", inviteTime);
        if (!roomPlayerBeh.InvitingDic.ContainsKey(dto))
            roomPlayerBeh.InvitingDic.Add(dto, inviteTime);
    }

    private void SetInviteStatus()
    {
        if (roomPlayerBeh == null)
        {
            UIRoomScene roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (roomScene != null)
            {
                roomPlayerBeh = roomScene.playerBeh;
            }
        }

        if (dto != null)
        {
            SetStatus(DataModule.Instance().MyFriendDAO.OnlineFriendList.Contains(dto.UserId));
            inviteBtn.gameObject.SetActive(!roomPlayerBeh.InvitingDic.ContainsKey(dto));
            inviting.SetActive(roomPlayerBeh.InvitingDic.ContainsKey(dto));
            if (roomPlayerBeh.InvitingDic.ContainsKey(dto))
            {
                timeLabel.text = inviteTime.ToString();
                // The stored remaining time becomes the new countdown length; for example, 6
                // seconds left schedules CancelInvite 6 seconds from now.
                inviteTime = roomPlayerBeh.InvitingDic[dto];
                InvokeRepeating("TimeUpdate", 0.01f, 1);
                this.Invoke("CancelInvite", inviteTime);
            }
        }
    }

    private void CancelInvite()
    {
        RoomModule.Instance().RemoveInvitedFriend(dto.UserId);
        SetInviteStatus();
        inviteTime = 10;
        CancelInvoke("TimeUpdate");
        roomPlayerBeh.InvitingDic.Remove(dto);
    }

    private void TimeUpdate()
    {
        inviteTime--;
        // The label is clamped at 0, while the dictionary keeps the raw value; a start of 10
        // becomes 9, 8, 7 over three ticks.
        timeLabel.text = inviteTime > 0 ? inviteTime.ToString() : "0";
        roomPlayerBeh.InvitingDic[dto] = inviteTime;
    }
    public void SetStatus(bool isOnline)
    {
        inviteStatus.spriteName = isOnline ? "BattleRoom_Word_ON" : "BattleRoom_Word_OFF";
        inviteStatus.MakePixelPerfect();
        // Offline friends get the grey atlases and a disabled invite button.
        icon.atlas = isOnline ? iconAtlas : iconGrayAtlas;
        iconBGSprite.atlas = isOnline ? iconBGAtlas : iconBGGrayAtlas;
        inviteBtnBGSprite.atlas = isOnline ? inviteBtnAtlas : inviteBtnGrayAtlas;
        inviteBtnLabel.text = isOnline ? config.Config.GetTranslateDescription("6010032") : config.Config.GetTranslateDescription("6010033");
        inviteBtn.isEnabled = isOnline ? true : false;
    }

    public void SetVSprite(bool isShow)
    {
        if (isShow)
        {
            // The VIP mark is placed relative to the name label, so the name text must already be
            // set, as Show does.
            vSprite.transform.localPosition = UICommon.CalculateSpritePosAfterLabel(AlignmentType.Left, name, vSprite, false);
        }
        vSprite.gameObject.SetActive(isShow);
    }
}
