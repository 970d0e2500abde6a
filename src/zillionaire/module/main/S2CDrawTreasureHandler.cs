/*
 * Applies a treasure-draw result. The key and diamond totals are overwritten and the reward mail
 * is added. If the mail list then exceeds the MaxMailSize config value, the oldest mail is
 * deleted. When the main window is current, it first drops the deleted mail, then shows the draw
 * result and refreshes its bottom bar.
 */
using UnityEngine;
using protocol;

namespace zillionaire.module.main
{
    public class S2CDrawTreasureHandler : IMessageHandler
    {
        public S2CDrawTreasureHandler ()
        {
        }
        
        public void HandleMessage (AbsMessage Message)
        {
            //提示UI，显示一条邮件
            ReceiverMessage msg = (ReceiverMessage)Message;
            S2CDrawTreasure response = (S2CDrawTreasure)msg.Base;
            DataModule.Instance ().MySelfDAO.KeyNum = response.KeyNum;
            DataModule.Instance ().MySelfDAO.Diamond = response.Diamond;
            DataModule.Instance ().MyMailDAO.AddMail (response.Mail);
	    Debug.LogWarning("receiveId  " + response.Mail.Id);
            string removeId = string.Empty;
            // At most one mail is removed per response. For example, with MaxMailSize 50, a list
            // of 51 after AddMail drops back to 50.
            if (DataModule.Instance ().MyMailDAO.GetMailList().Count > config.Config.Instance ().GetConfigIntValue("MaxMailSize"))
            {
                removeId = DataModule.Instance ().MyMailDAO.DeleteOldMail ();
		Debug.LogWarning("removeId  " + removeId);
            }

            UIMainScript script = WindowManagerBeh.Instance ().GetCurrentUIWindow<UIMainScript> ();
            if (script != null)
            {
                if (!removeId.Equals(string.Empty))
                {
                    script.DeleteOldMail (removeId);
                }
                script.DrawTreasureRsp (response.Mail, response.MissRewards);
                //更新按钮状态
                script.bottomAddScript.UpdateBottom();
            }
        }
    }
}
