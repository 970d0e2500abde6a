/*
 * Base for messages, where GetMessageType returns the runtime type unless overridden.
 */
using System;

public abstract class AbsMessage
{
    public virtual Type GetMessageType()
    {
        return GetType();
    }
}
