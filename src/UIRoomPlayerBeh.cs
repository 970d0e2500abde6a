/*
 * Drives the room screen's player seats and its invite-friend panel. Awake numbers the seat items
 * in list order, and PlayerIntroPosDic maps P1 to P4 onto those indices so PlayerLeave and
 * ShowChat can reach the right seat. ShowInviteList destroys the rows it built last time and
 * copies the friend list. It then creates one row under inviteGrid for each friend who is not
 * already seated, online friends first and offline friends after. Update asks the grid to lay its
 * rows out again on every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public  class UIRoomPlayerBeh : MonoBehaviour 
{
    public List<UIRoomPlayerItem> lists;
    public UIPanel inviteFriendPanel;
    public UIGrid inviteGrid;
    public UISprite haveNoInviteBG;

    /// <summary>
    /// Built lazily by PlayerIntroPosDic and used as the index into lists for a player slot.
    /// </summary>
    private Dictionary<PlayerEnum,int> playerBehPosDic;
    private String inviteItemPath = "Prefabs/EnterRoom/InviteFriendItem";
    private List<GameObject> inviteFriendObj = new List<GameObject>();
    private List<FriendUserInfoDTO> canInviteList = new List<FriendUserInfoDTO>();
    private Dictionary<FriendUserInfoDTO, int> invitingDic = new Dictionary<FriendUserInfoDTO, int>();
 
    public int position
    {
        set;
        get;
    }

    // Use this for initialization
    public void Awake () 
    {
        SetPos();
    }

    private void SetPos()
    {
        int pos = 0;
        // Positions follow the order of lists as set in the inspector: the first item gets 0, the
        // second 1, and so on.
        foreach(var item in lists)
        {
            item.position = pos;
            pos ++;
        }
    }

    public Dictionary<PlayerEnum,int> PlayerIntroPosDic
    {
        get
        {
            // Rebuilt when null or empty, so P1 to P4 map to 0 to 3. PlayerLeave(P3), for example,
            // calls Leave on lists[2]. Any other slot throws KeyNotFoundException.
            if (playerBehPosDic == null || playerBehPosDic.Count == 0)
            {
                playerBehPosDic = new Dictionary<PlayerEnum, int>();
                playerBehPosDic.Add(PlayerEnum.P1, 0);
                playerBehPosDic.Add(PlayerEnum.P2, 1);
                playerBehPosDic.Add(PlayerEnum.P3, 2);
                playerBehPosDic.Add(PlayerEnum.P4, 3);
            }
            return playerBehPosDic;
        }
    }

    public void PlayerLeave(PlayerEnum playerIdx)
    {
       lists[PlayerIntroPosDic[playerIdx]].Leave();
    }

    public void ShowInviteList()
    {
        // 先销毁之前的实例
        if(inviteFriendObj.Count>0){
            foreach(var item in inviteFriendObj)
            {
                Destroy(item);
            }
            inviteFriendObj.Clear();
        }

        this.canInviteList.Clear();
        foreach(var userinfo in DataModule.Instance().MyFriendDAO.FriendsInfo)
        {
            canInviteList.Add(userinfo);
        }

        inviteFriendPanel.gameObject.SetActive(true);

        // 显示在线好友列表
        foreach (var userInfo in canInviteList)
        {
            if (DataModule.Instance().MyFriendDAO.OnlineFriendList.Contains(userInfo.UserId) && !IsInRoom(userInfo.UserId))
            {
                // 此好友在线
                GameObject item = Instantiate(Resources.Load(inviteItemPath)) as GameObject;
                inviteFriendObj.Add(item);
                AddParent(inviteGrid.gameObject, item);
                item.GetComponent<UIInviteFriendItem>().Show(userInfo);
            }
        }
        // 显示下线好友列表
        foreach (var userInfo in canInviteList)
        {
            if (!DataModule.Instance().MyFriendDAO.OnlineFriendList.Contains(userInfo.UserId) && !IsInRoom(userInfo.UserId))
            {
                // 此好友不在线
                GameObject item = Instantiate(Resources.Load(inviteItemPath)) as GameObject;
                inviteFriendObj.Add(item);
                AddParent(inviteGrid.gameObject, item);
                item.GetComponent<UIInviteFriendItem>().Show(userInfo);
            }
        }

        // This depends on the whole friend list, so the empty background stays hidden when friends
        // exist but are all seated.
        haveNoInviteBG.gameObject.SetActive(canInviteList.Count == 0);

    }

    public void AddParent(GameObject parent ,GameObject child)
    {
        // Assigning transform.parent keeps the world transform, so scale and local position are
        // reset afterwards. The grid then places each row.
        child.transform.parent = parent.transform;
        child.transform.localScale = Vector3.one;
        child.transform.localPosition = Vector3.zero;
    }

    private void Update()
    {
        // The grid is laid out again on every frame, so rows added or destroyed by ShowInviteList
        // get arranged without an explicit call.
        inviteGrid.repositionNow = true;
    }

    public void CloseFriendListClick()
    {
        inviteFriendPanel.gameObject.SetActive(false);
    }

    public void ShowChat(PlayerEnum playerIdx, String context)
    {
        lists[PlayerIntroPosDic[playerIdx]].ShowChat(context);
    }

    public void AddFriendRsp(String userId)
    {
        // Every seat whose UserID matches is notified. If none match, nothing happens.
        foreach(var uiRoomPlayerItem in lists)
        {
            if (uiRoomPlayerItem.UserID == userId)
            {
                uiRoomPlayerItem.AddFriendRsp();
            }
        }
    }

    public Dictionary<FriendUserInfoDTO, int> InvitingDic
    {
        get { return invitingDic; }
        set { invitingDic = value; }
    }

    private bool IsInRoom(String userId)
    {
        // A linear scan over the current room players, comparing user ids.
        foreach(KeyValuePair<PlayerEnum, PlayerIntroDTO> pair in RoomModule.Instance().CurPlayerIntroDTODict)
        {
            if (pair.Value.UserId == userId)
            {
                return true;
            }
        }

        return false;
    }
}
