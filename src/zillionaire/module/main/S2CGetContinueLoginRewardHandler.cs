/*
 * Handles the server's reply to claiming a consecutive-login reward. On OK, it stores the returned
 * mails and lets the main window finish the claim. On OUT_OF_DATE, it shows the expired notice. On
 * CD_REMAINNING or any other code, it does nothing.
 */
using System.Collections.Generic;
using protocol;
using DataAccess;

namespace zillionaire.module.main
{
    public class S2CGetContinueLoginRewardHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rev = (ReceiverMessage)Message;
            S2CGetContinueLoginReward rsp = (S2CGetContinueLoginReward)rev.Base;

            if (rsp.Result == ResponseCode.OK)
            {
                // The mails are copied into a List so they can be passed to AddMail's list form.
                List<MailDTO> mail = new List<MailDTO>(rsp.Mails);
                DataModule.Instance().MyMailDAO.AddMail(mail);
                UIMainScript mainScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
                if (mainScript != null)
                {
                    mainScript.AfterGetReward();
                }
            }
            else if (rsp.Result == ResponseCode.CD_REMAINNING)
            {
            }
            else if (rsp.Result == ResponseCode.OUT_OF_DATE)
            {
                // The expired notice appears only while the main window is the current UI window.
                UIMainScript mainScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
                if (mainScript != null)
                {
                    mainScript.ShowContinueLoginOutOfDate();
                }
            }
        }
    }
}
