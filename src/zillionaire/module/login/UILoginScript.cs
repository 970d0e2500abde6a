/*
 * Runs the login screen. WindowLoginScript only makes login the default window when it awakes.
 * UILoginScript finds its panels by name when it awakes. Its handlers move between the
 * method-choice, login and mask panels and start either an SDK login or a direct connection. On
 * enable it resets the decoration, starts the login music and refills saved credentials. IpChange
 * sets the server target in GameBeh from the popup's choice.
 */
using System;
using UnityEngine;
using config;
using log;
using DTO;
using zillionaire.command;
using zillionaire.module.login;
using zillionaire.uicommon;
using zillionaire.module.shop;

/// <summary>
/// Sets WindowManagerBeh's default window to LOGIN when it awakes; the login field is not read
/// here.
/// </summary>
public class WindowLoginScript : AbsUIWindow
{
    public AbsUIWindow login;
    public override void OnAwake()
    {
        WindowManagerBeh.defaultWindow = Window.LOGIN;
    }
}

namespace zillionaire.module.login
{
    public class UILoginScript : AbsUIWindow
    {
        /// <summary>
        /// These are filled in OnAwake by GameObject.Find, which returns only active objects. Any
        /// of them that is inactive or misnamed at that point stays null.
        /// </summary>
        GameObject AccountInput;
        GameObject PasswordInput;
        GameObject LoginMethodPanel;
        GameObject LoginButton;
        GameObject LoginPanel;
        GameObject MaskPanel;
        GameObject PopupList;

		public GameObject Top;
		
		public GameObject Effect;

		public GameObject Bottom;

		public GameObject loginBg;
		
		public GameObject clearAccountBtn;

        public UIInput input;
        public UIPopupList pp;
        public UILabel version;

        public override void OnAwake()
        {
            AccountInput = GameObject.Find("AccountInput");
            PasswordInput = GameObject.Find("PasswordInput");
            LoginMethodPanel = GameObject.Find("LoginMethodPanel");
            LoginButton = GameObject.Find("LoginButton");
			LoginPanel = GameObject.Find("LoginPanel");
            MaskPanel = GameObject.Find("MaskPanel");
            PopupList = GameObject.Find("PopupList");
        }

        void Start()
        {
            TrackerSender.TutorialTracker("WelcomePage");
        }


        /// <summary>
        /// Swaps the method panel for the login panel with a scale tween, then fills in saved
        /// credentials if local data exists.
        /// </summary>
        void ClickNormalLogin()
        {
            LoginMethodPanel.SetActive(false);
            LoginPanel.SetActive(true);
            UICommon.SetTween(LoginPanel, TweenType.Scale);
            if (LoginModule.Instance().LocalDataExist())
            {
                LoginModule.Instance().SetLocalUserData();
            }
        }

        void CloseLoginMethod()
        {
            LoginMethodPanel.SetActive(false);
            MaskPanel.SetActive(false);
            LoginPanel.SetActive(false);
        }


        /// <summary>
        /// Uses SDK login only if the SDK switch has arrived and SDK login is enabled. Otherwise it
        /// starts a new connection.
        /// </summary>
        void ChooseMethodClick()
        {
            if (PlatformLoginModule.Instance().HasReceiveSDKSwitcher() && PlatformLoginModule.Instance().HasEnableSDKLogin())
            {
                Debug.Log("already connect use sdk relogin");
                SDKManager.Login();
            }
            else
            {
                Debug.Log("not connect , start to connect");
                GameBeh.Instance().StartConnection();
            }
        }

        void CloseLoginPanel()
        {
            LoginPanel.SetActive(false);
            MaskPanel.SetActive(false);
            LoginMethodPanel.SetActive(false);
        }

		/// <summary>
		/// The account name comes from the text of AccountInput's first child label, not from an
		/// input value. The password comes from the UIInput value. AccountLogin is set before
		/// StartConnection is called.
		/// </summary>
		void AccountLoginListener(){
			DataModule.Instance().MySelfDAO.UserName = AccountInput.transform.GetChild(0).GetComponent<UILabel>().text;
            DataModule.Instance().MySelfDAO.Pwd = PasswordInput.GetComponent<UIInput>().value;
            LoginModule.Instance().AccountLogin = true;
            GameBeh.Instance().StartConnection();
		} 

        /// <summary>
        /// Shows only the login background and hides the top, bottom and effect objects. The
        /// clear-account button follows the ClearAccountIsOpen flag.
        /// </summary>
        public override void OnMonoEnable()
        {
			loginBg.SetActive(true);
			
			Top.SetActive(false);
			Bottom.SetActive(false);
			Effect.SetActive(false);

			clearAccountBtn.SetActive(DataModule.Instance().MySelfDAO.ClearAccountIsOpen);
            GameBeh.Instance().PlayMainBackgroundMusic(config.Config.Instance().GetConfigStringValue("BGMLoginPage"),true);
            if (LoginModule.Instance().LocalDataExist())
			{
				LoginModule.Instance().SetLocalUserData();
			}
            // With a ClientVersion of "1.2.0" the label reads "v1.2.0".
            version.text = "v" + GameBeh.Instance().ClientVersion;
        }

