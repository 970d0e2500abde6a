/*
 * Keeps the newbie tutorial entry visible only while the tutorial is open and not finished,
 * checked each time the object is enabled. A click while a room scene is the current window shows
 * a centred tip with translated text.
 */
using UnityEngine;

//控制菜鸟教学菜单栏是否显示
public class NewPlayerUIScript : MonoBehaviour 
{
	void OnEnable()
    {
       // Turning itself off inside OnEnable keeps the entry hidden until something enables it
       // again, which runs the check once more.
       this.gameObject.SetActive(!DataModule.Instance().MySelfDAO.NewBieFinished && DataModule.Instance().MySelfDAO.NewbieIsOpen);
    }

    void OnClick()
   {
        if (WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>() != null && 
            !DataModule.Instance().MySelfDAO.NewBieFinished && DataModule.Instance().MySelfDAO.NewbieIsOpen)
        {
            string desc = config.Config.GetTranslateDescription("8010006");
            WindowCommonUI.Instance().TipsScreenCenter(this.transform, desc, false);
        }
   }
}
