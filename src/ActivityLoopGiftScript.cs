/*
 * Drives a panel for a chain of gift slots that reveals its rewards one after another. The setters
 * fill in the title, the texts, the state of the claim button and the gift slots. PlayRewardAnim
 * then schedules one PlayAnim call per reward, 0.3 seconds apart, through Invoke. Each PlayAnim
 * call reveals the slot at the shared idx counter and then advances it. A final call sends
 * "NextLoopGift" to the receiver given to PlayRewardAnim.
 */
using UnityEngine;
using System.Collections.Generic;
using config;
using zillionaire.uicommon;
using zillionaire.command;
using zillionaire.module.main;
using System;
using protocol;

public class ActivityLoopGiftScript : ActivityContentBase
{
    public UILabel loopGiftTitle;
    public UITexture loopGiftTitleBg;
    public UILabel describe1;
    public UILabel describe2;
    public UILabel getBtnText;
    public GameObject getBtn;
    public UIAtlas common0LightAtlas;
    public UIAtlas common0GrayAtlas;
    public List<GameObject> giftList;
    public List<UILabel> giftBackDescribeList;
    public List<UISprite> giftIconList;
    public List<UILabel> giftNameList;
    private GameObject messageReceiver;

    public List<UISprite> stamp;
    public GameObject anim;
    /// <summary>
    /// Index of the next slot that PlayAnim reveals. It indexes giftList, stamp and animParent
    /// together, so those lists must line up slot by slot.
    /// </summary>
    private int idx = 0;
    public List<Transform> animParent;

    public void SetLoopGift(string loopGiftTitle, string loopGiftTitleBg)
    {
        this.loopGiftTitle.text = loopGiftTitle;
        Debug.Log("Activities/" + loopGiftTitleBg);
		// Resources.Load returns null when no asset matches, and the as-cast then leaves the
		// texture empty.
		this.loopGiftTitleBg.mainTexture = Resources.Load("ActivitiesTexture/" + loopGiftTitleBg) as Texture;
    }

    public void SetDescribe(string describe1, string describe2)
    {
        this.describe1.text = describe1;
        this.describe2.text = describe2;
    }

    public void SetGetButtonInfo(string btnText, bool canGet)
    {
        this.getBtnText.text = btnText;
        // Disabling the collider stops clicks, and the atlas swap below grays the button when
        // canGet is false.
        BoxCollider bc = getBtn.GetComponent<BoxCollider>();
        if (bc != null)
        {
            bc.enabled = canGet;
        }
        UICommon.SetGOGrayOrLight(common0GrayAtlas, common0LightAtlas, getBtn.transform, !canGet);
    }

    public void SetGiftList(List<string> giftBackDescribeList, List<string> giftIconList, List<string> giftNameList,List<Vector2> iconSize)
    {
        // Only the count of giftIconList decides which slots are filled. The description, name and
        // size lists need at least that many entries. For example, 4 slots with 2 icons fill slots
        // 0 and 1 and hide slots 2 and 3.
        for (int i = 0; i < this.giftList.Count; i++)
        {
            if (i < giftIconList.Count)
            {
                this.giftList[i].SetActive(true);
                this.giftBackDescribeList[i].text = giftBackDescribeList[i];
                this.giftIconList[i].spriteName = giftIconList[i];
                // The configured scale multiplies the size and the int cast truncates the result,
                // so a 100x80 icon with scale 0.5 becomes 50x40.
                this.giftIconList[i].width = (int)(iconSize[i].x * Config.Instance().GetConfigDoubleValue("RewardSerialEventScale"));
                this.giftIconList[i].height = (int)(iconSize[i].y * Config.Instance().GetConfigDoubleValue("RewardSerialEventScale"));
                
                this.giftNameList[i].text = giftNameList[i];
            }
            else
            {
                this.giftList[i].SetActive(false);
            }
        }
    }

    public void SetAllIconTurn()
    {
        for(int i = 0; i < giftList.Count; i++)
        {
            // Slots without a CardTurnScript are skipped, and the rest show their front face.
            CardTurnScript cts = giftList[i].GetComponent<CardTurnScript>();
            if(cts != null)
            {
                cts.TurnCard("1");
            }
        }
    }

    public void PlayRewardAnim(int count, GameObject messageReceiver)
    {
        // With count 3, PlayAnim runs at 0, 0.3 and 0.6 seconds and NexLoopGift runs at 0.9
        // seconds, after the last reveal. idx is reset so the reveals start from slot 0.
        idx = 0;
        for (int i = 0; i < count; i++)
        {
            this.Invoke("PlayAnim", (float)(i * 0.3));
        }
        // The receiver is stored because NexLoopGift runs later through Invoke and cannot take
        // arguments.
        this.messageReceiver = messageReceiver;
        this.Invoke("NexLoopGift", (float)(count * 0.3));
    }

    private void NexLoopGift()
    {
        messageReceiver.SendMessage("NextLoopGift");
    }

    public void SetStampActive(bool isActive, int idx)
    {
        stamp[idx].gameObject.SetActive(isActive);
        // The stamp's Animation component is enabled together with its visibility, so a shown
        // stamp plays and a hidden one stops.
        stamp[idx].GetComponent<Animation>().enabled = isActive;
    }

    public void SetStampAnimFalse()
    {
        for (int i = 0; i < stamp.Count; i++)
        {
            stamp[i].GetComponent<Animation>().enabled = false;
        }
    }

    private void PlayAnim()
    {
        // Spawns the effect prefab under this slot's anchor and resets its local transform. It
        // then turns the card face up, shows the stamp and plays a sound whose name comes from
        // config.
        GameObject tween = UICommon.CreatePrefabOri(this.animParent[idx], this.anim, "anim");
        tween.transform.localPosition = Vector3.zero;
        tween.transform.localScale = Vector3.one;
        giftList[idx].GetComponent<CardTurnScript>().TurnCard("1");
        SetStampActive(true, idx);
        GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0029"));
        // Advancing idx here makes each delayed call handle the next slot.
        idx++;
    }
}
