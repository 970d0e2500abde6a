/*
 * Stores the draw refresh countdown from the server as hour-formatted text in
 * ItemModule.FlushTime.
 */
using protocol;
using UnityEngine;
using zillionaire.module.item;
using zillionaire.mgr;
using zillionaire.uicommon;


namespace zillionaire.module.item
{
    public class S2CFlushDrawTimeHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rcvMsg = (ReceiverMessage)Message;
            S2CFlushDrawTime recvdItem = (S2CFlushDrawTime)rcvMsg.Base;

            // At zero the countdown is reset to GetCdTime(0) and the item window's bottom bar is
            // redrawn. A nonzero value only updates the stored text and leaves the UI untouched.
            if (recvdItem.LeftSecond == 0)//每天0时刷新
            {
                UIItemScript obj = WindowManagerBeh.Instance().GetCurrentUIWindow<UIItemScript>();
                ItemModule.Instance().FlushTime = UICommon.GetCdTime(0, FormatTimeType.Hour);
                if (obj != null) obj.bottomAddScript.UpdateBottom();
            }
            else
            {
                ItemModule.Instance().FlushTime = UICommon.GetCdTime(recvdItem.LeftSecond, FormatTimeType.Hour);
            }
        }
    }
}
