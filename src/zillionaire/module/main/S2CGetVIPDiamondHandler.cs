/*
 * Handles the server's reply to claiming VIP diamonds. It stores the new diamond total, refreshes
 * the bottom bar and tells the main window that the claim succeeded.
 */
using protocol;
using DataAccess;
using config;

namespace zillionaire.module.main
{
    public class S2CGetVIPDiamondHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rev = (ReceiverMessage)Message;
            S2CGetVipDiamond rsp = (S2CGetVipDiamond)rev.Base;
            UIMainScript mainScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
            if (mainScript != null)
            {
                // The diamond total is saved only when the main window is current, so with another
                // window open this reply changes nothing.
                DataModule.Instance().MySelfDAO.Diamond = rsp.Diamond;
                mainScript.bottomAddScript.UpdateBottom();
                mainScript.AfterGetVIPDiamondSuccess(rsp.Diamond);
            }
        }
    }
}
