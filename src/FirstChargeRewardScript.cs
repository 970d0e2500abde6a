/*
 * Fills a first-charge reward screen: two fixed texts, four reward tiles (card, diamond, gold and
 * item) that each have a front and a back object, the charge button's look and message, and a list
 * of stamps. Callers push strings straight into label texts and sprite names. The Set...Active
 * methods flip each front/back pair so that one side of the pair is visible. PlayAnim spawns the
 * anim prefab under animParent[idx] and then shows stamp[idx], so the two lists must line up by
 * index.
 */
using UnityEngine;
using System.Collections.Generic;
using zillionaire.uicommon;

public class FirstChargeRewardScript : MonoBehaviour
{
    public UILabel infoLabel;
    public UILabel talkLabel;

    public UILabel cardFrontLabel;
    public UISprite cardPortrait;
    public UISprite cardBg;
    public UISprite cardOut;
    public UILabel cardTitle;
    public UILabel cardDestribe;

    public UILabel diamondFrontLabel;
    public UISprite diamondIcon;
    public UILabel diamondTitle;
    public UILabel diamondDestribe;

    public UILabel goldFrontLabel;
    public UISprite goldIcon;
    public UILabel goldTitle;
    public UILabel goldDestribe;

    public UILabel itemFrontLabel;
    public UISprite itemIcon;
    public UILabel itemTitle;
    public UILabel itemDestribe;

    public UILabel buttonText;
    /// <summary>
    /// NGUI component whose functionName SetButtonMessage replaces, which changes the method the
    /// button's message calls.
    /// </summary>
    public UIButtonMessage buttonMessage;
    public GameObject chargeButton;
    public UIAtlas mainRgbAtlas;
    public UIAtlas mainGrayAtlas;
    public UISprite chargeBgSprite;
    public UILabel chargeBgLabel;

    public GameObject cardFront;
    public GameObject cardBack;

    public GameObject itemFront;
    public GameObject itemBack;

    public GameObject diamondFront;
    public GameObject diamondBack;

    public GameObject goldFront;
    public GameObject goldBack;

    /// <summary>
    /// Indexed in step with animParent; SetStampActive and PlayAnim use the same idx for both
    /// lists.
    /// </summary>
    public List<UISprite> stamp;

    public GameObject anim;
    public List<Transform> animParent;

    public void SetFixedText(string infoLabel, string talkLabel)
    {
        this.infoLabel.text = infoLabel;
        this.talkLabel.text = talkLabel;
    }

    /// <summary>
    /// The parameters shadow the fields of the same names, which is why every assignment goes
    /// through this.
    /// </summary>
    public void SetCard(string cardFrontLabel, string cardPortrait,
                        string cardBg, string cardOut,
                        string cardTitle, string cardDestribe)
    {
        this.cardFrontLabel.text = cardFrontLabel;
        this.cardPortrait.spriteName = cardPortrait;
        this.cardBg.spriteName = cardBg;
        this.cardOut.spriteName = cardOut;
        this.cardTitle.text = cardTitle;
        this.cardDestribe.text = cardDestribe;
    }

    public void SetDiamond(string diamondFrontLabel, string diamondIcon,
                           string diamondTitle, string diamondDestribe)
    {
        this.diamondFrontLabel.text = diamondFrontLabel;
        this.diamondIcon.spriteName = diamondIcon;
        this.diamondTitle.text = diamondTitle;
        this.diamondDestribe.text = diamondDestribe;
    }

    public void SetGold(string goldFrontLabel, string goldIcon, string goldTitle, string goldDestribe)
    {
        this.goldFrontLabel.text = goldFrontLabel;
        this.goldTitle.text = goldTitle;
        this.goldIcon.spriteName = goldIcon;

        this.goldDestribe.text = goldDestribe;
    }

    public void SetItem(string itemFrontLabel, string itemIcon,string itemTitle, string itemDescribe)
    {
        this.itemFrontLabel.text = itemFrontLabel;
        this.itemIcon.spriteName = itemIcon;
        this.itemTitle.text = itemTitle;
        this.itemDestribe.text = itemDescribe;
    }

    public void SetButtonText(string buttonText)
    {
        this.buttonText.text = buttonText;
    }

    public void SetButtonMessage(string funcName)
    {
        this.buttonMessage.functionName = funcName;
    }

    /// <summary>
    /// Active uses the full-colour atlas with an outlined label; inactive swaps in the gray atlas
    /// and drops the outline. Only these two visuals change here; no collider or button component
    /// is touched.
    /// </summary>
    public void SetChargeButtonActive(bool isActive)
    {

        if (isActive)
        {
            this.chargeBgSprite.atlas = mainRgbAtlas;
            this.chargeBgLabel.effectStyle = UILabel.Effect.Outline;
        }else
        {
            this.chargeBgSprite.atlas = mainGrayAtlas;
            this.chargeBgLabel.effectStyle = UILabel.Effect.None;
        }
    }

    /// <summary>
    /// One flag drives both objects, so front shown means back hidden and the reverse.
    /// </summary>
    public void SetCardActive(bool isFront)
    {
        this.cardFront.SetActive(isFront);
        this.cardBack.SetActive(!isFront);
    }

    public void SetItemActive(bool isFront)
    {
        this.itemFront.SetActive(isFront);
        this.itemBack.SetActive(!isFront);
    }

    public void SetDiamondActive(bool isFront)
    {
        this.diamondFront.SetActive(isFront);
        this.diamondBack.SetActive(!isFront);
    }

    public void SetGoldActive(bool isFront)
    {
        this.goldFront.SetActive(isFront);
        this.goldBack.SetActive(!isFront);
    }

    /// <summary>
    /// Shows stamp idx and enables its Animation component; an idx outside the list makes the
    /// indexer throw.
    /// </summary>
    public void SetStampActive(bool isActive,int idx)
    {
        this.stamp[idx].gameObject.SetActive(true);
        this.stamp[idx].GetComponent<Animation>().enabled = true;
    }

    /// <summary>
    /// Disables the Animation on every stamp but leaves each stamp's visibility as it is.
    /// </summary>
    public void SetStampAnimFalse()
    {
        for (int i = 0; i < stamp.Count; i++)
        {
            this.stamp[i].GetComponent<Animation>().enabled = false;
        }
    }

    public void PlayAnim(int idx)
    {
        // The spawned object is reset to zero local position and unit scale under animParent[idx],
        // so it sits at that parent's origin; the matching stamp is then shown.
        GameObject anitem = UICommon.CreatePrefabOri(animParent[idx], anim, "anim");
        anitem.transform.localPosition = Vector3.zero;
        anitem.transform.localScale = Vector3.one;
        SetStampActive(true,idx);
        
    }
}
