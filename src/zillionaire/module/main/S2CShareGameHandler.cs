/*
 * Runs only when the reply carries a mail. The mail is stored, and the open main window is given
 * the whole mail list, not just the new mail. A success tip then appears at CurShareTransform, or,
 * when no transform is set, in the fight scene's centre tips if that scene exists.
 */
using UnityEngine;
using zillionaire.module.main;
using protocol;

using Phoenix.Core;
namespace zillionaire.module.main
{
    /// <summary>
    /// Stores the share reward mail (shown at once on an open main window) and tells the player
    /// where the share started.
    /// </summary>
    public class S2CShareGameHandler : IMessageHandler
    {

        public S2CShareGameHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CShareGame rsp = (S2CShareGame)receiverMessage.Base;


            // A reply without a mail does nothing at all, not even a tip.
            if (rsp.Mail != null)
            {
                DataModule.Instance().MyMailDAO.AddMail(rsp.Mail);
                if (WindowManagerBeh.Instance() != null)
                {
                    UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
                    if (UIScript != null)
                    {
                        UIScript.AddMail(DataModule.Instance().MyMailDAO.GetMailList());
                    }
                }

                //这里通过Transform判断分享的地方是在获取体力面板还是获取副本现场
                if (MainModule.Instance().CurShareTransform != null)
                {
                    Debug.LogWarning("MainModule.Instance().CurShareTransform != null");
                    WindowCommonUI.Instance().TipsSuccessAlert(MainModule.Instance().CurShareTransform, config.Config.Instance().GetTransateConfig("Share000005").Description, false);
                    // Cleared after use, so a later share reply without a new transform falls
                    // through to the fight scene branch.
                    MainModule.Instance().CurShareTransform = null;
                }
                else if (UIFightSceneBeh.Instance() != null)
                {
                    UIFightSceneBeh.Instance().commonUIPanelBeh.tipsCenter.Show(config.Config.Instance().GetTransateConfig("Share000005").Description);
                }

            }
        }

    }
}
