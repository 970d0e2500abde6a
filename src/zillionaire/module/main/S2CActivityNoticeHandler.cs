/*
 * Stores the key count and remaining activity from a server notice, then refreshes the activity
 * display of the main window. That window is found through GetWindow(Window.MAIN) rather than as
 * the current window. The UI step is skipped when the window manager or the main window is null.
 */
using UnityEngine;
using protocol;
using config;
using zillionaire.module.main;

namespace zillionaire.module.main
{
    public class S2CActivityNoticeHandler : IMessageHandler
    {
	    public S2CActivityNoticeHandler ()
	    {
	    }
	    
	    public void HandleMessage (AbsMessage Message)
	    {
            ReceiverMessage msg = (ReceiverMessage)Message;
            S2CActivityNotice response = (S2CActivityNotice)msg.Base;
            DataModule.Instance().MySelfDAO.KeyNum = response.KeyNum;
            DataModule.Instance().MySelfDAO.LeftActivity = response.LeftActivity;
            if (WindowManagerBeh.Instance() != null)
			{
                UIMainScript script = (UIMainScript)WindowManagerBeh.Instance().GetWindow(Window.MAIN);
			    if (script != null)
			    {
				    script.SetActivity();
			    }
			}
	    }
    }
}
