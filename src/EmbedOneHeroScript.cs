/*
 * Displays one hero card on the embedding screen: its sprites, name, level, property text, stars,
 * embed symbol and an optional effect instance. SetCardStars holds the main logic. It clears the
 * star markers, then either reveals stars one at a time through InvokeRepeating of ActiveStar,
 * driven by the starIdx and starCount fields, or sets lit and gray stars at once and marks up to
 * canStarCount stars from idx onward. setAllWidgetAtlas swaps every sprite between the gray and
 * RGB atlas sets and restyles the property label to match.
 */
using UnityEngine;
using System.Collections.Generic;

using config;
using zillionaire.uicommon;

public class EmbedOneHeroScript : MonoBehaviour {

    /********** 卡片信息 **********/

    // 卡片背景
    public UISprite cardBg;
    // 卡片外框
    public UISprite cardOut;
    // 卡片品质
    public UISprite cardQuality;
    // 卡片等级
    public UISprite cardLevelSprite;

    // 卡片姓名
    public UILabel cardName;
    // 卡片等级
    public UILabel cardLevel;
    string cardNameContent;
    string cardLevelContent;

    // 卡片星级
    public List<UISprite> starsList;
    /// <summary>
    /// These fields track the staggered star reveal: ActiveStar shows starsList[starIdx] and stops
    /// once starIdx reaches starCount.
    /// </summary>
    int starIdx = 0;
    int starCount = 0;
    /// <summary>
    /// These markers match starsList by index and are switched on for stars at index idx or above,
    /// up to canStarCount of them.
    /// </summary>
    public List<GameObject> canStarAnim;

    // 可镶嵌符号
    public UISprite embedBtn;
    public UISprite embedOut;

    // 卡片属性
    public UILabel cardProperty;
    string cardPropertyContent;

    // 卡片头像
    public UISprite cardPortrait;

    // 星级背景
    public UISprite starBg;

    /********** 卡片所用图集 **********/
    // 英雄页普通
    public UIAtlas heroRGBAtlas;
    // 英雄页变灰
    public UIAtlas heroGrayAtlas;
    // 主界面普通
    public UIAtlas mainRGBAtlas;
    // 主界面变灰
    public UIAtlas mainGrayAtlas;
    // 特效普通
    public UIAtlas specialRGBAtlas;
    // 特效变灰
    public UIAtlas specialGrayAtlas;
    // 卡牌扩展图集普通
    public UIAtlas cardSpecialRGBAtlas;
    // 卡牌扩展图集变灰
    public UIAtlas cardSpecialGrayAtlas;

    // embedId
    public string embedId;
    // 镶嵌位置
    public int pos;

    public Transform uvParent;
    public Transform gfxParent;
    /// <summary>
    /// CreateGfx sets it once, and later calls keep the existing instance.
    /// </summary>
    public GameObject gfxInst;

    /// <summary> 设置卡片背景 </summary>
    public void SetCardBg(string cardBg, string cardOut, string cardQuality, string cardLevelSprite)
    {
        this.cardBg.spriteName = cardBg;
        this.cardOut.spriteName = cardOut;
        this.cardQuality.spriteName = cardQuality;

        // 设置品质外框的真实大小
        UIZillionaireCommon.SetSpriteTrueSize(this.cardQuality);
        this.cardLevelSprite.spriteName = cardLevelSprite;
    }

    /// <summary> 设置卡片名 </summary>
    public void SetCardName(string cardName)
    {
        this.cardName.text = cardName;
        cardNameContent = cardName;
    }

    /// <summary> 设置卡片等级 </summary>
    public void SetCardLevel(string cardLevel)
    {
        this.cardLevel.text = cardLevel;
        cardLevelContent = cardLevel;
        // The level label is hidden right after its text is set, while the label text and
        // cardLevelContent still hold the value.
        this.cardLevel.gameObject.SetActive(false);
    }

    /// <summary> 设置卡片是否存在 </summary>
    public void SetCardActive(bool isActive)
    {
        starBg.gameObject.SetActive(isActive);

        // 星级
        for (int i = 0; i < starsList.Count; ++i)
        {
            starsList[i].gameObject.SetActive(isActive);
        }
    }

