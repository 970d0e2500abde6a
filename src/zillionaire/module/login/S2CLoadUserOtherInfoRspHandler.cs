/*
 * Takes the server's additional user data after login and copies it into the DataModule stores.
 * Friends, invitations and mail go to their own stores, and weekly rank, cup and fight counts go
 * to the self store. Only after that does it save the login data, clear the open windows and show
 * the main window. The hero quality list is set up last.
 */
using protocol;
using UnityEngine;
using zillionaire.module.dto;

namespace zillionaire.module.login
{
    public class S2CLoadUserOtherInfoRspHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage myM = (ReceiverMessage)Message;
            S2CLoadUserOtherInfo p = (S2CLoadUserOtherInfo)myM.Base;
            // The cast above throws unless Base is an S2CLoadUserOtherInfo. Friend info and
            // invitations are loaded separately into the same friend store.
            DataModule.Instance().MyFriendDAO.LoadData(p.UserOtherDTO.FriendInfos);
            DataModule.Instance().MyFriendDAO.LoadInvitation(p.UserOtherDTO.Invitations);
            DataModule.Instance().MyMailDAO.LoadData(p.UserOtherDTO.Mails, p.UserOtherDTO.CloverMail);
            DataModule.Instance().MySelfDAO.Population = p.Population;
            DataModule.Instance().MySelfDAO.LastWeekRank = p.UserOtherDTO.LastWeekRank;
            DataModule.Instance().MySelfDAO.LaskWeekTotalCup = p.UserOtherDTO.LastWeekTotalCup;
            DataModule.Instance().MySelfDAO.RewardNumber = p.RewardNumber;
            // The time left until the next record refresh goes to the rank store, not the self
            // store.
            DataModule.Instance().MyRankDAO.LoadRecordRefresh(p.NextRecordLeftTime);
            DataModule.Instance().MySelfDAO.WeekTeamFightNum = p.UserOtherDTO.WeekTeamFightNum;
            DataModule.Instance().MySelfDAO.WeekTeamFightWin = p.UserOtherDTO.WeekTeamFightWin;
            DataModule.Instance().MySelfDAO.WeekSingleFightNum = p.UserOtherDTO.WeekSingleFightNum;
            DataModule.Instance().MySelfDAO.WeekSingleFightWin = p.UserOtherDTO.WeekSingleFightWin;
            DataModule.Instance().MySelfDAO.WeekCup = p.UserOtherDTO.WeekCup;
            DataModule.Instance().MySelfDAO.WeekSingleCup = p.UserOtherDTO.WeekSingleCup;
            DataModule.Instance().MySelfDAO.HasReceivedReward = p.UserOtherDTO.HasReceivedReward;
            // Runs only after all the self-store fields above are set.
            SDKManager.SetUserInfo();
            // Both branches copy the same boolean into IsIndex.
            if (p.IsIndex)
            {
                DataModule.Instance().MySelfDAO.IsIndex = true;
            }
            else
            {
                DataModule.Instance().MySelfDAO.IsIndex = false;
            }
            // Saves the user data using the module's havePwd flag.
            LoginModule.Instance().SaveUserData(LoginModule.Instance().havePwd);
            WindowManagerBeh.Instance().CloseAllWindow();
            // curWindow is set to LOGIN after every window is closed and before MAIN is pushed.
            WindowManagerBeh.curWindow = Window.LOGIN;
            WindowManagerBeh.Instance().PushWindow(Window.MAIN);
            zillionaire.module.herocard.HeroCardModule.Instance().InitQualityEmbedHeroList();
        }
    }
}
