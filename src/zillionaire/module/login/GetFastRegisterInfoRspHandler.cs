/*
 * Stores the user name from a quick-registration reply, saves the user data with false, then
 * requests the user info. Saving comes before the request so the new name is stored first.
 */
using protocol;

namespace zillionaire.module.login
{
    public class GetFastRegisterInfoRspHandler : IMessageHandler
    {
        /// <summary>
        /// Handle message function, this function will handle message received
        /// </summary>
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage resp = (ReceiverMessage)Message;
            GetFastRegisterInfoRsp recvdFastResult = (GetFastRegisterInfoRsp)resp.Base;
            DataModule.Instance().MySelfDAO.UserName = recvdFastResult.UserName;
            LoginModule.Instance().SaveUserData(false);
            LoginModule.Instance().LoadUserInfoRequest();
        }
    }
}
