/*
 * Applies a bag-extension response. It grows PackageSize by the configured ExtendPackageSize,
 * stores the server's diamond count and passes the same increment to the item window.
 */
using protocol;
using UnityEngine;
using zillionaire.module.item;

namespace zillionaire.module.item
{
    public class S2CExtendPackageHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rcvMsg = (ReceiverMessage)Message;
            S2CExtendPackage recvdItem = (S2CExtendPackage)rcvMsg.Base;

            // Adds to the current size rather than setting it, so a size of 40 plus a step of 10
            // gives 50.
            DataModule.Instance().MySelfDAO.PackageSize += config.Config.Instance().GetConfigIntValue("ExtendPackageSize");
            DataModule.Instance().MySelfDAO.Diamond = recvdItem.Diamond;

            UIItemScript obj = WindowManagerBeh.Instance().GetCurrentUIWindow<UIItemScript>();
            if (obj != null)
            {
                obj.ExtendRsp(config.Config.Instance().GetConfigIntValue("ExtendPackageSize"));
                obj.bottomAddScript.UpdateBottom();
            }

        }
    }
}
