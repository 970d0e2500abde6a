/*
 * Holds the social lists fetched for the current player: friends, pending invitations, suggested
 * users, online friend ids, a set of users waiting to be paired, a refresh countdown and an
 * unread-invitation counter. Each Load method replaces a null input with an empty collection, so
 * callers can iterate without checks. The mutators, however, use the fields directly and need the
 * matching Load call first. Invitation times are rewritten relative to Utility.GetCurSystemTime
 * when loaded or added. The refresh cooldown is kept as an absolute deadline, so a timer elsewhere
 * can read the remaining span at any moment.
 */
using System;
using System.Collections.Generic;
using protocol;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Priority_Queue;

namespace zillionaire.module.friends 
{
	public class FriendsDAO
	{
        List<FriendUserInfoDTO> friendsInfo;
        List<InvitationDTO> friendsInvitation;
        List<UserInfoDTO> suggestionFriendsInfo;
        List<string> onlineFriendList;
        THashSet<string> requiringFriends;
        
        /// <summary>
        /// Absolute deadline, set by LoadFlushCD as the current time plus the received cooldown.
        /// </summary>
        long flushCD;
        int newFriendInvitationCount;
        
		public FriendsDAO()
		{
		}
        /// <summary>
        /// cd会变过来，这里计算确定时间，方便外面计时器计时
        /// </summary>
        /// <param name="cd">Cd.</param>
        public void LoadFlushCD(long cd) 
        {
            // Example: now 1000 and cd 60 store 1060.
            flushCD = Utility.GetCurSystemTime() + cd;
        }
        
        /// <summary>
        /// 取得FlushCD
        /// </summary>
        /// <returns>Cd.</returns>
        public long GetFlushCD() 
        {
            // Remaining span, not clamped: it reaches zero at the deadline and turns negative
            // after it.
            return flushCD - Utility.GetCurSystemTime();
        }
        
        /// <summary>
        /// 取得所有好友
        /// </summary>
        /// <param name="friendsInfo"></param>
        public void LoadData(List<FriendUserInfoDTO> friendsInfo)
        {
            if(friendsInfo == null) {
                this.friendsInfo = new List<FriendUserInfoDTO>();
            }else {
                this.friendsInfo = friendsInfo;
            }
        }
        
        /// <summary>
        /// 取得所有好友邀请
        /// </summary>
        /// <param name="friendsInvitation"></param>
        public void LoadInvitation(List<InvitationDTO> friendsInvitation) 
        {
            if(friendsInvitation == null) {
                this.friendsInvitation = new List<InvitationDTO>();
            }else {
                this.friendsInvitation = friendsInvitation;
            }
            // Each Time becomes the current time minus the received value; now 1000 and Time 30
            // give 970. AddFriendsInvitation applies the same conversion, so all entries share one
            // convention.
            foreach(InvitationDTO id in this.friendsInvitation) {
                id.Time = Utility.GetCurSystemTime() - id.Time;
            }
        }
        
        /// <summary>
        /// 取得所有推荐好友
        /// </summary>
        /// <param name="suggestionFriendsInfo"></param>
        public void LoadSuggestionFriends(List<UserInfoDTO> suggestionFriendsInfo) 
        {
            if(suggestionFriendsInfo == null) {
                this.suggestionFriendsInfo = new List<UserInfoDTO>();
            }else {
                this.suggestionFriendsInfo = suggestionFriendsInfo;
            }
        }
        
        /// <summary>
        /// 取得所有请求配对的好友
        /// </summary>
        /// <param name="requiringFriends"></param>
        public void LoadRequiringFriends(THashSet<string> requiringFriends)
        {
            if(requiringFriends == null) {
                this.requiringFriends = new THashSet<string>();
            }else {
                this.requiringFriends = requiringFriends;
            }
        }
        
        /// <summary>
        /// 取得对应id的好友
        /// </summary>
        /// <returns>The friend.</returns>
        /// <param name="id">Identifier.</param>
        public FriendUserInfoDTO GetFriend(string id)
        {
            // Reads through the property; returns null when no friend has that user id.
            foreach (FriendUserInfoDTO friend in FriendsInfo) {
                if (friend.UserId.Equals (id)) {
                    return friend;
                }
            }
            return null;
        }
        
        /// <summary>
        /// 取得邀请列表中的用户名
        /// </summary>
        /// <returns>The invitation name.</returns>
        /// <param name="id">Identifier.</param>
        public string GetInvitationName(string id)
        {
            foreach (InvitationDTO friendInvitation in FriendsInvitation) {
                if (friendInvitation.Id.Equals (id)) {
                    return friendInvitation.From.NickName;
                }
            }
            // Returns an empty string, not null, when no invitation has that id.
            return string.Empty;
        }
        
        /// <summary>
        /// 好友列表
        /// </summary>
        /// <value>The friends info.</value>
        public List<FriendUserInfoDTO> FriendsInfo { get { return friendsInfo; } set { friendsInfo = value; } }
        
        /// <summary>
        /// 好友邀请列表
        /// </summary>
        /// <value>The friends invitation.</value>
        public List<InvitationDTO> FriendsInvitation { get { return friendsInvitation; } set { friendsInvitation = value; } }
        
        /// <summary>
        /// 在线好友列表
        /// </summary>
        /// <value>The online friend list.</value>
        public List<string> OnlineFriendList { get { return onlineFriendList; } set { onlineFriendList = value; } }

