/*
 * Handles a user rank reply. On OK it stores the population, sends the page to the main window and
 * reports the page start and size to MainModule, the same steps as the overall ranking handler.
 * NO_CUP shows the no-rank state.
 */
using System;
using UnityEngine;
using zillionaire.module.main;
using protocol;
namespace zillionaire.module.main
{
    public class S2CGetUserRankHandler : IMessageHandler
    {

        public S2CGetUserRankHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CGetUserRank rsp = (S2CGetUserRank)receiverMessage.Base;

            UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();


            switch (rsp.ResultCode)
            {
                case ResponseCode.OK:
                    if (UIScript != null)
                    {
                        MainModule.Instance().Population = rsp.Population;
                        UIScript.UpdateAllRank(rsp.From, rsp.Population, rsp.Users);
                        MainModule.Instance().ExcuteAllRank(rsp.From, rsp.Users.Count);
                    }
                    break;
                // Unlike NO_CUP, this code leaves the window untouched.
                case ResponseCode.NO_MORE_USER:
                    break;
                case ResponseCode.NO_CUP:
                    if (UIScript != null)
                    {
                        UIScript.NoRank();
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
