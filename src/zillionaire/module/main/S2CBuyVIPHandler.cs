/*
 * Handles the server's reply to buying VIP. It stores the remaining VIP time and the VIP diamonds,
 * and then refreshes the main window if that is the current UI window.
 */
using protocol;
using config;

namespace zillionaire.module.main
{
    public class S2CBuyVIPHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rev = (ReceiverMessage)Message;
            S2CBuyVip rsp = (S2CBuyVip)rev.Base;
            
            // These values are saved before the window check, so the data is current even when the
            // main window is not shown.
            DataModule.Instance().MySelfDAO.VipLeftSeconds = rsp.LeftSecond;
            DataModule.Instance().MySelfDAO.VipDiamond = rsp.VipDiamond;

            UIMainScript mainScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
            if (mainScript != null)
            {
                mainScript.SwitchContent(true);
                mainScript.InitVIPDiamond(rsp.VipDiamond, rsp.LeftSecond);
                mainScript.UpdateVIPSpriteInMainScene(true);
                LogModule.Log("rsp.VipDiamond" + rsp.VipDiamond);
            }
        }
    }
}
