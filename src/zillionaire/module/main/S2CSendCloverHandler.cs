/*
 * Handles the reply to sending clover to a friend. The friend id held in
 * MainModule.GiveEnergyFriendId is added to the sent list and then passed to the main window.
 */
using UnityEngine;
using zillionaire.module.main;
using protocol;

using Phoenix.Core;
namespace zillionaire.module.main
{
    public class S2CSendCloverHandler : IMessageHandler
    {

        public S2CSendCloverHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CSendClover rsp = (S2CSendClover)receiverMessage.Base;

            DataModule.Instance().MyRankDAO.SendCloverUsers.Add(MainModule.Instance().GiveEnergyFriendId);

            UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();
            if (UIScript != null)
            {
                UIScript.GiveEnergyRsp(MainModule.Instance().GiveEnergyFriendId);
            }

        }

    }
}
