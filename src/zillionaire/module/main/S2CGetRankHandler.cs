/*
 * Handles a page of the overall ranking. On OK it records the total population and passes the page
 * start, population and users to the main window. It then tells MainModule the page start and how
 * many entries arrived. On NO_MORE_USER the window shows its no-rank state instead.
 */
using System;
using UnityEngine;
using protocol;
using zillionaire.module.main;
namespace zillionaire.module.main
{
    public class S2CGetRankHandler : IMessageHandler
    {

        public S2CGetRankHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CGetRank rsp = (S2CGetRank)receiverMessage.Base;


            UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();

            switch (rsp.ResultCode)
            {
                case ResponseCode.OK:
                    // Population is stored only when a main window is current; without one, the
                    // whole page is dropped.
                    if (UIScript != null)
                    {
                        MainModule.Instance().Population = rsp.Population;
                        UIScript.UpdateAllRank(rsp.From, rsp.Population, rsp.Users);
                        MainModule.Instance().ExcuteAllRank(rsp.From, rsp.Users.Count);
                    }
                    break;
                case ResponseCode.NO_MORE_USER:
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
