/*
 * Controls an embed screen: it toggles five quality containers and three state panels, sets
 * per-quality new-card badges and a total badge, and forwards card details to one of three child
 * panel scripts. It also runs a page indicator of dots. SetPgaeListCount builds a map from page to
 * dot and SetCurrentPage highlights the mapped dot, so the count must be set before any page is
 * selected; until then the map is empty and page changes are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroEmbedScript : MonoBehaviour {

    public Transform embedCParent;
    public Transform embedBParent;
    public Transform embedAParent;
	public Transform embedAPParent;
	public Transform embedSParent;
    public GameObject embedPrefab;

    public GameObject panelLeft;

    public List<UISprite> embedBtnList;
    public List<UILabel> newCardPerQuality;
    public UILabel newCardCount;

    public GameObject EmbedPanel;
    public GameObject NotEmbedPanel;
    public GameObject NotHavePanel;

    public EmbedNotHaveScript embedNotHaveScript;
    public EmbedNotEmbedScript embedNotEmbedScript;
    public EmbedHaveScript embedHaveScript;

    public List<UISprite> pageList;
    public UILabel embedTipsInfo;
    Vector3 dragPanelPos = new Vector3(0f, 0f, 0f);
    Vector4 dragPanelClip = new Vector4(0f, 0f, 0f, 475f);

    /// <summary>
    /// Maps a page index to the dot shown for it; rebuilt by SetPgaeListCount and read by
    /// SetCurrentPage.
    /// </summary>
    List<int> pageIdx = new List<int>();

    /// <summary>
    /// Hides all five quality containers at once; nothing in this class turns them back on.
    /// </summary>
    public void CloseAllParent()
    {
        embedCParent.gameObject.SetActive(false);
        embedBParent.gameObject.SetActive(false);
        embedAParent.gameObject.SetActive(false);
		embedAPParent.gameObject.SetActive(false);
		embedSParent.gameObject.SetActive(false);
    }

	public void SetPanelLeftActive (bool isActive){
		panelLeft.SetActive (isActive);
	}

    public void SetEmbedBtnList(List<string> embedBtnList)
    {
        // Loops over the argument's count, so it must not exceed the sprite list; sprites past the
        // argument keep their names.
        for (int i = 0; i < embedBtnList.Count; i++)
        {
            this.embedBtnList[i].spriteName = embedBtnList[i];
        }


    }

    /// <summary>
    /// idx picks the quality slot; the text is written even when the badge is hidden.
    /// </summary>
    public void SetNewCardPerQuality(bool isActive, string cardCount, int idx)
    {
        newCardPerQuality[idx].text = cardCount;
        newCardPerQuality[idx].gameObject.SetActive(isActive);
    }

    public void newCardCanEmbedCount(bool isActive,string cardCount)
    {
        newCardCount.text = cardCount;
        newCardCount.gameObject.SetActive(isActive);
    }

    public void SetEmbedPanelActive(bool isActive)
    {
        EmbedPanel.SetActive(isActive);
    }

    public void SetNotEmbedPanelActive(bool isActive)
    {
        NotEmbedPanel.SetActive(isActive);
    }

    public void SetNotHavePanelActive(bool isActive)
    {
        NotHavePanel.SetActive(isActive);
    }

    public void SetEmbedNotHaveInfo(
        string cardBg, 
        string cardOut,
        string cardPortrait,
        string cardQuality,
        string cardName,
        string propertyName
        )
    {
        embedNotHaveScript.SetCardInfo(cardBg, cardOut, cardPortrait, cardQuality, cardName);
        embedNotHaveScript.SetRewardName(propertyName);
    }

    public void SetEmbedNotEmbedInfo(
        string cardBg,
        string cardOut,
        string cardPortrait,
        string cardQuality,
        string cardName,
		string propertyName, 
        string tips,
        GameObject messageReceiver,
        string heroId,
        string funcName
        )
    {
        embedNotEmbedScript.SetCardInfo(cardBg, cardOut, cardPortrait, cardQuality, cardName);
        embedNotEmbedScript.SetRewardName(propertyName);
        embedNotEmbedScript.SetRewardTips(tips);
        embedNotEmbedScript.SetBtnScript(messageReceiver, heroId, funcName);
    }

    public void SetEmbedNotAlertInfo(string alertTitle, 
                                     string firstLine, 
                                     string secondLine, 
                                     string alertText, 
                                     string btnText,
                                     string btnLeftText)
    {
        embedNotEmbedScript.SetAlertInfo(alertTitle, firstLine, secondLine, alertText, btnText,btnLeftText);
    }

    public void SetEmbedHaveInfo(
        string cardBg,
        string cardOut,
        string cardPortrait,
        string cardQuality,
        string cardName,
		string propertyName, 
        string rewardStarLabel,
        List<string> starListOnHero,
        List<string> starListOnReward,
        List<string> rewardLabelList,
        List<string> rewardPropertyList,
        GameObject messageReceiver,
        string heroId,
        string funcName
        
        )
    {
        embedHaveScript.SetCardInfo(cardBg, cardOut, cardPortrait, cardQuality, cardName);
        embedHaveScript.SetRewardName(propertyName);
        embedHaveScript.SetRewardStarLabel(rewardStarLabel);
        embedHaveScript.SetStarList(starListOnHero);
        embedHaveScript.SetStarRewardList(starListOnReward, rewardLabelList);
        // The row count comes from starListOnReward.Count and is passed alongside
        // rewardPropertyList, so the two lists are sized against each other.
        embedHaveScript.SetRewardPropertyList(starListOnReward.Count, rewardPropertyList);
        embedHaveScript.SetBtnIdScript(messageReceiver, heroId, funcName);
    }

    public void SetTaskStarAnimation(List<string> canShowAnimationStars)//Star Animation
    {
        embedHaveScript.ShowCanStarAnimation(canShowAnimationStars);
    }

    public void PlayNotEmbedAnim()
    {
        embedNotEmbedScript.PlayNotEmbedPanelShowAnim();
    }

    public void PlayEmbedSuccessAnim(int pos, Transform embedCard)
    {
        embedNotEmbedScript.PlayEmbedSuccessAnim(pos, embedCard);
    }

    /// <summary>
    /// Shows the first count dots and hides the rest, then rebuilds pageIdx. Counts 1 to 5 each get
    /// a fixed order; any other count leaves pageIdx empty, so later SetCurrentPage calls return
    /// without change.
    /// </summary>
    public void SetPgaeListCount(int count)
    {
        for (int i = 0; i < pageList.Count; i++)
        {
            if (i < count)
            {
                pageList[i].gameObject.SetActive(true);
            }
            else
            {
                pageList[i].gameObject.SetActive(false);
            }
        }
        pageIdx = new List<int>();
        if (count == 1)
        {
            pageIdx.Add(0);
        }else if (count == 2)
        {
            pageIdx.Add(1);
            pageIdx.Add(0);
        }else if (count == 3)
        {
            pageIdx.Add(1);
            pageIdx.Add(0);
            pageIdx.Add(2);
        }else if (count == 4)
        {
            // For count 4, page 0 lights dot 3, page 1 dot 1, page 2 dot 0 and page 3 dot 2.
            pageIdx.Add(3);
            pageIdx.Add(1);
            pageIdx.Add(0);
            pageIdx.Add(2);
        }else if (count == 5)
        {
            pageIdx.Add(3);
            pageIdx.Add(1);
            pageIdx.Add(0);
            pageIdx.Add(2);
            pageIdx.Add(4);
        }

        // With one page or none, every dot is hidden again, overriding the loop above.
        if (count <= 1)
        {
            for (int i = 0; i < pageList.Count; i++)
            {
                pageList[i].gameObject.SetActive(false);
            }
        }
    }

    public void SetCurrentPage(int currentIdx)
    {
        // Pages past the map are ignored, which also covers an empty map.
        if (currentIdx >= pageIdx.Count)
        {
            return;
        }
        // Translates the page to its dot; e.g. with count 5, page 0 maps to dot 3 and page 4 to
        // dot 4.
        currentIdx = pageIdx[currentIdx];
        // Only the mapped dot gets the selected sprite; each other dot gets the plain one.
        for (int i = 0; i < pageList.Count; i++)
        {
            if (currentIdx == i)
            {
                pageList[i].spriteName = "Booklet_Icon_Point02";
            }
            else
            {
                pageList[i].spriteName = "Booklet_Icon_Point01";
            }
        }
        
    }

    public void SetEmbedTipsInfo(string embedTipsInfo)
    {
        this.embedTipsInfo.text = embedTipsInfo;
    }
}
