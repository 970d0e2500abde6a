/*
 * Handles an incoming gift notice. The mail is stored, and DeleteOldMail runs if the box now holds
 * more than MaxMailSize. The open main window then adds the new mail and removes the deleted one.
 */
using System;
using UnityEngine;
using protocol;
using zillionaire.module.main;
namespace zillionaire.module.main
{
    public class S2CSendGiftNoticeHandler : IMessageHandler
    {

        public S2CSendGiftNoticeHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CSendGiftNotice rsp = (S2CSendGiftNotice)receiverMessage.Base;

            DataModule.Instance().MyMailDAO.AddMail(rsp.MailDTO);
            string deleteMailId = string.Empty;
            if (DataModule.Instance().MyMailDAO.GetMailList().Count > config.Config.Instance().GetConfigIntValue("MaxMailSize"))
            {
                deleteMailId = DataModule.Instance().MyMailDAO.DeleteOldMail();
            }

            if (WindowManagerBeh.Instance() != null)
            {
                UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
                if (UIScript != null)
                {
                    UIScript.AddMail(rsp.MailDTO);
                    // deleteMailId stays empty unless DeleteOldMail ran, so in that case no
                    // removal is sent to the window.
                    if(!deleteMailId.Equals(string.Empty))
                    {
                        UIScript.DeleteOldMail(deleteMailId);
                    }
                }
            }
        }

    }
}
