/*
 * Holds the platform login session as a lazily created singleton. The SDK callback writes account
 * name, pid, token, trigger, channel and feature switches into it, and the login flow reads them
 * back to build a protocol.LoginReq. FillLoginReq picks the request shape from enableZLLogin. SDK
 * mode sends the pid and token received from the platform, while the other path reuses or creates
 * a local account stored in DataModule. GetPID follows the same switch, so order and analytics
 * calls report the same identity as the login request. SetInGame(false) also clears the
 * switch-received flag, which ties that flag to one in-game session.
 */
using UnityEngine;

/// <summary> 平台登录处理 </summary>
public class PlatformLoginModule
{
    public PlatformLoginModule()
    {
    }

    /// <summary> 记录登录账号 </summary>
    public string name = string.Empty;

    /// <summary> 记录pid </summary>
    public string pid = string.Empty;

    /// <summary> 记录token </summary>
    public string token = string.Empty;

    /// <summary> 记录触发登录操作 </summary>
    public string trigger = string.Empty;

    /// <summary> 开关，启用sdk登陆 </summary>
    private bool enableZLLogin = true;

    /// <summary> vendor_id （iosid） </summary>
    private string idfv = string.Empty;

    /// <summary> ad_id idfa </summary>
    private string idfa = string.Empty;

    /// <summary> Mac 地址 </summary>
    private string mac = string.Empty;

    /// <summary> 是否在游戏界面 </summary>
    private bool inGame = false;
    /// <summary> zl debug 开关 </summary>
    private bool isZLDebug = false;

    /// <summary> cashier 服务器地址 </summary>
    private string cachierURL = "http://cashier.example/pay/create/appstore_zillionaire";

    /// <summary>
    /// Default channel id copied into every login request until the init callback replaces it with
    /// the value the platform reports.
    /// </summary>
    private string channel = "ios_zl";

    /// <summary>
    /// Section id sent to the cashier and with charge requests until SetSectionID replaces it.
    /// </summary>
    private string sectionID = "gs_1";

    /// <summary> sample server  url </summary>
    private string sampleURL = "http://c2.example/";

    /// <summary> 论坛开关 </summary>
    private bool isForumOn = false;
    /// <summary> 登出开关 </summary>
    private bool isLogoutOn = false;
    /// <summary> 反馈开关 </summary>
    private bool isFeedbackOn = false;
    /// <summary> 用户中心开关 </summary>
    private bool isUsercenterOn = false;

	// 标记收到平台的开关设置
	private bool hasReceiveSDKSwitcher = false;

    /// <summary>
    /// Created on the first Instance() call and never reset in this class, so every caller shares
    /// the same session fields.
    /// </summary>
    private static PlatformLoginModule loginModule = null;
    public static PlatformLoginModule Instance()
    {
        if (loginModule == null)
        {
            loginModule = new PlatformLoginModule();
        }
        return loginModule;
    }
	public bool HasReceiveSDKSwitcher(){
		return hasReceiveSDKSwitcher;
	}
	public void SetReceiveSDKSwitcher(bool receiveSDKSwitcher){
		hasReceiveSDKSwitcher = receiveSDKSwitcher;
	}

    /// <summary> 是否试玩账号 </summary>
    public bool IsTrial()
    {
		// Counts as a trial account when the name is null, empty or only whitespace; for example "
		// " trims to length 0 and returns true.
		return ((name == null) || (name.Length == 0) || (name.Trim().Length == 0));
    }
    /// <summary>
    /// 设置zl debug开启或者关闭
    /// </summary>
    public void SetZLDebug(bool isDebug) 
    {
        LogModule.Log("zl is debug : " + isDebug);
        this.isZLDebug = isDebug;
    }
    /// <summary>
    /// 获取zl debug是否开启
    /// </summary>
    public bool GetZLDebug() 
    {
        return this.isZLDebug;
    }
    /// <summary> 设置登录帐号 </summary>
    public void SetName(string name)
    {
        LogModule.Log("set name: " + name);
        this.name = name;
    }
    /// <summary> 获取登录帐号 </summary>
    public string GetName()
    {
        return this.name;
    }