        public override void OnMonoDisable()
        {
            // Unity's overloaded equality reports both an unassigned and a destroyed object as
            // null, so the background is hidden only while it still exists.
            if (loginBg != null)
            {
                loginBg.SetActive(false);                
            }
        }
		
	void ClearAccountListener(){
            // ClearAccountClose and ClearAccountConfirm are passed to the dialog as strings with
            // this gameObject, so renaming those methods means changing these strings too.
            WindowCommonUI.Instance().TipsTextSureCancleNoTitleAlert(transform,config.Config.Instance().GetTransateConfig("1000006").Description,gameObject,"ClearAccountClose","ClearAccountConfirm",string.Empty,config.Config.Instance().GetTransateConfig("2020017").Description,config.Config.Instance().GetTransateConfig("2020016").Description,false);
        }

    void ClearAccountClose(){
           WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
    }

    void ClearAccountConfirm(){
            // Logs out first, then pushes the login window, then closes the confirm dialog.
            LoginModule.Instance().LogOut();
            WindowManagerBeh.Instance().PushWindow(Window.LOGIN);
            WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
    }
		public void IpChange(){
      // The "Harlow" entry and each listed address entry set a fixed address with port 8083 and
      // isIP true. Each address entry uses the same text it shows as the address.
      if (PopupList.GetComponent<UIPopupList>().value.Equals("Harlow"))
      {
        GameBeh.Instance().ServerIP = "172.16.60.43";
        GameBeh.Instance().ServerPort = 8083;
        GameBeh.Instance().isIP = true;
      }
      else if (PopupList.GetComponent<UIPopupList>().value.Equals("203.0.113.10"))
      {
        GameBeh.Instance().ServerIP = "203.0.113.10";
        GameBeh.Instance().ServerPort = 8083;
        GameBeh.Instance().isIP = true;
      }
      else if (PopupList.GetComponent<UIPopupList>().value.Equals("203.0.113.11"))
      {
        GameBeh.Instance().ServerIP = "203.0.113.11";
        GameBeh.Instance().ServerPort = 8083;
        GameBeh.Instance().isIP = true;
      }
      else if (PopupList.GetComponent<UIPopupList>().value.Equals("203.0.113.12"))
      {
        GameBeh.Instance().ServerIP = "203.0.113.12";
        GameBeh.Instance().ServerPort = 8083;
        GameBeh.Instance().isIP = true;
      }
      else if (PopupList.GetComponent<UIPopupList>().value.Equals("203.0.113.13"))
      {
        GameBeh.Instance().ServerIP = "203.0.113.13";
        GameBeh.Instance().ServerPort = 8083;
        GameBeh.Instance().isIP = true;
      }
      else if (PopupList.GetComponent<UIPopupList>().value.Equals("172.16.60.77"))
      {
        GameBeh.Instance().ServerIP = "172.16.60.77";
        GameBeh.Instance().ServerPort = 8083;
        GameBeh.Instance().isIP = true;
      }
      else if (PopupList.GetComponent<UIPopupList>().value.Equals("172.16.60.47"))
      {
        GameBeh.Instance().ServerIP = "172.16.60.47";
        GameBeh.Instance().ServerPort = 8083;
        GameBeh.Instance().isIP = true;
      }
      else { 
			 GameBeh.Instance().ServerIP = PopupList.GetComponent<UIPopupList>().value;
             GameBeh.Instance().isIP = false;
		  }
		}    

		public void SetWindow()
		{
		}
		
		void TipsTextNoTitleMessageGold(string id)
		{
			// Alert callback; the id is ignored and the gold shop opens with true.
			ShopModule.Instance().EnterGold(true);
		}

		void TipsTextNoTitleMessageDiamond(string id)
		{
			// Same as the gold callback, but it opens the diamond shop.
			ShopModule.Instance().EnterDiamond(true);
		}

		void TipsTextNoTitleClose()
		{
			WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
		}

		void TipsTextSureCancleNoTitleAlertClose()
		{
			WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
		}

		void TipsTextNoTitleCloseBtnClose()
		{
			WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
		}

		void CloseAllAlert()
		{
			// Closes the alerts only if a WindowCommonUI instance exists.
			if(WindowCommonUI.Instance() != null)
			{
				WindowCommonUI.Instance().CloseAllAlert(true);
			}
		}
    }
}
