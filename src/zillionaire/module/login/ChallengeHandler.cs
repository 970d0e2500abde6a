/*
 * Handles the server's challenge at login. It copies the feature switches the challenge carries
 * into MySelfDAO and passes the cashier URL and SDK flags to PlatformLoginModule. It then takes
 * one of two login paths. When RenvoZoIsOpen is set, SDKManager.Login takes over and no request is
 * sent here; otherwise a LoginReq built by PlatformLoginModule is sent over Net.
 */
using protocol;
using UnityEngine;
using zillionaire.module.login;

namespace zillionaire.module.login
{
    internal class ChallengeHandler : IMessageHandler
    {
        //固定随机数密文
        private byte[] pwdCheckCode;
        private string userName = string.Empty;

        /// <summary>
        /// Handle message function, this function will handle message received
        /// </summary>
        public void HandleMessage(AbsMessage message)
        {
            Debug.Log("ChallengeHandler");
            ReceiverMessage resp = (ReceiverMessage)message;
            // 获取对话内容
            Challenge challenge = (Challenge)resp.Base;

            // These flags are stored before either login path runs, so both paths see the same
            // values.
            DataModule.Instance().MySelfDAO.OptionIsOpen = challenge.OptionIsOpen;
            DataModule.Instance().MySelfDAO.TeamFightIsOpen = challenge.TeamFightIsOpen;
            DataModule.Instance().MySelfDAO.InviteFriendIsOpen = challenge.InviteFriendIsOpen;
            DataModule.Instance().MySelfDAO.EmailIsOpen = challenge.EmailIsOpen;
            DataModule.Instance().MySelfDAO.AiIsOpen = challenge.AiIsOpen;
            DataModule.Instance().MySelfDAO.NewbieIsOpen = challenge.NewbieIsOpen;
            DataModule.Instance().MySelfDAO.AlbumIsOpen = challenge.AlbumIsOpen;
            DataModule.Instance().MySelfDAO.CheckInRewardIsOpen = challenge.CheckInRewardIsOpen;
            DataModule.Instance().MySelfDAO.ClearAccountIsOpen = challenge.ClearAccountIsOpen;
            DataModule.Instance().MySelfDAO.CreateRoomIsOpen = challenge.CreateRoomIsOpen;
            DataModule.Instance().MySelfDAO.FirstChargeRewardIsOpen = challenge.FirstChargeRewardIsOpen;
            DataModule.Instance().MySelfDAO.ItemBlukSaleIsOpen = challenge.ItemBlukSaleIsOpen;
            DataModule.Instance().MySelfDAO.RankIsOpen = challenge.RankIsIpen;
            DataModule.Instance().MySelfDAO.RankRewardIsOpen = challenge.RankRewardIsOpen;
            DataModule.Instance().MySelfDAO.NoticeIsOpen = challenge.NoticeIsOpen;
            DataModule.Instance().MySelfDAO.ShareIsOpen = challenge.ShareIsOpen;
            Debug.Log("zongle " + challenge.RenvoZoIsOpen);
            PlatformLoginModule.Instance().SetCachierURL(challenge.CashierUrl);
            PlatformLoginModule.Instance().SetEnableZLLogin(challenge.RenvoZoIsOpen);
            PlatformLoginModule.Instance().SetZLDebug(challenge.DebugSdkIsOpen);
            // The SDK switcher is enabled on every challenge, whatever the flags say.
            PlatformLoginModule.Instance().SetReceiveSDKSwitcher(true);

            // The return skips the LoginReq below, so only one login path runs per challenge.
            if(challenge.RenvoZoIsOpen)
            {
                SDKManager.Login();
                return;
            }

            LoginReq req = PlatformLoginModule.Instance().FillLoginReq();
            Net.Instance().SendMessage(req);
        }

        /// <summary>
        /// combine password and random num
        /// </summary>
        private static byte[] ComputeCheckCode(byte[] randomNum, byte[] pwdMD5)
        {
            // XORs each byte of randomNum in place with the byte of pwdMD5 at the same index.
            // Bytes beyond pwdMD5's length are XORed with 0 and stay as they were. The caller's
            // own array is changed and returned, so 0x0F with 0x01 gives 0x0E.
            for (int i = 0; i < randomNum.Length; i++)
            {
                if (pwdMD5.Length > i)
                {
                    randomNum[i] ^= pwdMD5[i];
                }
                else
                {
                    randomNum[i] ^= 0;
                }
            }
            return randomNum;
        }
    }
}
