/*
 * Singleton logging front end. The first Instance call creates an empty log file under persistent
 * storage and registers LogHandler and ServerExceptionNoticeHandler with Logic. Log, LogWarning
 * and LogException stamp the text with the current time and always queue a LogMessage on Logic.
 * Depending on the public flags, Log can also echo to the Unity console, and Log and LogException
 * can pass a FileLogTask to AddAsynchTask, which appends to StandLogFile.
 */
using System;
using System.IO;
using UnityEngine;
using protocol;
/// <summary>
/// 日志模块，记录自己的日志输出，并进行显示
/// </summary>
/// 
public class LogModule : AbsAsynchModule
{
    /// <summary>
    /// A Singleton instance.
    /// </summary>
    private static LogModule instance = null;

    public static readonly string GameLog = "ZillionaireLog/";
    public static readonly string StandardLog = "StandardLog/";
    public static string LogPath = Path.Combine(Application.persistentDataPath, GameLog);

    LogHandler logHandler = new LogHandler();
    ServerExceptionNoticeHandler exceptionNoticeHandler = new ServerExceptionNoticeHandler();
    /// <summary>
    /// These flags start false, so by default Log only queues the LogMessage.
    /// </summary>
    public bool logInConsole = false;
    public bool logOnScreen = false;
    public bool log2File = false;
    string standLogFile;

    public static LogModule Instance()
    {
        if (instance == null)
        {
            instance = new LogModule();
        }
        return instance;
    }

    private LogModule()
    {
        // The path is persistentDataPath/ZillionaireLog/StandardLog/, followed by the value of
        // Utility.GetNowInSecond() as the file name.
        standLogFile = LogPath + StandardLog + Utility.GetNowInSecond();

        DirectoryInfo info = Directory.GetParent(standLogFile);

        if (!Directory.Exists(info.FullName))
        {
            Directory.CreateDirectory(info.FullName);
        }

        // File.Create truncates any existing file of that name. Closing the stream at once lets
        // FileLogTask reopen the file for appending.
        FileStream fs = File.Create(standLogFile);
        fs.Close();
        Logic.Instance().Register<LogMessage>(logHandler);

        Logic.Instance().Register<protocol.ExceptionNotice>(exceptionNoticeHandler);
    }

    public string StandLogFile
    {
        get { return standLogFile; }
    }

    protected override void StartOKCallback()
    {
        base.StartOKCallback();
        Debug.Log("LogModule Start!");
    }

    public override void Shutdown()
    {
        base.Shutdown();
        Debug.Log("LogModule over!");
    }

    public static void Log(String logInfo)
    {
        String info = AddLogTime(logInfo);
        if (Instance().logInConsole)
        {
            Debug.Log(info);
        }
        if (Instance().log2File)
        {
            Instance().AddAsynchTask(new FileLogTask(info, null, LogType.Log, null));
        }

        Logic.Instance().SendMessage(new LogMessage(info, String.Empty, LogType.Log));
    }

    /// <summary>
    /// Warnings go to neither the console nor the file; they only become a LogMessage.
    /// </summary>
    public static void LogWarning(String logInfo, String stackTrace)
    {
        String info = AddLogTime(logInfo);
        Logic.Instance().SendMessage(new LogMessage(info, stackTrace, LogType.Warning));
    }

    public static void LogException(string logInfo, string stackTrace)
    {
        String info = AddLogTime(logInfo);
        if (Instance().log2File)
        {
            // The file entry gets logInfo without the time prefix, while the queued message
            // carries the stamped text.
            Instance().AddAsynchTask(new FileLogTask(logInfo, stackTrace, LogType.Exception, null));
        }
        Logic.Instance().SendMessage(new LogMessage(info, stackTrace, LogType.Exception));
    }

    public static void LogAssert(bool condition, String exceptionInfo)
    {

    }

    static String AddLogTime(String logInfo)
    {
        // The format is the date, the 24-hour time and hundredths of a second, then a tab before
        // the text.
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ff") + "\t" + logInfo;
    }

}
