/*
 * Handles the server's reply to a login attempt. On success it sends a description of the client
 * and device to the server, then asks for the user's data. Each failure code is only written to
 * the log.
 */
using protocol;
using UnityEngine;
using zillionaire.module.dto;

namespace zillionaire.module.login
{
    public class LoginRspHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            // Both casts throw InvalidCastException unless the message is a ReceiverMessage whose
            // Base is a LoginRsp.
            ReceiverMessage myM = (ReceiverMessage)Message;
            LoginRsp p = (LoginRsp)myM.Base;

            switch (p.LoginStatus)
            {
                case ResponseCode.OK:
                    C2SSystemInfo req = new C2SSystemInfo();
                    // Each text field is passed through SetNullString with "Empty" as the second
                    // argument, so every field gets the same fallback treatment.
                    req.ClientVersion = Utility.SetNullString(GameBeh.Instance().ClientVersion, "Empty");
                    req.Email = Utility.SetNullString(PlatformLoginModule.Instance().GetName(), "Empty");
                    req.Mac = Utility.SetNullString(PlatformLoginModule.Instance().GetUUID(), "Empty");
                    req.Source = Utility.SetNullString(GameBeh.Instance().Source, "Empty");
                    req.System = Utility.SetNullString(SystemInfo.operatingSystem, "Empty");
                    req.SystemVersion = Utility.SetNullString(SystemInfo.deviceModel, "Empty");
                    req.Telephone = string.Empty;
                    req.Device = Utility.SetNullString(SystemInfo.deviceName, "Empty");
                    // Built from the current screen size, so a 1920 by 1080 screen gives
                    // "1920x1080".
                    req.DeviceResolution = Screen.width + "x" + Screen.height;
                    Debug.Log(req);
                    Net.Instance().SendChannelMessage(req, C2SSystemInfo.GetProtocolType());
                    // The user-data request goes out after the system-info message on the same
                    // channel.
                    LoadUserInfoReq loadReq = new LoadUserInfoReq();
                    Net.Instance().SendChannelMessage(loadReq, LoadUserInfoReq.GetProtocolType());
                    break;
                case ResponseCode.PWD_WRONG:
                    // Failure codes are only logged here; this handler shows nothing to the
                    // player.
                    LogModule.Log("PWD_WRONG!!!");
                    break;
                case ResponseCode.NO_USER:
                    LogModule.Log("NO_USER!!!");
                    break;
                case ResponseCode.PWD_EXCEPTION:
                    LogModule.Log("PWD_EXCEPTION!!!");
                    break;
                case ResponseCode.SERVER_FAILED:
                    LogModule.Log("ServerFailed!!!");
                    break;
                // Any other status is ignored without logging.
                default:
                    break;
            }
        }
    }
}
