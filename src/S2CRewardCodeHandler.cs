/*
 * Handles the server's reply to a redemption code. A successful reply stores the returned mail,
 * and each known result shows the main window's redemption response with three translated texts
 * chosen for that result. The main window is looked up only if the window manager exists, and the
 * UI steps are skipped when no main window is found. The mail is stored either way.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;
using config;
using Phoenix.Core;

public class S2CRewardCodeHandler : IMessageHandler
{

    public S2CRewardCodeHandler()
    {
    }

    public void HandleMessage(AbsMessage Message)
    {

        ReceiverMessage receiverMessage = (ReceiverMessage)Message;
        S2CRewardCode rsp = (S2CRewardCode)receiverMessage.Base;

        

        UIMainScript UIScript = null;

        if (WindowManagerBeh.Instance() != null)
        {
            // GetWindow's result is cast directly, so it must be a UIMainScript or null; anything
            // else throws InvalidCastException.
            UIScript = (UIMainScript)WindowManagerBeh.Instance().GetWindow(Window.MAIN);
        }

        switch (rsp.Result)
        {
            case ResponseCode.OK:
                // The mail is stored before the UI call, so it is kept even when no main window is
                // open.
                DataModule.Instance().MyMailDAO.AddMail(rsp.MailDTO);
               
                if (UIScript != null)
                {
                    UIScript.RedemptioncodeRsp(Config.Instance().GetTransateConfig("1010011").Description,
                        Config.Instance().GetTransateConfig("1010012").Description,
                        Config.Instance().GetTransateConfig("1010010").Description);
                }
                break;

            // NO_THIS_CODE and REWARD_BEFORE share the first text key but differ in the other two.
            case ResponseCode.NO_THIS_CODE:

                if (UIScript != null)
                {
                    UIScript.RedemptioncodeRsp(Config.Instance().GetTransateConfig("1010014").Description,
                        Config.Instance().GetTransateConfig("1010020").Description,
                        Config.Instance().GetTransateConfig("1010019").Description); 
                }
                break;

            case ResponseCode.CODE_USED:

                if (UIScript != null)
                {
                    UIScript.RedemptioncodeRsp(Config.Instance().GetTransateConfig("1010017").Description,
                        Config.Instance().GetTransateConfig("1010018").Description, 
                        Config.Instance().GetTransateConfig("1010016").Description);
                }
                break;

            case ResponseCode.REWARD_BEFORE:

                if (UIScript != null)
                {
                    UIScript.RedemptioncodeRsp(Config.Instance().GetTransateConfig("1010014").Description, 
                        Config.Instance().GetTransateConfig("1010015").Description,
                        Config.Instance().GetTransateConfig("1010013").Description);
                }
                break;

            // Any other result code is ignored without feedback.
            default:
                break;
           
        }

       
    }

  
	
}
