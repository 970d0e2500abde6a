/*
 * Shows a user's detail info in the main window, or the window's server failure state when the
 * reply has no UserInfo. Nothing is stored in player data.
 */
using UnityEngine;
using zillionaire.module.main;
using protocol;

using Phoenix.Core;
namespace zillionaire.module.main
{
    public class S2CUserInfoDetailHandler : IMessageHandler
    {

        public S2CUserInfoDetailHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CUserInfoDetail rsp = (S2CUserInfoDetail)receiverMessage.Base;

            UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();

            if (rsp.UserInfo == null)
            {
                if (UIScript != null)
                {
                    UIScript.ServerFailed();
                }
                // Returns early so a null UserInfo is never passed to UserInfoDetailRsp.
                return;

            }

            
            if (UIScript != null)
            {
                UIScript.UserInfoDetailRsp(rsp.UserInfo);
            }
        }


    }

}
