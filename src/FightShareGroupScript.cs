/*
 * Row of share buttons on the settlement screen. Show makes it visible only when the local
 * player's data has sharing open, and Hide always hides it. Start wires the three buttons; each
 * sends the translated text for Share010002 with the literal strings "title" and "description" to
 * ShareManager. Any success requests the share gift through FightModule, while failures do
 * nothing.
 */
using UnityEngine;
using zillionaire.command;
using protocol;

public class FightShareGroupScript : MonoBehaviour {

    public UIButton btn_weChat;
    public UIButton btn_weChatMoment;
    public UIButton btn_weibo;

    GameObject shareCommonPanelPrefab;

    private string msg;
    private string title;
    private string des;

    public void Show()
    {
        if (DataModule.Instance().MySelfDAO.ShareIsOpen)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    void Start()
    {
        // Start runs once the object is first active, so the buttons are wired the first time Show
        // activates the group.
        EventDelegate.Add(btn_weChat.onClick, Share2WeChat);
        EventDelegate.Add(btn_weChatMoment.onClick, Share2WeChatMoment);
        EventDelegate.Add(btn_weibo.onClick, Share2Weibo);
    }

    private void FailWeChat()
    {
    }

    private void FailWeibo()
    {
    }

    private void SuccessAll()
    {
        Debug.LogWarning("MainModule.Instance().SetShareGiftReq();");
        FightModule.Instance().GetShareGiftReq();
    }

    private void Share2WeChat()
    {
        Debug.LogWarning("Share2WeChat");
        ShareManager.Instance().Share2WeChat(config.Config.Instance().GetTransateConfig("Share010002").Description, "title", "description",
            SuccessAll, FailWeChat);
    }

    private void Share2WeChatMoment()
    {
        Debug.LogWarning("Share2WeChatMoment");
        // The moment share reuses FailWeChat as its failure callback.
        ShareManager.Instance().Share2WeChatFriends(config.Config.Instance().GetTransateConfig("Share010002").Description, "title", "description",
            SuccessAll, FailWeChat);
    }

    private void Share2Weibo()
    {
        Debug.LogWarning("Share2Weibo");
        ShareManager.Instance().Share2Weibo(config.Config.Instance().GetTransateConfig("Share010002").Description, "title", "description",
            SuccessAll, FailWeibo);
    }
}
