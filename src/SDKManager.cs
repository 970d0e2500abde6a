/*
 * Bridges the game to the native platform layer on Android. Each sending call builds a SimpleJSON
 * object with an action, usually a component and sometimes a msg object. It passes the text to
 * toBifrost, which calls a static method on a Java class through Unity's AndroidJavaObject
 * wrapper. All sending calls except isExit ignore the returned string. The *IsOn queries ask the
 * Java side whether an action is allowed, and the init callback stores their answers in
 * PlatformLoginModule. Init tells the native side which game object and method to call back, and
 * that is how SDKCallBackScript.SDKCallBack receives results.
 */
using UnityEngine;

/// <summary> 用于客户端和平台sdk的连接，包含参数内容等 </summary>
public class SDKManager : MonoBehaviour
{

    /// <summary> 分享 </summary>
    public static void Share(string type, string message, string title, string description)
    {
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "share";
        jsonRsp["component"] = "shareSDK";
        jsonRsp["msg"] = new SimpleJSON.JSONClass();
        jsonRsp["msg"]["type"] = type;
        jsonRsp["msg"]["message"] = message;
        jsonRsp["msg"]["imageUrl"] = "http://share.example:8080/share/appstore/ttdfw.png";
        jsonRsp["msg"]["title"] = "天天斗富翁";
        jsonRsp["msg"]["url"] = "http://www.9game.cn/ttdfw/";
        jsonRsp["msg"]["description"] = description;
        Debug.Log("toJSON: " + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary> 评分 </summary>
    public static void Rate(string message, string title, string cancelTitle, string otherTitle)
    {
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "rate";
        jsonRsp["component"] = "common";
        jsonRsp["msg"] = new SimpleJSON.JSONClass();
        jsonRsp["msg"]["message"] = message;
        jsonRsp["msg"]["title"] = title;
        jsonRsp["msg"]["cancelTitle"] = cancelTitle;
        jsonRsp["msg"]["otherTitle"] = otherTitle;
        Debug.Log("toJSON: " + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary>
    /// Creates a new Java object on every call and returns whatever string the static Java method
    /// returns.
    /// </summary>
    private static string toBifrost(string msg)
    {
        LogModule.Log("toBifrost:" + msg);
        AndroidJavaObject JNI = new AndroidJavaObject("com.obdavik.unity.UnityApp");
        return JNI.CallStatic<string>("toBifrost", msg);
    }

    /// <summary>
    /// Uses the same bridge as toBifrost but returns a bool saying whether the named action is
    /// enabled.
    /// </summary>
    private static bool isBifrostActionAllowed(string action)
    {
        AndroidJavaObject JNI = new AndroidJavaObject("com.obdavik.unity.UnityApp");
        return JNI.CallStatic<bool>("isBifrostActionAllowed", action);
    }

    /// <summary>
    /// Only logs the incoming text.
    /// </summary>
    public void FromSDK(string info)
    {
        Debug.Log("get message from sdk " + info);
    }

    /// <summary> 初始化 </summary>
    public static void Init()
    {
        Debug.Log("platform init!");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "init";
        jsonRsp["component"] = "account";
        jsonRsp["msg"] = new SimpleJSON.JSONClass();
        // These are the game object and method names used for callbacks; renaming the receiver
        // object or SDKCallBackScript.SDKCallBack would stop callbacks from arriving.
        jsonRsp["msg"]["gName"] = "SDKCallBacker";
        jsonRsp["msg"]["mName"] = "SDKCallBack";
        Debug.Log("toJSON: " + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    // 通知平台sdk 游戏需要的大厅按钮
    public static void Register()
    {
        Debug.Log("platform register!");
        SimpleJSON.JSONClass platformJsonRegister = new SimpleJSON.JSONClass();
        // Sends only an action, with no component or msg.
        platformJsonRegister["action"] = "PlatformToolUnifyRegister";
        Debug.Log("toJSON: " + platformJsonRegister.ToString());
        toBifrost(platformJsonRegister.ToString());
    }

    /// <summary> 获取ZLLogin是否登录过</summary>
    public static bool isExit()
    {
        SimpleJSON.JSONClass isExitJSONRsp = new SimpleJSON.JSONClass();
        isExitJSONRsp["action"] = "isExit";
        isExitJSONRsp["component"] = "account";
        // True only when the Java side returns exactly the string "true"; the comparison is
        // case-sensitive.
        return toBifrost(isExitJSONRsp.ToString()).Equals("true");
    }
    /// <summary> 登录 </summary>
    public static void Login()
    {
        Debug.Log("platform login!");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "login";
        jsonRsp["component"] = "account";
        Debug.Log("toJSON: " + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary> 登出 </summary>
    public static void Logout()
    {
        Debug.Log("platform logout!");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "logout";
        jsonRsp["component"] = "account";
        Debug.Log("toJSON: " + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary> 请求chartBoost广告 </summary>
    public static void LoadChartBoost()
    {
        Debug.Log("LoadChartBoost");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "showInterstitial";
        jsonRsp["component"] = "chartBoost";
        Debug.Log("toJson:" + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary> 注册zcGAME用户信息 </summary>
    public static void LoadZCGAME()
    {
        Debug.Log("LoadZCGAME");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "setUserid";
        jsonRsp["component"] = "zcGame";
        jsonRsp["msg"] = new SimpleJSON.JSONClass();
        jsonRsp["msg"]["uid"] = DataModule.Instance().MySelfDAO.MyUserID;
        Debug.Log("toJson:" + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }
    /// <summary> 打开游戏中心界面 </summary>
    public static void LoadZLGameCenter()
    {
        Debug.Log("load renvozo game center");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "userCenter";
        jsonRsp["component"] = "account";
        Debug.Log("toJson:" + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary> SDK CPA注册 </summary>
    public static void APPCPARegister()
    {
        Debug.Log("AppCpa_Login");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "appCpaRegister";
        jsonRsp["component"] = "talkingdataCpa";
        jsonRsp["msg"] = new SimpleJSON.JSONClass();
        jsonRsp["msg"]["name"] = DataModule.Instance().MySelfDAO.NickName;
        jsonRsp["msg"]["uid"] = DataModule.Instance().MySelfDAO.MyUserID;
        Debug.Log("toJson:" + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }
    /// <summary> SDK CPA登录 </summary>
    public static void APPCPALogin()
    {
        Debug.Log("AppCpa_Login");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "appCpaLogin";
        jsonRsp["component"] = "talkingdataCpa";
        jsonRsp["msg"] = new SimpleJSON.JSONClass();
        // Uses GetPID, so in the login callback it has to run after SetPid to report the new
        // account.
        jsonRsp["msg"]["uid"] = PlatformLoginModule.Instance().GetPID();
        Debug.Log("toJson:" + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary> SDK CPA充值 </summary>
    public static void APPCPACharge(string orderid, string amount)
    {
        Debug.Log("load PlatformToolAppCpaPay");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        // Unlike the other calls, these fields sit at the top level with no component or msg
        // object.
        jsonRsp["action"] = "PlatformToolAppCpaPay";
        jsonRsp["userid"] = PlatformLoginModule.Instance().GetPID();
        jsonRsp["orderid"] = orderid;
        jsonRsp["amount"] = amount;
        Debug.Log("toJson:" + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary> pay </summary>
    public static void Charge(string productID, string sectionID)
    {
        // Looks the product up in MallConfig. Cash is the price times 100 truncated to int, and
        // gem is the configured count.
        config.MallConfig mallCfg = config.Config.Instance().GetMallConfig(productID);
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "charge";
        jsonRsp["component"] = "account";
        jsonRsp["msg"] = new SimpleJSON.JSONClass();
        jsonRsp["msg"]["cash"].AsInt = (int)(mallCfg.ConsumeNumber * 100);
        jsonRsp["msg"]["gem"].AsInt = mallCfg.Count;
        jsonRsp["msg"]["pid"] = PlatformLoginModule.Instance().GetPID();
        jsonRsp["msg"]["product_id"] = productID;
        jsonRsp["msg"]["sec"] = sectionID;
        jsonRsp["msg"]["uid"] = DataModule.Instance().MySelfDAO.MyUserID;
        // Removes every '#' from the mall name, so "#60 gems#" becomes "60 gems".
        jsonRsp["msg"]["unit"] = mallCfg.Name.Replace("#", string.Empty);
        Debug.Log("toSDK: " + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary> 进入游戏、角色升级之时调用，向平台设置用户信息 </summary>
    public static void SetUserInfo()
    {
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "setUserInfo";
        jsonRsp["component"] = "common";
        jsonRsp["msg"] = new SimpleJSON.JSONClass();
        jsonRsp["msg"]["id"] = DataModule.Instance().MySelfDAO.MyUserID;
        Debug.Log("id = " + DataModule.Instance().MySelfDAO.MyUserID);
        jsonRsp["msg"]["name"] = DataModule.Instance().MySelfDAO.NickName;
        Debug.Log("name = " + DataModule.Instance().MySelfDAO.NickName);
        jsonRsp["msg"]["level"] = DataModule.Instance().MySelfDAO.Level.ToString();
        Debug.Log("level = " + DataModule.Instance().MySelfDAO.Level.ToString());
        // vip is 1 while any VIP time remains, else 0. Level and balance are sent as strings, and
        // the section fields are the fixed "0" and "s0" whatever SetSectionID stored.
        jsonRsp["msg"]["vip"].AsInt = DataModule.Instance().MySelfDAO.VipLeftSeconds > 0 ? 1 : 0;
        Debug.Log("vip = " + DataModule.Instance().MySelfDAO.VipLeftSeconds);
        jsonRsp["msg"]["sec"] = "0";
        jsonRsp["msg"]["sec_name"] = "s0";
        jsonRsp["msg"]["balance"] = DataModule.Instance().MySelfDAO.Diamond.ToString();
        Debug.Log("balance = " + DataModule.Instance().MySelfDAO.Diamond.ToString());
        Debug.Log("toSDK: " + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }

    /// <summary>反馈开关状态</summary>
    public static bool FeedBackIsOn()
    {
        // Asks the Java side whether the feedBack action is allowed; the init callback stores the
        // answer.
        bool IsOn = isBifrostActionAllowed("feedBack");
        Debug.Log("反馈按钮显示" + IsOn);
        return IsOn;
    }

    /// <summary>用户中心开关状态</summary>
    public static bool UserCenterIsOn()
    {
        bool IsOn = isBifrostActionAllowed("userCenter");
        Debug.Log("用户中心按钮显示" + IsOn);
        return IsOn;
    }

    /// <summary>切换用户按钮开关状态</summary>
    public static bool LogoutIsOn()
    {
        bool IsOn = isBifrostActionAllowed("logout");
        Debug.Log("切换用户按钮显示" + IsOn);
        return IsOn;
    }

    /// <summary>论坛开关状态</summary>
    public static bool ForumIsOn()
    {
        bool IsOn = isBifrostActionAllowed("openForum");
        Debug.Log("论坛" + IsOn);
        return IsOn;
    }

    /// <summary>论坛开</summary>
    public static void Forum()
    {
        // Sends the same openForum action that ForumIsOn checks.
        Debug.Log("platform Forum Open!");
        SimpleJSON.JSONClass jsonRsp = new SimpleJSON.JSONClass();
        jsonRsp["action"] = "openForum";
        jsonRsp["component"] = "account";
        Debug.Log("toJSON: " + jsonRsp.ToString());
        toBifrost(jsonRsp.ToString());
    }
}
