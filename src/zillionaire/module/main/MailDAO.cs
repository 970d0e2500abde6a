/*
 * Holds the player's mails and clover mails behind a lazily created shared instance. Alongside it,
 * RankDAO keeps fight records, support and clover user collections, and the weekly rank refresh
 * timer. Mail times are rewritten relative to Utility.GetCurSystemTime when loaded or added, and
 * adding a new mail sets MainModule's NewMail flag. Collection properties create an empty
 * collection on read when null, but some methods read the raw fields and so need LoadData first.
 * RankDAO registers a timer through TimerModule; when it fires for a player who has played PvP, it
 * sends a last-week rank request.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;
using config.reward;
using Thrift.Collections;

namespace zillionaire.module.main
{
    public class MailDAO
    {
        private List<MailDTO> mailList ;
        private List<CloverMailDTO> cloverMailList;

        public MailDAO() { }

        private static MailDAO inst = null;
        /// <summary>
        /// The instance is created on the first call.
        /// </summary>
        public static MailDAO Instance()
        {
            if (inst == null)
                inst = new MailDAO();
            return inst;
        }

        public UserInfoDTO GetUserFromMail(string id)
        {
            foreach (MailDTO mailDTO in mailList)
            {
                if (mailDTO.Id == id )
                    return mailDTO.From;
            }
            return null;
        }

        public UserInfoDTO GetUserFromCloverMail(string id)
        {
            foreach (CloverMailDTO cloverMailDTO in cloverMailList)
            {
                if (cloverMailDTO.Id == id)
                    return cloverMailDTO.From;
            }
            return null;
        }

        public List<MailDTO> MailList { 
            get{
                    // Because of this lazy creation, LoadData with a null list still leaves an
                    // empty list to iterate.
                    if (mailList == null)
                    {
                        mailList = new List<MailDTO>();
                    }
                    return mailList; 
                }
            set{ mailList = value; } 
        }
        
        public List<MailDTO> GetMailList(){
            return MailList;
        }

        public List<CloverMailDTO> GetCloverMailList()
        {
            if (cloverMailList == null)
            {
                cloverMailList = new List<CloverMailDTO>();
            }
            return cloverMailList;
        }

        public void LoadData(List<MailDTO> mailDTO,List<CloverMailDTO> cloverMailDTO)
        {
            MailList = mailDTO;
            for (int i = 0; i < MailList.Count; ++i) {
                // Each Time becomes the current time minus the received value; now 1000 and Time
                // 30 give 970. AddMail applies the same conversion.
                MailList[i].Time = Utility.GetCurSystemTime() - MailList[i].Time;
            }
            // Stored as given, possibly null. GetCloverMailList fills in a null, but
            // AddCloverMail, DeleteCloverMail and GetCloverMail use the field directly.
            cloverMailList = cloverMailDTO;
        }
         
        public void AddMail(MailDTO mail)
        {
            // Only a mail not already present, by MailDTO equality, is re-timed, added and allowed
            // to raise NewMail.
            if (!MailList.Contains(mail))
            {
                mail.Time = Utility.GetCurSystemTime() - mail.Time;
                MailList.Add(mail);
                MainModule.Instance().NewMail = true;
            }
        }

        public void AddMail(List<MailDTO> mails)
        {
            for (int i = 0; i < mails.Count; ++i) {
                AddMail(mails[i]);
            }
        }

        public void DeleteMail(string id)
        {
            foreach (MailDTO mail in MailList)
            {
                if (mail.Id.Equals(id))
                {
                    // Returning right after Remove keeps the foreach from resuming over a changed
                    // list.
                    MailList.Remove(mail);
                    return;
                }
            }
        }

        public string DeleteOldMail()
        {
            string tmpId = string.Empty;
            MailDTO tmpDTO = null;
            // Reads the field directly and takes the entry at index 0, so the list must be loaded
            // and non-empty. The entry is removed unless its Id is empty, and the Id is returned
            // either way.
            tmpDTO = mailList[0];
            tmpId = tmpDTO.Id;
            if (!tmpId.Equals(string.Empty))
            {
                MailList.Remove(tmpDTO);
            }
            return tmpId;
        }

        public void AddCloverMail(CloverMailDTO cloverMail)
        {
            if (!cloverMailList.Contains(cloverMail))
            {
                cloverMailList.Add(cloverMail);
            }
        }

        public void DeleteCloverMail(string id)
        {
            foreach (CloverMailDTO cloverMail in cloverMailList)
            {
                if (cloverMail.Id.Equals(id))
                {
                    cloverMailList.Remove(cloverMail);
                    return;
                }
            }
        }

        public CloverMailDTO GetCloverMail(string id)
        {
            foreach (CloverMailDTO cloverMail in cloverMailList)
            {
                if (cloverMail.Id.Equals(id))
                {
                    return cloverMail;
                }
            }
            return null;
        }

        public MailDTO GetMail(string id)
        {
            foreach (MailDTO mail in MailList)
            {
                if (mail.Id.Equals(id))
                {
                    return mail;
                }
            }
            return null;
        }

        public int GetRewardEquipNum(string id)
        {
            // A mail with that id must exist; the result is its total reward count.
            MailDTO mail = GetMail(id);
            List<RewardDTO> rewards= mail.Rewards;
            return rewards.Count;
        }

        public int GetRewardHeroNum(string id)
        {
            // Same lookup and count as GetRewardEquipNum.
            MailDTO mail = GetMail(id);
            List<RewardDTO> rewards = mail.Rewards;
            return rewards.Count;
        }

        public bool IsMailFull()
        {
            // Example: with MaxMailSize 50, holding 50 mails reports full.
            if (MailList.Count >= config.Config.Instance().GetConfigIntValue("MaxMailSize"))
            {
                return true;
            }
            return false;
        }

        public bool IsMailFull(int addNum)
        {
            // Also counts the incoming mails: 48 held plus 2 added reaches 50 and reports full.
            if (MailList.Count + addNum >= config.Config.Instance().GetConfigIntValue("MaxMailSize"))
            {
                return true;
            }
            return false;
        }
    }

    public class RankDAO
    {
        private List<FightRecordDTO> fightRecords;

        private List<string> receivedSupportUsers;
        private THashSet<string> receivedCloverUsers;
        private THashSet<string> sendCloverUsers;
        private long allRankRefresh;
        /// <summary>
        /// A multicast delegate: LoadRecordRefresh adds RefreshRecord to it, and RefreshRecord
        /// removes itself.
        /// </summary>
        private TimerCallback timerCallback;
        private int idx;

        public RankDAO() { }

        //周排行榜刷新
        private void RefreshRecord() {
            // A TotalCup of -1 or lower means the player has not played PvP. In that case nothing
            // is sent and the handler stays attached.
            if(DataModule.Instance().MySelfDAO.TotalCup > -1) {//玩过pvp
                // Delegates are immutable, so this removal changes only the field. A callback
                // already handed to RegisterTimer keeps its own invocation list.
                timerCallback -= new TimerCallback(RefreshRecord);
                C2SNewLastWeekRank item = new C2SNewLastWeekRank();
                Net.Instance().SendChannelMessage(item, C2SNewLastWeekRank.GetProtocolType(), new Type[]{typeof(S2CNewLastWeekRank)});
            }
        }

        public void LoadData(UserDTO userDTO)
        {
            // These assignments go through the properties, so a null collection from the DTO
            // becomes an empty one on the next read.
            FightRecords = userDTO.FightRecords;
            ReceivedSupportUsers = userDTO.ReceivedSupportUsers;
            ReceivedCloverUsers = userDTO.SendCloverUsers;
            SendCloverUsers = userDTO.SendCloverUsers;
        }

        public void LoadRecordRefresh(long refreshTime)
        {
            // Each call adds another RefreshRecord to the delegate before registering, so after
            // two calls the registered callback runs it twice. The timer fires at the current time
            // plus refreshTime, and that same absolute time is stored.
            timerCallback += new TimerCallback(RefreshRecord);
            TimerModule.Instance().RegisterTimer(refreshTime + Utility.GetCurSystemTime(), timerCallback);
            allRankRefresh = refreshTime + Utility.GetCurSystemTime();
        }

        public long GetRecordRefreshTime()
        {
            // Remaining time, clamped at zero: a refresh at 5000 gives 100 at time 4900 and 0 at
            // time 5200.
            if(allRankRefresh - Utility.GetCurSystemTime() <= 0) {
                return 0;
            }
            return allRankRefresh - Utility.GetCurSystemTime();
        }

        public List<FightRecordDTO> FightRecords { get { if(fightRecords == null) { fightRecords = new List<FightRecordDTO>();}return fightRecords; } set { fightRecords = value; } }

        public List<string> ReceivedSupportUsers { get { if(receivedSupportUsers == null) { receivedSupportUsers = new List<string>(); } return receivedSupportUsers; } set { receivedSupportUsers = value; } }

        public THashSet<string> ReceivedCloverUsers { get { if(receivedCloverUsers == null) { receivedCloverUsers = new THashSet<string>(); } return receivedCloverUsers; } set { receivedCloverUsers = value; } }

        public THashSet<string> SendCloverUsers { get { if(sendCloverUsers == null) { sendCloverUsers = new THashSet<string>(); } return sendCloverUsers;} set { sendCloverUsers = value; } }


    }
}
