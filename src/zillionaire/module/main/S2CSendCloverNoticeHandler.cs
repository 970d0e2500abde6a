/*
 * The notice is stored in the mail data first, so the clover mail is kept even when no window
 * manager or main window is present. The window is then asked to add it without being given the
 * mail itself.
 */
using UnityEngine;
using zillionaire.module.main;
using protocol;

using Phoenix.Core;
namespace zillionaire.module.main
{
    /// <summary>
    /// Stores incoming clover mail from a friend and shows its row with the mail count.
    /// </summary>
    public class S2CSendCloverNoticeHandler : IMessageHandler
    {

        public S2CSendCloverNoticeHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CSendCloverNotice rsp = (S2CSendCloverNotice)receiverMessage.Base;

            DataModule.Instance().MyMailDAO.AddCloverMail(rsp.CloverMail);

            // The window manager is checked for null before use, so the notice can be handled
            // while no window manager exists.
            if (WindowManagerBeh.Instance() != null)
            {
                UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
                if (UIScript != null)
                {
                    UIScript.AddCloverMail();
                }
            }
        }

    }
}
