/*
 * Sends share requests through SDKManager.Share and passes the outcome on to delegates supplied by
 * the caller. One MonoBehaviour instance survives scene loads and is reachable through a static
 * accessor set in Awake. Each share method sends a channel key and the texts, then stores the
 * given success and failure delegates, replacing any earlier ones. SuccessCallback and
 * FailCallback call whichever delegate is stored, if there is one.
 */
using UnityEngine;



public class ShareManager : UnityEngine.MonoBehaviour
{
    public delegate void ShareFinishDelegate();
    public ShareManager.ShareFinishDelegate onSuccess;
    public ShareManager.ShareFinishDelegate onFail;
    private static ShareManager _instance;
    /// <summary>
    /// Instance returns null until Awake has run, and a later Awake replaces the stored instance.
    /// </summary>
    void Awake()
    {
        GameObject.DontDestroyOnLoad(gameObject);
        _instance = this;
    }
    public static ShareManager Instance()
    {
        return _instance;
    }

    public void SuccessCallback()
    {
        if (onSuccess != null)
            onSuccess();
    }
    public void FailCallback()
    {
       if(onFail!=null)
            onFail();
    }

    /// <summary>
    /// 分享到微信
    /// </summary>
    public void Share2WeChat(string message, string title, string description, ShareManager.ShareFinishDelegate onSuccess,ShareManager.ShareFinishDelegate onFail)
    {
        SDKManager.Share("sessionShare", message, title, description);
        this.onSuccess = onSuccess;
        this.onFail = onFail;
    }

    /// <summary>
    /// 分享到微信朋友圈
    /// </summary>
    public void Share2WeChatFriends(string message, string title, string description, ShareManager.ShareFinishDelegate onSuccess, ShareManager.ShareFinishDelegate onFail)
    {
        SDKManager.Share("timelineShare", message, title, description);
        this.onSuccess = onSuccess;
        this.onFail = onFail;

    }

    /// <summary>
    /// 分享到新浪微博
    /// </summary>
    public void Share2Weibo(string message, string title, string description, ShareManager.ShareFinishDelegate onSuccess, ShareManager.ShareFinishDelegate onFail)
    {
        SDKManager.Share("sinaShare", message, title, description);
        this.onSuccess = onSuccess;
        this.onFail = onFail;
    }
}
