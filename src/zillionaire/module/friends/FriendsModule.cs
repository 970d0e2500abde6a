/*
 * Client-side friends service, kept as a lazily created singleton. The first Instance() call
 * registers response handlers with Logic for each friends message. Each request method builds a
 * C2S command and sends it through Net along with the S2C type expected back. Some requests first
 * record their arguments (the accept flag, the invitation id, the invited user id) in public
 * properties. Query helpers answer from DataModule's friend and self data, and a marker file under
 * persistentDataPath records the invite-panel toggle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using protocol;
namespace zillionaire.module.friends
{
    public class FriendsModule
    {
        #region 私有属性

        /// <summary>
        /// Ids of players whose invitations are still unanswered. The property returns this same
        /// list, not a copy.
        /// </summary>
        private List<string> undisposedInvitationFriends = new List<string>(); //未处理的邀请列表里面的玩家id
        private bool isSendSuggestion = false; //是否已请求推荐好友

        private bool acceptFriend = false; //是否处置好友
        private string acceptFriendId = string.Empty; //接受的好友的ID
        private string inviteId = string.Empty; //邀请的ID

        /// <summary>
        /// True means the invite-friends panel is shown. This is also what LoadFriendsToggleData
        /// returns when no marker file exists.
        /// </summary>
        private bool toggleShow = true; //默认邀请好友界面开启

        #endregion

        #region 静态对象

        private static FriendsModule inst = null;
        /// <summary>
        /// Creates the module on the first call, which also registers the handlers; later calls
        /// return the same object.
        /// </summary>
        public static FriendsModule Instance()
        {
            if (inst == null)
            {
                inst = new FriendsModule();
            }

            return inst;
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 添加好友系统监听
        /// </summary>
        private FriendsModule()
        {
            // Each handler is registered once, because the private constructor only runs inside
            // the first Instance() call.
            Logic.Instance().Register<S2CRespondFriend>(new S2CRespondFriendHandler());
            Logic.Instance().Register<S2CInviteFriend>(new S2CInviteFriendHandler());
            Logic.Instance().Register<S2CLoadRequiringFriend>(new S2CLoadRequiringFriendHandler());
            Logic.Instance().Register<S2CSearchFriend>(new S2CSearchFriendHandler());
            Logic.Instance().Register<S2CSuggestionFriend>(new S2CSuggestionFriendHandler());
            Logic.Instance().Register<S2CRefuseNotice>(new S2CRefuseNoticeHandler());
            Logic.Instance().Register<S2CNewFriendNotice>(new S2CNewFriendNoticeHandler());
            Logic.Instance().Register<S2CNewInvitationNotice>(new S2CNewInvitationNoticeHandler());
            Logic.Instance().Register<S2CRefuseAll>(new S2CRefuseAllHandler());
        }

        #endregion

        #region 属性

        public List<string> UndisposedInvitationFriends
        {
            get
            {
                return undisposedInvitationFriends;
            }

            set
            {
                undisposedInvitationFriends = value;
            }
        }

        public bool IsSendSuggestion
        {
            get
            {
                return isSendSuggestion;
            }

            set
            {
                isSendSuggestion = value;
            }
        }

        public string AcceptFriendId
        {
            get
            {
                return acceptFriendId;
            }

            set
            {
                acceptFriendId = value;
            }
        }

        public bool AcceptFriend
        {
            get
            {
                return acceptFriend;
            }

            set
            {
                acceptFriend = value;
            }
        }

        public string InviteId
        {
            get
            {
                return inviteId;
            }

            set
            {
                inviteId = value;
            }
        }

        public bool ToggleShow
        {
            get
            {
                return toggleShow;
            }

            set
            {
                toggleShow = value;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 保存邀请好友界面是否开启选项
        /// </summary>
        public void SaveFriendsToggleData()
        {
            String filePath = Application.persistentDataPath;
            String fileFullPath = Path.Combine(filePath, "toggle");
            FileStream fileStream = null;
            BinaryWriter writer = null;
            try
            {
                // FileMode.Create makes the "toggle" file or truncates it. LoadFriendsToggleData
                // checks only whether this file exists, and nothing is written into it here.
                fileStream = new FileStream(fileFullPath, FileMode.Create, FileAccess.Write);                
                writer = new BinaryWriter(fileStream);
            }
            catch
            {
                // Any failure while opening the file is logged and swallowed.
                LogModule.Log("Write toggle Fail");
            }
            finally
            {
                // The writer closes before the stream. Either may be null if its construction
                // failed.
                if (writer != null)
                {
                    writer.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// 显示对方信息时，判断对方是否邀请过your，如果是，同时your没有同意好友，显示Accept，否则显示Invite。
        /// </summary>
        /// <param name="id">好友id</param>
        /// <returns>对方是否邀请过your</returns>
        public bool IsInvited(string id)
        {
            // Looks up RequiringFriends, the same list IsInviteFriend checks.
            if (DataModule.Instance().MyFriendDAO.RequiringFriends.Contains(id))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 显示对方信息时，判断对方是否是your的friends
        /// </summary>
        /// <param name="id">好友id</param>
        /// <returns>是否是friends</returns>
        public bool IsFriend(string id)
        {
            // Any non-null GetFriend result counts as a friend.
            if (DataModule.Instance().MyFriendDAO.GetFriend(id) != null)
            {
                return true;
            }

            return false;
        }

        public bool LoadFriendsToggleData()
        {
            String filePath = Application.persistentDataPath;
            String fileFullPath = Path.Combine(filePath, "toggle");
            // If the file exists the result is false, so with no file, such as on a first run, the
            // result is true.
            if (File.Exists(fileFullPath))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 显示对方信息时，如果你的待邀请好友>0, 显示Invite, 否则不显示Invite。
        /// </summary>
        /// <returns>你的待邀请好友是否>0</returns>
        public bool CanInviteFriend()
        {
            // Zero or a negative number of remaining invitations yields false.
            if (DataModule.Instance().MySelfDAO.LeftRequiringTimes > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断玩家是否已经发出过邀请。通过判断玩家ID是否在MyFriendDAO.RequiringFriends中。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsInviteFriend(string id)
        {
            if (DataModule.Instance().MyFriendDAO.RequiringFriends.Contains(id))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 搜索好友
        /// </summary>
        /// <param name="search">要搜索好友的唯一ID</param>
        public void SearchFriendReq(string search)
        {
            C2SSearchFriend cmd = new C2SSearchFriend();
            cmd.UniqueId = search;

            // The Type array names S2CSearchFriend as the reply this request expects.
            Net.Instance().SendChannelMessage(cmd, C2SSearchFriend.GetProtocolType(), new Type[] { typeof(S2CSearchFriend) });
        }

        /// <summary>
        /// 处置好友(接受OR拒绝)
        /// </summary>
        /// <param name="id">访问id</param>
        /// <param name="accept">判断接受OR拒绝</param>
        public void RespondFriendReq(string id, bool accept)
        {
            C2SRespondFriend cmd = new C2SRespondFriend();
            cmd.Accept = accept;
            cmd.InvitationId = id;
            // The choice and the invitation id are recorded on the module before sending, so they
            // stay available after this call returns.
            AcceptFriend = cmd.Accept;
            AcceptFriendId = cmd.InvitationId;

            Net.Instance().SendChannelMessage(cmd, C2SRespondFriend.GetProtocolType(), new Type[] { typeof(S2CRespondFriend) });
        }

        /// <summary>
        /// 拒绝全部
        /// </summary>
        public void RefuseAll()
        {
            C2SRefuseAll cmd = new C2SRefuseAll();

            // C2SRefuseAll is sent with no fields set, and S2CRefuseAll is the reply it expects.
            Net.Instance().SendChannelMessage(cmd, C2SRefuseAll.GetProtocolType(), new Type[] { typeof(S2CRefuseAll) });
        }

        /// <summary>
        /// 邀请好友
        /// </summary>
        /// <param name="id">好友id</param>
        public void InviteFriendReq(string id)
        {
            C2SInviteFriend cmd = new C2SInviteFriend();
            cmd.UserId = id;
            // Keeps the invited user id on the module in the same way.
            InviteId = id;

            Net.Instance().SendChannelMessage(cmd, C2SInviteFriend.GetProtocolType(), new Type[] { typeof(S2CInviteFriend) });
        }

        /// <summary>
        /// 好友推荐
        /// </summary>
        public void ChangeSuggestion()
        {
            C2SChangeSuggestion cmd = new C2SChangeSuggestion();

            // A change request is answered with S2CSuggestionFriend.
            Net.Instance().SendChannelMessage(cmd, C2SChangeSuggestion.GetProtocolType(), new Type[] { typeof(S2CSuggestionFriend) });
        }
        #endregion
    }
}