    /// <summary> 设置pid </summary>
    public void SetPid(string pid)
    {
        LogModule.Log("set pid : " + pid);
        // A changed pid is only logged; the new value is stored either way.
        if (this.pid != pid)
        {
            LogModule.Log("pid not equal: old is :" + this.pid + " new is :" + pid);
        }
        this.pid = pid;
    }
    /// <summary> 设置token </summary>
    public void SetToken(string token)
    {
        LogModule.Log("set token");
        // A null or empty token is logged but still stored, so SDKLogin sends it as it is.
        if ((token == null) || (token.Length == 0))
        {
            LogModule.Log("token is empty");
        }
        this.token = token;
    }

    /// <summary> 设置trigger </summary>
    public void SetTrigger(string trigger)
    {
        LogModule.Log("set trigger: " + trigger);
        this.trigger = trigger;
    }
    /// <summary> 获取token </summary>
    public string GetToken()
    {
        return this.token;
    }
    /// <summary> 获取inGame </summary>
    public bool GetInGame()
    {
        return this.inGame;
    }
    /// <summary> 设置inGame </summary>
    public void SetInGame(bool isInGame)
    {
        this.inGame = isInGame;
		// Leaving the game forgets that platform switches were received, so the next session
		// starts with the flag false.
		if( false == isInGame ){
			hasReceiveSDKSwitcher = false;
		}
    }
    /// <summary> 获取渠道id </summary>
    public string GetChannel()
    {
        return this.channel;
    }

    /// <summary> 设置渠道id </summary>
    public void SetChannel(string channel)
    {
        Debug.Log("channel:" + channel);
        this.channel = channel;
    }

    /// <summary> 获取 服务器 URL </summary>
    public string GetSampleURL()
    {
        return this.sampleURL;
    }

    /// <summary> 设置服务器 URL </summary>
    public void SetSampleURL(string url)
    {
        this.sampleURL = url;
    }

    public void SetCachierURL(string url)
    {
        Debug.Log("cachier url:" + url);
        this.cachierURL = url;
    }

    public string GetCachierURL()
    {
        return this.cachierURL;
    }
    public void SetSectionID(string sectionID)
    {
        Debug.Log("sectionID : " + sectionID);
        this.sectionID = sectionID;
    }

    public string GetSectionID()
    {
        return this.sectionID;
    }
    /// <summary> 设置id_Fv </summary>
    public void SetIDFV(string idfv)
    {
        this.idfv = idfv;
    }

    /// <summary> 设置id_Fa </summary>
    public void SetIDFA(string idfa)
    {
        this.idfa = idfa;
    }

    /// <summary> 设置mac地址</summary>
    public void SetMac(string mac)
    {
        this.mac = mac;
    }

    /// <summary> getUUID </summary>
    public string GetUUID()
    {
        // Prefers the advertising id, then the MAC address, then Unity's device identifier; a null
        // or empty value falls through to the next source.
        if ((idfa != null) && (idfa.Length > 0))
        {
            Debug.Log("GetUUID idfa = " + idfa);
            return idfa;
        }
        else if (( mac != null) && (mac.Length > 0))
        {
            Debug.Log("GetUUID Mac = " + mac);
            return mac;
        }
        else
        {
            Debug.Log("GetUUID SystemInfo.deviceUniqueIdentifier" + SystemInfo.deviceUniqueIdentifier);
            return SystemInfo.deviceUniqueIdentifier;
        }
    }

    /// <summary>设置是否支持zl登录</summary>
    public void SetEnableZLLogin(bool enable)
    {
        this.enableZLLogin = enable;
    }

    /// <summary> 获取论坛开关 </summary>
    public bool GetForum()
    {
        return this.isForumOn;
    }

    /// <summary> 设置论坛开关 </summary>
    public void SetForum(bool isForumOn)
    {
        this.isForumOn = isForumOn;
    }

    /// <summary> 获取反馈开关 </summary>
    public bool GetFeedback()
    {
        return this.isFeedbackOn;
    }

    /// <summary> 设置反馈开关</summary>
    public void SetFeedback(bool isFeedbackOn)
    {
        this.isFeedbackOn = isFeedbackOn;
    }

