/*
 * Handlers that LogModule registers, plus the LogMessage they consume. LogHandler turns any
 * Exception or Error log into a tracker report and a reload of the login loading level.
 */
using System;
using UnityEngine;
using protocol;

internal class LogHandler : IMessageHandler
{
    public LogHandler()
    {
    }

    public virtual void HandleMessage(AbsMessage message)
    {
        // The cast assumes this handler receives only LogMessage; any other type throws
        // InvalidCastException.
        LogMessage msg = (LogMessage)message;

        if (msg.Type == LogType.Exception || msg.Type == LogType.Error)
        {
			TrackerSender.ExceptionTracker(msg.LogInfo + msg.StackTrace);

            // The window fields are reset after Shutdown and before LoadLevel, so they hold NULL
            // and LOGIN when the level loads.
            GameBeh.Instance().Shutdown(false);
            WindowManagerBeh.curWindow = Window.NULL;
            WindowManagerBeh.defaultWindow = Window.LOGIN;
            GameBeh.Instance().LoadLevel("MainLoadingLogin");
        }
    }

    private void PrintLogOnGUI(LogMessage logMessage)
    {
    }
}

internal class ServerExceptionNoticeHandler : IMessageHandler
{
    public ServerExceptionNoticeHandler()
    {
    }

    public virtual void HandleMessage(AbsMessage message)
    {
        ReceiverMessage receiverMessage = (ReceiverMessage)message;
        LogModule.Log(String.Empty);
    }
}

public class LogMessage : AbsMessage
{
    String logInfo;
    String stackTrace;
    LogType type;


    /// <summary>
    /// The defaults give an empty stack trace and LogType.Log.
    /// </summary>
    public LogMessage(String logInfo, String stack = "", LogType type = LogType.Log)
    {
        this.logInfo = logInfo;
        this.stackTrace = stack;
        this.type = type;
    }

    public String LogInfo
    {
        get { return logInfo; }
    }

    public String StackTrace
    {
        get { return stackTrace; }
    }

    public LogType Type
    {
        get { return type; }
    }
}
