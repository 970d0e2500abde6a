/*
 * Task that appends one entry to LogModule's standard log file and then signals completion: the
 * log type name, the text and the stack trace, each on its own line.
 */
using System;
using System.IO;
using UnityEngine;
using LitJson;
using protocol;

public class FileLogTask : AbsAsynchTask
{
    String logInfo;
    String stackTrace;
    LogType type;

    public FileLogTask(String logInfo, String stack, LogType type, AsynchTaskDelegate taskDelegate)
        : base(taskDelegate)
    {
        this.logInfo = logInfo;
        this.stackTrace = stack;
        this.type = type;
    }

    public override void Execute()
    {
        if (logInfo != null)
        {
            StreamWriter sw = new StreamWriter(LogModule.Instance().StandLogFile, true);
            sw.WriteLine(type.ToString() + "\n" + logInfo + "\n" + stackTrace);
            sw.Close();
        }
        // Runs even when logInfo is null and nothing was written.
        Callback();
    }

}
