/*
 * Handles the server's reply to claiming a serial gift bag. On success, it advances the stored
 * serial event for the current event to its configured next id. It then adds the returned mails
 * and refreshes the main window's tips. On failure, it only reports false to the main window. The
 * window updates are skipped when the main window is absent, but the data updates still happen.
 */
using protocol;
using config;
using DataAccess;

public class S2CGetSerialGiftBagHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage Message)
    {
        ReceiverMessage rev = (ReceiverMessage)Message;
        S2CGetSerialGiftBag rsp = (S2CGetSerialGiftBag)rev.Base;
        zillionaire.module.main.UIMainScript uimain = null;
        if (WindowManagerBeh.Instance() != null)
        {
            uimain = (zillionaire.module.main.UIMainScript)WindowManagerBeh.Instance().GetWindow(Window.MAIN);
        }
        if (rsp.Result == ResponseCode.OK)
        {
            // The lookup uses MainModule's CurrentEventId, so that id must still match the claimed
            // event when this reply arrives.
            string eventID = DataModule.Instance().MySelfDAO.SerialEvents[zillionaire.module.main.MainModule.Instance().CurrentEventId];
            // The config entry for the current serial id gives the next id, which then replaces
            // the old one in the map.
            string nextEventID = config.Config.Instance().GetServerEventSerialEvent(eventID).NextID ;
            DataModule.Instance().MySelfDAO.SerialEvents[zillionaire.module.main.MainModule.Instance().CurrentEventId] = nextEventID ;
            foreach (MailDTO mail in rsp.Mails)
            {
                DataModule.Instance().MyMailDAO.AddMail(mail);
            }
            if (uimain != null)
            {
                uimain.GetSerialGiftBagRsp(true);
                uimain.SetActivityTip();
                uimain.SetLeftButtonTip();
            }
        }
        else
        {
            if (uimain != null)
            {
                uimain.GetSerialGiftBagRsp(false);
            }
        }
    }
}
