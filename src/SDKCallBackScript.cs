/*
 * Receives JSON callbacks from the native platform layer and routes them by action. It also posts
 * cashier orders that lead into a platform charge. SDKCallBack updates PlatformLoginModule on init
 * and login and sends the game login request once per session. It shuts the game down on a failed
 * login or a successful logout, and passes share results to ShareManager. OrderReq is a coroutine:
 * it builds a bill from MallConfig and the login module and posts it to the cashier URL. On status
 * 0 it records the bill and calls SDKManager.SetUserInfo and then SDKManager.Charge.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using System;

public class SDKCallBackScript : MonoBehaviour
{
    /// <summary>
    /// Reused for every order; each successful cashier response overwrites its fields.
    /// </summary>
    private PlatformOrderRsp curOrderRsp = new PlatformOrderRsp();
    /// <summary> 1）im亮钻或者cashier亮钻  2）cashier直接购买 </summary>
    private string cashierName = string.Empty;
    // Use this for initialization
    void Start()
    {
        // Keeps this receiver alive across scene loads so native callbacks still find it.
        DontDestroyOnLoad(this.gameObject);
    }
    /// <summary> 平台回调 </summary>
    public void SDKCallBack(string backJson)
    {
        Debug.Log("callback:---" + backJson);
        JSONNode sdkCallBackNode = JSONNode.Parse(backJson);
        string action = (sdkCallBackNode["action"]);
        string status = (sdkCallBackNode["status"]);
        PlatformLoginModule loginModule = PlatformLoginModule.Instance();
        switch (action)
        {
            case "init":
                {
                    if (status.Equals("success"))
                    {
                        Debug.Log("init success!");
                    }
                    else
                    {
                        Debug.Log("init fail!");
                    }
                    // 记录论坛、反馈、登出 、用户中心开关信息
                    loginModule.SetForum(SDKManager.ForumIsOn());
                    loginModule.SetFeedback(SDKManager.FeedBackIsOn());
                    loginModule.SetLogout(SDKManager.LogoutIsOn());
                    loginModule.SetUsercenter(SDKManager.UserCenterIsOn());
                    // 需将渠道id传给服务器
                    loginModule.SetChannel(sdkCallBackNode["msg"]["channel"]);
                    break;
                }
            case "login":
                {
                    if (status.Equals("success"))
                    {
                        Debug.Log("login success!");
                        // The trigger stored is the action string itself, so SDKLogin later sends
                        // "login" in LoginReq.Action.
                        loginModule.SetTrigger(action);
                        loginModule.SetName(sdkCallBackNode["msg"]["name"]);
                        loginModule.SetPid(sdkCallBackNode["msg"]["pid"]);
                        loginModule.SetToken(sdkCallBackNode["msg"]["token"]);
                        // Runs after SetPid because APPCPALogin reads the pid through GetPID.
                        SDKManager.APPCPALogin();
                        Debug.Log("login set platform data");
                        // Only the first successful login of a session sends a request.
                        // SetInGame(true) is called before sending, so repeated callbacks skip
                        // this block until SetInGame(false) is called.
                        if (!loginModule.GetInGame() )
                        {
                            protocol.LoginReq req = PlatformLoginModule.Instance().FillLoginReq();
                            loginModule.SetInGame(true);
                            Debug.Log("send login req " + req.Name + " pid:" + req.Pid);
                            Net.Instance().SendMessage(req);
                        }
                    }
                    else if (status.Equals("fail"))
                    {
                        Debug.Log("login fail!");
                        GameBeh.Instance().Shutdown(true);
                    }
                    else
                    {
                        // Statuses other than success and fail only log and change no state.
                        Debug.Log("some other reason cause sdk login fail");
                    }
                    break;
                }
            case "logout":
                {
                    // 点击退出按钮，平台上走出登出流程后，也会回调这个注销账户的回调值
                    if (status.Equals("success"))
                    {
                        Debug.Log("logout : " + (string)sdkCallBackNode["status"]);
                        // Shutdown(true) runs only on success; a failed logout keeps the current
                        // session.
                        GameBeh.Instance().Shutdown(true);
                    }
                    else
                    {
                        Debug.Log("logout fail");
                    }
                    break;
                }
            case "charge":
                {
                    if (status.Equals("success"))
                    {
                        Debug.Log("charge success");
                    }
                    else
                    {
                        Debug.Log("charge fail!");
                    }
                    break;
                }
            case"share":
                {
                    if (status.Equals("success"))
                    {
                        ShareManager.Instance().SuccessCallback();
                        Debug.LogWarning("share success");
                    }
                    else if (status.Equals("fail"))
                    {
                        ShareManager.Instance().FailCallback();
                        Debug.LogWarning("share fail");
                    }
                    else if (status.Equals("cancel"))
                    {
                        // 玩家取消操作，不算做失败
                        Debug.LogWarning("share cancel");
                    }
                    break;
                }
            default:
                {
                    Debug.Log("callBack:---" + action);
                    break;
                }
        }
    }

    /// <summary>
    /// Must be started as a coroutine; nothing after the yield runs until the POST completes.
    /// </summary>
    public IEnumerator OrderReq(string productId)
    {
        LogModule.Log("orderReq product :" + productId);
        config.MallConfig mallCf = config.Config.Instance().GetMallConfig(productId);
        JSONClass jsonReq = new JSONClass();
        jsonReq["pid"] = PlatformLoginModule.Instance().GetPID();
        LogModule.Log("0****************" + jsonReq["pid"]);
        jsonReq["uid"] = DataModule.Instance().MySelfDAO.MyUserID;
        LogModule.Log("1****************" + jsonReq["uid"]);
        jsonReq["sec"] = PlatformLoginModule.Instance().GetSectionID();
        LogModule.Log("2****************" + jsonReq["sec"]);
        jsonReq["product_id"] = productId;
        LogModule.Log("3****************");
        // Count and price come from MallConfig. Cash is the price times 100 truncated to int, so a
        // price of 6 is sent as 600.
        jsonReq["product_cnt"].AsInt = mallCf.Count;
        LogModule.Log("4****************");
        jsonReq["cash"].AsInt = (int)(mallCf.ConsumeNumber * 100);
        LogModule.Log("5****************");
        jsonReq["channel"] = PlatformLoginModule.Instance().GetChannel();
        LogModule.Log("6****************" + jsonReq["channel"]);
        jsonReq["channel_id"].AsInt = 0;
        LogModule.Log("order reqest post:");
        WWWForm form = new WWWForm();
        // The whole bill travels as one form field holding the JSON text.
        form.AddField("bill_info", jsonReq.ToString());
        LogModule.Log("send post to cachier url " + PlatformLoginModule.Instance().GetCachierURL());
        WWW www = new WWW(PlatformLoginModule.Instance().GetCachierURL(), form);
        yield return www;
        string jsonRsp = www.text;
        if (jsonRsp != null)
        {
            LogModule.Log("rspData: " + jsonRsp);
            JSONNode rspJsonNode = JSONNode.Parse(jsonRsp);
            // Any status other than 0 only logs; no order data is stored and no charge starts.
            int status = rspJsonNode["s"].AsInt;
            //cashier返回说明：
            //0 成功
            //1 参数错误
            //11 游戏信息不存在
            //16 数据库错误
            if (status.Equals(0))
            //成功
            {
                curOrderRsp.s = rspJsonNode["s"].AsInt;
                curOrderRsp.bill.product_id = rspJsonNode["bill"]["product_id"];
                curOrderRsp.bill._id = rspJsonNode["bill"]["_id"];
                curOrderRsp.bill.cash = rspJsonNode["bill"]["cash"].AsInt;
                LogModule.Log("cashier order success!");
                // User info is sent to the platform before the charge request. Charge then looks
                // the product up in MallConfig again, using the product id that the cashier
                // returned.
                SDKManager.SetUserInfo();
                SDKManager.Charge(curOrderRsp.bill.product_id, PlatformLoginModule.Instance().GetSectionID());
            }
            else if (status.Equals(1))
            {
                LogModule.LogException("order req param has ex!", null);
            }
            else if (status.Equals(11))
            {
                LogModule.LogException("cashier not exist!", null);
            }
            else if (status.Equals(16))
            {
                LogModule.LogException("cashier dataBase error!", null);
            }
            else
            {
                LogModule.LogException("cashier back has ex!", null);
            }
        }
        else
        {
            LogModule.Log("order req response is null");
        }
    }
}