    /// <summary> 激活星星 </summary>
    void ActiveStar() 
    {
        // The reveal needs 1 ≤ starCount ≤ starsList.Count so that the repeat stops before it
        // indexes past the list.
        starsList[starIdx].gameObject.SetActive(true);
        ++starIdx;
        
        if (starIdx == starCount)
        {
            // This stops the InvokeRepeating started in SetCardStars once the last star is shown.
            CancelInvoke("ActiveStar");
        }
    }

    /// <summary> 设置卡片可点星级 </summary>
    public void SetCardCanStarAnim(int count, int idx, string lightStar, string grayStar, bool isAnim, int canStarCount)
    {
        for (int i = 0; i < count; ++i)
        {
            // It only turns markers on, never off: for count 5, idx 2 and canStarCount 2,
            // canStarAnim[2] and canStarAnim[3] are activated.
            if (i >= idx && canStarCount > 0)
            {
                canStarAnim[i].SetActive(true);
                --canStarCount;
            }
        }
    }

    /// <summary> 设置卡片星级 </summary>
    public void SetCardStars(int count, int idx, string lightStar, string grayStar, bool isAnim, int canStarCount)
    {
        // All markers are cleared first because the non-animated branch below only switches
        // markers on.
        for (int i = 0; i < canStarAnim.Count; ++i )
        {
            canStarAnim[i].SetActive(false);
        }
        // 将上次的可点星级设置为false
        // 对点星动画的特殊处理,使用list是由于加星星会出delay
        starIdx = 0;
        // The animated path hides every star, then after 0.5 s shows one star every 0.2 s, so
        // count 3 finishes at about 0.9 s. No sprite names are set here, so stars keep whichever
        // lit or gray sprite they last had.
        if (isAnim)
        {
            for (int i = 0; i < starsList.Count; ++i)
            {
                starsList[i].gameObject.SetActive(false);
            }

            starCount = count;
            InvokeRepeating("ActiveStar", 0.5f, 0.2f);
        }
        else
        {
            for (int i = 0; i < count; ++i)
            {
                starsList[i].gameObject.SetActive(true);

                // Stars before idx are lit and the rest up to count are gray. For count 3, idx 1
                // and canStarCount 1, that gives one lit and two gray stars, and only index 1 gets
                // a marker.
                if (i < idx)
                {
                    starsList[i].spriteName = lightStar;
                }
                else
                {
                    starsList[i].spriteName = grayStar;
                    if (canStarCount > 0)
                    {
                        canStarAnim[i].SetActive(true);
                        --canStarCount;
                    }
                }
            }
            // Stars beyond count are hidden, so a card with fewer stars than the previous one
            // shows no extras.
            for (int i = count; i < starsList.Count; ++i)
            {
                starsList[i].gameObject.SetActive(false);
            }
        }

        // The star background width comes from config by star count, and any count other than 1 or
        // 2, including 0, uses the three-star length.
        if (count == 1)
        {
            starBg.width = Config.Instance().GetConfigIntValue("LengthOfOneStar");
        }
        else if (count == 2)
        {
            starBg.width = Config.Instance().GetConfigIntValue("LengthOfTwoStars");
        }
        else
        {
            starBg.width = Config.Instance().GetConfigIntValue("LengthOfThreeStars");
        }
    }

    /// <summary> 设置镶嵌可点显示情况 </summary>
    public void SetEmbedSymbol(bool canEmbed)
    {
        embedBtn.gameObject.SetActive(canEmbed);
        embedOut.gameObject.SetActive(canEmbed);
    }

    /// <summary> 设置卡片属性 </summary>
    public void SetCardProperty(string cardProperty)
    {
        this.cardProperty.text = cardProperty;
        cardPropertyContent = cardProperty;
    }

    /// <summary> 设置卡片头像 </summary>
    public void SetCardPortrait(string cardPortrait)
    {
        this.cardPortrait.spriteName = cardPortrait;
    }

    /// <summary> 设置星级背景 </summary>
    public void SetStarBg(string starBg, bool isActive)
    {
        this.starBg.spriteName = starBg;
        this.starBg.gameObject.SetActive(isActive);
    }

    /// <summary> 设置星级激活 </summary>
    public void SetStarActive(bool isActive, bool isAnim)
    {
        if (isAnim)
        {
            // The tween's starting x scale is set to zero before it is handed to
            // UICommon.SetTween, and the change stays on the component afterwards.
            starBg.GetComponent<TweenScale>().from.x = 0.0f;
            UICommon.SetTween(starBg.gameObject, TweenType.Scale);
        }
        starBg.gameObject.SetActive(isActive);

        // 星级
        for (int i = 0; i < starsList.Count; ++i)
        {
            starsList[i].gameObject.SetActive(isActive);
        }
    }

