/*
 * Updates the stored counter for a recorded task type from a server notice.
 */
using zillionaire.component;
using UnityEngine;
using zillionaire.command;
using zillionaire.core;

namespace zillionaire.module.herocard
{
    public class S2CRecordTaskCounterNoticeHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rMessage = (ReceiverMessage)Message;
            protocol.S2CRecordTaskCounterNotice s2cRecordTaskCounterNotice = (protocol.S2CRecordTaskCounterNotice)rMessage.Base;

            // Only types already in RecordedTasks are updated; a notice for an unknown type is
            // ignored rather than added.
            if (DataModule.Instance().MyTaskDAO.RecordedTasks.ContainsKey(s2cRecordTaskCounterNotice.TaskType))
            {
                DataModule.Instance().MyTaskDAO.RecordedTasks[s2cRecordTaskCounterNotice.TaskType] =
                    s2cRecordTaskCounterNotice.TaskCounter;
            }
        }
    }
}
