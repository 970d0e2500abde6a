/*
 * Drives a card-embedding popup on top of the card fields inherited from EmbedNotHaveScript. Its
 * setters fill the reward, alert and button text, PlayNotEmbedPanelShowAnim prepares the
 * unembedded view, and PlayEmbedSuccessAnim runs the success effect. The success effect is a
 * timeline of Invoke calls: PlayPathAnim at 1.0 s, DestroyMask at 1.27 s, PlayEmbedFallLight at
 * 1.37 s, CreateUV and ReSetEmbedSuccessAnim at 2.0 s, DestroyUV at 3.0 s and DestroyCollider at
 * 4.0 s. Those callbacks take no arguments, so PlayEmbedSuccessAnim stores the slot and card in
 * fields that they read later.
 */
using UnityEngine;
using System.Collections.Generic;

using config;
using zillionaire.uicommon;

public class EmbedNotEmbedScript : EmbedNotHaveScript {

    public UILabel rewardTips;
    public ButtonIdScript btnScript;
    public GameObject confirmEmbedPanel;
    /// <summary>
    /// ActiveBtnScript enables and disables this component, and ReSetEmbedSuccessAnim turns it back
    /// on at the end of the success sequence.
    /// </summary>
    public UIButtonMessage btnMessageScript;
    public GameObject confirmAlert;
    public UILabel alertTitle;
    public UILabel alertText;
    public UILabel alertConfirmFirstLine;
    public UILabel alertConfirmSecondLine;
    public UILabel alertBtnText;
    public UILabel alertBtnLeftText;
    public UIToggle alertToggle;

    public TweenScale playerCardAnim;
    public TweenScale embedRewardUpAnim;
    public TweenScale embedRewardTipsAnim;
    public TweenScale embedBtnAnim;
    public TweenAlpha embedRewardPanel;

    /// <summary>
    /// There is one controller per embed slot, indexed by slot number minus one, so slot 1 uses
    /// element 0.
    /// </summary>
    public List<RuntimeAnimatorController> controllerList;
    public GameObject propertyLight;
    public Animator animator;

    public GameObject embedFallLight;
    public Transform embedFallParent;
    /// <summary>
    /// These are the local positions for the fall light, indexed by slot number minus one in the
    /// same way as controllerList.
    /// </summary>
    public List<Vector3> embedFallPosList;

    // UV资源
    public GameObject cardUV;

    // 镶嵌第几位
    int embedFallPos;

    // 镶嵌的卡片
    Transform embedCard;

    // 碰撞器
    public BoxCollider starAnimCollider;
    /// <summary>
    /// It is hidden 1.27 s into the success sequence and shown again by ReSetEmbedSuccessAnim.
    /// </summary>
    public GameObject embedNotMask;
    /// <summary>
    /// CreateUV creates this instance under the embedded card, and it stays null until CreateUV has
    /// run.
    /// </summary>
    private GameObject uv;

	// Use this for initialization
	void Start () {
    }
	
    // 设置奖励文字
    public void SetRewardTips(string rewardTips)
    {
        this.rewardTips.text = rewardTips;
    }

    // 设置按钮event信息
    public void SetBtnScript(GameObject messageReceiver, string id, string funcName)
    {
        btnScript.messageReceiver = messageReceiver;
        btnScript.id = id;
        btnScript.funcName = funcName;
    }


    // 设置镶嵌界面激活
    public void SetConfirmEmbedPanelActive(bool isActive)
    {
        confirmEmbedPanel.SetActive(isActive);
    }

    // 激活按钮脚本
    public void ActiveBtnScript(bool isActive)
    {
        btnMessageScript.enabled = isActive;
    }

    // 设置提示框信息
    public void SetAlertInfo(string alertTitle, string alertConfirmFirstLine, string alertConfirmSecondLine, string alertText, string btnText, string btnLeftText)
    {
        this.alertTitle.text = alertTitle;
        this.alertText.text = alertText;
        this.alertConfirmFirstLine.text = alertConfirmFirstLine;
        this.alertConfirmSecondLine.text = alertConfirmSecondLine;
        this.alertBtnText.text = btnText;
        this.alertBtnLeftText.text = btnLeftText;
    }

    // 设置保存提示
    public void SetAlertToggle(bool isSelect)
    {
        alertToggle.value = isSelect;
    }

