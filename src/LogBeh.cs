/*
 * Forwards Unity log output to LogModule while this component is enabled. Warnings go to
 * LogWarning, errors and exceptions to LogException, and other types are dropped. Registering
 * replaces any other log callback, and disabling clears it.
 */
using UnityEngine;

public class LogBeh : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

    //接受UnityEngine抛出来的异常信息
    void OnEnable()
    {
        Application.RegisterLogCallback(HandleLog);
    }

    void OnDisable()
    {
        // Remove callback when object goes out of scope
        Application.RegisterLogCallback(null);
    }

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        switch (type)
        {
            case LogType.Warning:
                LogModule.LogWarning(logString, stackTrace);
                break;

            case LogType.Error:
            case LogType.Exception:
                LogModule.LogException(logString, stackTrace);
                break;
            default:
                break;
        }
    }
}