        /// <summary>
        /// 推荐好友列表
        /// </summary>
        /// <value>The suggestion friends info.</value>
        public List<UserInfoDTO> SuggestionFriendsInfo { get { if(suggestionFriendsInfo == null) {suggestionFriendsInfo = new List<UserInfoDTO>();}return suggestionFriendsInfo; } set { suggestionFriendsInfo = value; } }
        
        /// <summary>
        /// 等待配对的好友列表
        /// </summary>
        /// <value>The requiring friends.</value>
        public THashSet<string> RequiringFriends { get { return requiringFriends; } set { requiringFriends = value; } }
        
        /// <summary>
        /// 新的好友邀请数量
        /// </summary>
        /// <value>The new friend invitation count.</value>
        public int NewFriendInvitationCount { get { return newFriendInvitationCount; } set { newFriendInvitationCount = value; } }

        /// <summary>
        /// 添加邀请，邀请增加，计数增加
        /// </summary>
        /// <param name="invitation">Invitation.</param>
        public void AddFriendsInvitation(InvitationDTO invitation) 
        {
            // Contains relies on InvitationDTO equality. A repeated invitation is neither
            // re-added, re-timed nor counted again.
            if(!friendsInvitation.Contains(invitation)) {
                invitation.Time = Utility.GetCurSystemTime() - invitation.Time;
                friendsInvitation.Add(invitation);
                // This is the only place the counter is raised; it is lowered only through the
                // NewFriendInvitationCount setter.
                NewFriendInvitationCount++;
            }
        }

        /// <summary>
        /// 删除邀请，邀请减少
        /// </summary>
        /// <param name="invitationId">Invitation identifier.</param>
        public void DeleteFriendsInvitation(string invitationId) 
        {
            // Returning right after Remove matters, since resuming the foreach over a changed list
            // throws InvalidOperationException.
            foreach(var id in friendsInvitation){
                if(id.Id.Equals(invitationId)) {
                    friendsInvitation.Remove(id);
                    return;
                }
            }
        }
        
        /// <summary>
        /// 删除推荐
        /// </summary>
        /// <param name="suggestionId">Suggestion identifier.</param>
        public void DeleteSuggestion(string suggestionId)
        {
            // Suggestions are matched by UserId, with the same early return after Remove.
            foreach(var id in suggestionFriendsInfo){
                if(id.UserId.Equals(suggestionId)){
                    suggestionFriendsInfo.Remove(id);
                    return;
                }
            }
        }
        
        /// <summary>
        /// 删除所有邀请，邀请列表清空
        /// </summary>
        public void DeleteAllFriendsInvitation()
        {
            friendsInvitation.Clear();
        }

        /// <summary>
        /// 添加对方好友, 字段有改动
        /// </summary>
        /// <param name="id">Identifier.</param>
        public void AddFriend(string id)
        {
            // The id is an invitation Id, not a user id. The new friend record copies cup,
            // nickname, hero config and user id from the invitation's sender. The invitation stays
            // in its list until DeleteFriendsInvitation removes it, and an unknown id changes
            // nothing.
            foreach (var friendInvitation in friendsInvitation) {
                if (id.Equals(friendInvitation.Id)) {
                    FriendUserInfoDTO fui = new FriendUserInfoDTO();
                    fui.Cup = friendInvitation.From.Cup;       // Update胜杯
                    fui.NickName = friendInvitation.From.NickName;
                    fui.UserHeroConfig = friendInvitation.From.UserHeroConfig;
                    fui.UserId = friendInvitation.From.UserId;
                    friendsInfo.Add(fui);
                    return;
                }
            }
        }
        
        /// <summary>
        /// 好友列表中加入新的好友
        /// </summary>
        /// <param name="userInfo">User info.</param>
        public void AddFriend(FriendUserInfoDTO userInfo)
        {
            // The duplicate check uses FriendUserInfoDTO equality, not the UserId.
            if(!friendsInfo.Contains(userInfo)) {
                friendsInfo.Add(userInfo);
            }
        }
        
        /// <summary>
        /// 删除好友
        /// </summary>
        /// <param name="friendId">Friend identifier.</param>
        public void DeleteFriend(string friendId) 
        {
            // Matches by UserId and removes only the first such friend, returning before the
            // enumerator resumes.
            foreach (FriendUserInfoDTO friendUser in friendsInfo) {
                if(friendUser.UserId.Equals(friendId)) {
                    friendsInfo.Remove(friendUser);
                    return;
                }
            }
        }

        /// <summary>
        /// 添加配对好友
        /// </summary>
        /// <param name="id">Identifier.</param>
        public void AddRequiringFriend(string id) 
        {
            // Adding an id that is already present is a no-op.
            if(!requiringFriends.Contains(id)) {
                requiringFriends.Add(id);
            }
        }

        /// <summary>
        /// 删除配对好友
        /// </summary>
        /// <param name="id">Identifier.</param>
        public void DeleteRequiringFriend(string id) 
        {
            if(requiringFriends.Contains(id)) {
                requiringFriends.Remove(id);
            }
        }
        
        /// <summary>
        /// 清空配对好友
        /// </summary>
        public void DeleteAllRequiring() 
        {
            requiringFriends.Clear();
        }
        
        /// <summary>
        /// 改变推荐好友
        /// </summary>
        /// <param name="suggestionFriendsInfo">Suggestion friends info.</param>
        public void ChangeSuggestionFriends(List<UserInfoDTO> suggestionFriendsInfo) 
        {
            // The old list is emptied in place before the field is swapped, so anyone still
            // holding it sees it empty. Passing in the list already held leaves an empty list.
            this.suggestionFriendsInfo.Clear();
            this.suggestionFriendsInfo = suggestionFriendsInfo;
        }
	}
}