    // 播放镶嵌界面新出现动画
    public void PlayNotEmbedPanelShowAnim()
    {
        // 播放镶嵌卡片缩放动画
        UICommon.SetTween(playerCardAnim.gameObject, TweenType.Scale);
        // 播放镶嵌成功title动画
        UICommon.SetTween(embedRewardUpAnim.gameObject, TweenType.Scale);
        // 播放镶嵌成功文字动画
        UICommon.SetTween(embedRewardTipsAnim.gameObject, TweenType.Scale);
        // 播放镶嵌按钮动画
        UICommon.SetTween(embedBtnAnim.gameObject, TweenType.Scale);

        // 关闭镶嵌成功背景板的Alpha
        UICommon.DisableTween(embedRewardPanel.gameObject, TweenType.Alpha);

        // 关闭属性光芒
        propertyLight.SetActive(false);
    }

    // 镶嵌特效动画
    public void PlayEmbedSuccessAnim(int pos, Transform embedCard)
    {
        // 激活碰撞器
        starAnimCollider.gameObject.SetActive(true);
        // 播放镶嵌成功动画
        embedBtnAnim.gameObject.SetActive(false);
        // The button and tips objects stay hidden during the effect until ReSetEmbedSuccessAnim
        // reactivates both.
        embedRewardTipsAnim.gameObject.SetActive(false);
        propertyLight.SetActive(true);
        UICommon.SetTween(propertyLight, TweenType.Scale);
        UICommon.SetTween(propertyLight, TweenType.Alpha);
        UICommon.SetTween(embedRewardPanel.gameObject, TweenType.Alpha);

        // The animator is enabled after 1 s, and the controller assigned on the next line is in
        // place by then.
        Invoke("PlayPathAnim", 1.0f);
        // pos is 1-based, so pos 3 selects controllerList[2], while pos 0 or a pos beyond the list
        // count throws ArgumentOutOfRangeException.
        animator.runtimeAnimatorController = controllerList[pos - 1];

        // These are saved for PlayEmbedFallLight and CreateUV, which run later through Invoke and
        // cannot take parameters.
        embedFallPos = pos;
        this.embedCard = embedCard;

        Invoke("PlayEmbedFallLight", 1.37f);
        Invoke("CreateUV", 2.0f);
        Invoke("DestroyMask", 1.27f);
        // This call shares the 2.0 s mark with CreateUV; it deactivates this GameObject and
        // restores the mask, the hidden objects, the animator position and the button.
        Invoke("ReSetEmbedSuccessAnim", 2.0f);
        Invoke("DestroyUV", 3.0f);
        // The collider activated at the start stays up until 4 s, after every other scheduled
        // step.
        Invoke("DestroyCollider", 4.0f);
    }

    void PlayPathAnim()
    {
        animator.enabled = true;
    }

    // 镶嵌下落光
    void PlayEmbedFallLight()
    {
        GameObject embedFallLightInst = UICommon.CreatePrefabOri(embedFallParent, embedFallLight, "embedFallLight");
        embedFallLightInst.transform.localScale = Vector3.one;
        // It uses the same 1-based slot as the animator controller, so slot 2 places the light at
        // embedFallPosList[1].
        embedFallLightInst.transform.localPosition = embedFallPosList[embedFallPos - 1];
        // The sound name is looked up in Config under the key SE0051.
        GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0051"));
    }

    // 隐藏位于镶嵌碰撞器前面的Mask
    void DestroyMask()
    {
        embedNotMask.SetActive(false);
    }

    // 重置镶嵌成功Anim
    void ReSetEmbedSuccessAnim()
    {
        embedRewardPanel.alpha = 1.0f;
        animator.enabled = false;
        gameObject.SetActive(false);
        embedNotMask.SetActive(true);

        embedBtnAnim.gameObject.SetActive(true);
        embedRewardTipsAnim.gameObject.SetActive(true);

        // The animator's object goes back to a fixed local position so the next run starts from
        // the same place.
        this.animator.transform.localPosition = new Vector3(-180.0f, 40.0f, 0.0f);

        ActiveBtnScript(true);
    }

    void CreateUV()
    {
        uv = UICommon.CreatePrefabOri(embedCard, cardUV, "UV");
        uv.transform.localPosition = Vector3.zero;
        uv.transform.localScale = Vector3.one;
        cardUV.GetComponent<UIWidget>().depth = 30;
    }

    void DestroyUV()
    {
        // uv is null until CreateUV has run.
        if (uv != null)
        {
            Destroy(uv);
        }
    }

    void DestroyCollider()
    {
        starAnimCollider.gameObject.SetActive(false);
    }
}
