/*
 * Handles the server's notice that a serial gift bag task is finished. It records which serial
 * event finished and then tells the main window, if one exists.
 */
using protocol;
using config;
using DataAccess;

public class S2CSerialGiftBagTaskFinishedHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage Message)
    {
        ReceiverMessage rev = (ReceiverMessage)Message;
        S2CSerialGiftBagTaskFinished rsp = (S2CSerialGiftBagTaskFinished)rev.Base;
        // The serial id is saved before any window check, so MainModule knows it even without a
        // main window. rsp.ServerEventId must be a key in SerialEvents.
        zillionaire.module.main.MainModule.Instance().CurrentFinishedSerialId = DataModule.Instance().MySelfDAO.SerialEvents[rsp.ServerEventId];
        zillionaire.module.main.UIMainScript uimain = null;
        if (WindowManagerBeh.Instance() != null)
        {
            uimain = (zillionaire.module.main.UIMainScript)WindowManagerBeh.Instance().GetWindow(Window.MAIN);
            if (uimain != null)
            {
                uimain.SerialGiftBagTaskFinishedRsp();
            }
        }
    }
}