    /// <summary> 获取登出开关 </summary>
    public bool GetLogout()
    {
        return this.isLogoutOn;
    }

    /// <summary> 设置登出开关</summary>
    public void SetLogout(bool isLogoutOn)
    {
        this.isLogoutOn = isLogoutOn;
    }

    /// <summary> 获取用户中心开关</summary>
    public bool GetUsercenter()
    {
        return this.isUsercenterOn;
    }

    /// <summary> 设置用户中心开关</summary>
    public void SetUsercenter(bool isUsercenterOn)
    {
        this.isUsercenterOn = isUsercenterOn;
    }

    /// <summary> 获取pid </summary>
    public string GetPID()
    {
		// With SDK login the platform pid is returned; otherwise the local user name stands in as
		// the pid, which matches what NOSDKLogin sends.
		if ( enableZLLogin ) {
			return pid;
		} else {
			return DataModule.Instance().MySelfDAO.UserName;
		}
    }

    /// <summary>
    /// Multiplies (byte + 1) over the 16 GUID bytes in a long, which wraps on overflow in the
    /// default unchecked context. It then subtracts the current tick count and formats the result
    /// as lowercase hex; a negative difference prints in its 16-digit two's-complement form.
    /// </summary>
    private string GenerateId()
    {
        long i = 1;
        foreach (byte b in System.Guid.NewGuid().ToByteArray())
        {
            i *= ((int)(b) + 1);
        }
        return string.Format("{0:x}", i - System.DateTime.Now.Ticks);
    }

    private protocol.LoginReq NOSDKLogin()
    {
        Debug.Log("use nosdk login");
        // When a local account exists or an account login is in progress, the stored user name is
        // reused as both Name and Pid.
        if( zillionaire.module.login.LoginModule.Instance().LocalDataExist () || zillionaire.module.login.LoginModule.Instance().AccountLogin)
        {
          protocol.LoginReq req = new protocol.LoginReq();
          req.Name = DataModule.Instance().MySelfDAO.UserName;
          req.Pid = DataModule.Instance().MySelfDAO.UserName;
          req.Action = string.Empty;
          req.Trigger = string.Empty;
          req.Token = string.Empty;
          req.Channel = channel;
          // Keeps havePwd true if it already was, and sets it when this is an account login.
          if(zillionaire.module.login.LoginModule.Instance ().havePwd||zillionaire.module.login.LoginModule.Instance().AccountLogin)
          {
               zillionaire.module.login.LoginModule.Instance().havePwd = true;
          }
          return req;
        }
        else
        {
           // With no stored account, a new id is generated and used as both Name and Pid. It is
           // saved with a fixed password in MySelfDAO, so the next start takes the branch above.
           zillionaire.module.login.LoginModule.Instance().havePwd = true;
          protocol.LoginReq req = new protocol.LoginReq();
          req.Name = GenerateId();
          req.Pid = req.Name;
          req.Action = string.Empty;
          req.Trigger = string.Empty;
          req.Token = string.Empty;
          req.Channel = channel;
          DataModule.Instance().MySelfDAO.UserName = req.Name;
          DataModule.Instance().MySelfDAO.Pwd = "123";
          return req;
        }
    }
	// 是否启用sdk登录
	public bool HasEnableSDKLogin(){
		return enableZLLogin;
	}
    private protocol.LoginReq SDKLogin()
    {
        Debug.Log("enable sdk login");
            // Name stays empty and the platform trigger goes into Action, leaving Trigger empty;
            // the account is identified in the request only by pid and token.
            protocol.LoginReq req = new protocol.LoginReq();
            req.Name = string.Empty;
            req.Action = trigger;
            req.Trigger = string.Empty;
            req.Pid = pid;
            req.Token = token;
            req.Channel = channel;
            return req;
    }
    /// <summary>
    /// In SDK mode this copies whatever pid, token and trigger are stored at the moment of the
    /// call, so the login callback must fill them first.
    /// </summary>
    public protocol.LoginReq FillLoginReq()
    {
        if (enableZLLogin)
        {
            return SDKLogin();
        }
        else
        {
            return NOSDKLogin();
        }
    }
}