    /// <summary> 设置所有图集 </summary>
    public void setAllWidgetAtlas(bool isGray, string grayLabelTemplate, string rgbLabelTemplate)
    {
        // The level sprite is hidden in both modes.
        cardLevelSprite.gameObject.SetActive(false);
        if (isGray)
        {
            // Gray mode takes each widget's atlas from the gray set: card background and frame
            // from the card extension atlas, quality, level and star background from the effect
            // atlas, stars and embed symbol from main, and portrait from hero.
            cardBg.atlas = cardSpecialGrayAtlas;
            cardLevelSprite.atlas = specialGrayAtlas;
            cardOut.atlas = cardSpecialGrayAtlas;
            cardQuality.atlas = specialGrayAtlas;

            for (int i = 0; i < starsList.Count; ++i)
            {
                starsList[i].atlas = mainGrayAtlas;
            }

            embedBtn.atlas = mainGrayAtlas;
            embedOut.atlas = mainGrayAtlas;

            starBg.atlas = specialGrayAtlas;

            cardPortrait.atlas = heroGrayAtlas;

            // SetLabelLightWithGradiant applies the gray gradient, so gray sprites are paired with
            // gray text here.
            SetLabelLightWithGradiant(cardProperty);
        }
        else
        {
            cardBg.atlas = cardSpecialRGBAtlas;
            cardLevelSprite.atlas = specialRGBAtlas;
            cardOut.atlas = cardSpecialRGBAtlas;
            cardQuality.atlas = specialRGBAtlas;

            for (int i = 0; i < starsList.Count; ++i)
            {
                starsList[i].atlas = mainRGBAtlas;
            }

            embedBtn.atlas = mainRGBAtlas;
            embedOut.atlas = mainRGBAtlas;

            starBg.atlas = specialRGBAtlas;

            cardPortrait.atlas = heroRGBAtlas;

            // SetLabelGreyWithGradiant applies the orange-to-yellow gradient, so the RGB state
            // gets colored text.
            SetLabelGreyWithGradiant(cardProperty);
        }
    }

    // 设置按钮脚本
    public void SetButtonIdScript(GameObject messageReceiver, string id, string funcName)
    {
        // This needs a ButtonIdScript on the same GameObject; otherwise GetComponent returns null
        // and the assignments below throw.
        ButtonIdScript btnScript = GetComponent<ButtonIdScript>();
        btnScript.messageReceiver = messageReceiver;
        btnScript.id = id;
        btnScript.funcName = funcName;
    }

    /// <summary> 设置可镶嵌图标图集 </summary>
    public void SetEmbedBtnRgbAtlas(bool isRgbAtlas)
    {
        // It only switches to RGB, and false leaves the current atlas unchanged.
        if (isRgbAtlas)
        {
            embedBtn.atlas = mainRGBAtlas;
            embedOut.atlas = mainRGBAtlas;
        }
    }

    /// <summary> 生成gfx </summary>
    public void CreateGfx(GameObject gfx)
    {
        // At most one effect instance is created, and a different gfx prefab passed later is
        // ignored while gfxInst exists.
        if (gfxInst == null)
        {
            gfxInst = UICommon.CreatePrefabOri(gfxParent, gfx, "gfx");
            gfxInst.transform.localPosition = Vector3.zero;
            gfxInst.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// It sets an orange-to-yellow gradient with a dark brown effect color.
    /// </summary>
    public void SetLabelGreyWithGradiant(UILabel label)
    {
        label.ApplyGradient = true;
        label.ColorStart = new Color32(255, 163, 41, 255);
        label.ColorTo = new Color32(247, 255, 124, 255);
        label.effectColor = new Color32(79, 52, 30, 255);
    }

    /// <summary>
    /// It sets a gray gradient with a dark gray effect color.
    /// </summary>
    public void SetLabelLightWithGradiant(UILabel label)
    {
        label.ApplyGradient = true;
        label.ColorStart = new Color32(154, 154, 154, 255);
        label.ColorTo = new Color32(184, 184, 184, 255);
        label.effectColor = new Color32(54, 54, 54, 255);
    }
}
