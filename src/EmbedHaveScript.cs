/*
 * Drives the detail panel of a hero card on the embed screen, extending EmbedNotHaveScript with
 * star rows, reward icons, property texts and a star award animation. PlayStarAnim records which
 * hero star slots and reward slots take part. A coroutine then spawns one reward effect per
 * reward, and delayed Invoke calls light the hero stars, play a light effect, and create and later
 * destroy a UV effect. starAnimCollider is active from the start of this sequence until
 * DestroyCardUV ends it. cardPos, rewardPos and canStarTaskList are the state shared between
 * PlayStarAnim and the invoked methods.
 */
using com.calritra.util;
using config;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using zillionaire;
using zillionaire.command;
using zillionaire.module.data;
using zillionaire.uicommon;

public class EmbedHaveScript : EmbedNotHaveScript
{
    public UILabel rewardStarLabel;

    public List<UISprite> starRewardList;
    public List<UILabel> starDescribeList;
    public List<GameObject> startLightList;

    public List<UILabel> rewardPropertyList;
    public List<UISprite> starList;
    public UILabel level;
    public ButtonIdScript btnIdScript;

    public BoxCollider starBtn;
    public UISprite starText;
    public UISprite starBtnBg;
    public UIAtlas mainGrayAtlas;
    public UIAtlas mainRgbAtlas;

    public UISprite starBg;

    public GameObject EmbedRewardAnim;
    public GameObject StarRewardAnim;
    public GameObject CardAnim;

    public GameObject starOnRewardAnim;
    public GameObject starOnHeroAnim;

    public Transform starOnRewardParent;
    public Transform starOnHeroParent;

    /// <summary>
    /// starOnRewardPosList is indexed by a 1-based reward position minus one. starOnHeroPosList is
    /// indexed directly by the 0-based hero star slot.
    /// </summary>
    public List<Vector3> starOnRewardPosList;
    public List<Vector3> starOnHeroPosList;

    public GameObject lightEffectOnHero;
    public Transform lightEffectParent;
    /// <summary>
    /// PlayStarAnim sets these and the invoked methods read them later. A second PlayStarAnim
    /// before pending calls run replaces the lists those calls will use.
    /// </summary>
    private List<int> cardPos;
    private List<int> rewardPos;

    public Transform uvParent;
    public GameObject uvOnHero;
    private GameObject uvOnHeroInst;

    public List<string> canStarTaskList;

    public BoxCollider starAnimCollider;

    void Start ()
    {
    }

    public void SetRewardStarLabel(string rewardStarLabel)
    {
        this.rewardStarLabel.text = rewardStarLabel;
    }

    /// <summary>
    /// Slot i lights up when entry i is non-empty. canShowList must not be longer than
    /// startLightList, and slots past its count keep their state.
    /// </summary>
    public void ShowCanStarAnimation(List<string> canShowList)
    {
        for (int i = 0; i < canShowList.Count; i++)
        {
            if (!canShowList[i].Equals(string.Empty))
            {
                startLightList[i].SetActive(true);
            }
            else
            {
                startLightList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// The parameter starList, holding sprite names, shadows the field this.starList. The second
    /// loop clears reward entries up to the field's count, so starRewardList and starDescribeList
    /// must be at least that long. The checkmark sprite is sized 37x26 and any other sprite 31x31.
    /// </summary>
    public void SetStarRewardList(List<string> starList, List<string> starLabel)
    {
        for (int i = 0; i < starList.Count; i++)
        {
            starRewardList[i].gameObject.SetActive(true);
            starRewardList[i].spriteName = starList[i];

            starDescribeList[i].text = starLabel[i];

            if (starRewardList[i].spriteName.Equals("HreoUpgrade01_Icon_Checkmark"))
            {
                starRewardList[i].width = 37;
                starRewardList[i].height = 26;
            }
            else
            {
                starRewardList[i].width = 31;
                starRewardList[i].height = 31;
            }
        }

        for (int i = starList.Count; i < this.starList.Count; i++)
        {
            starRewardList[i].gameObject.SetActive(false);

            starDescribeList[i].text = string.Empty;
        }
    }

    /// <summary>
    /// The first loop fills by the list's count with a + prefix, and the second clears from endIdx
    /// onward. With endIdx 2 and three values, slots 0 and 1 keep their new text and slot 2 ends up
    /// empty.
    /// </summary>
    public void SetRewardPropertyList(int endIdx, List<string> rewardPropertyList)
    {
        for (int i = 0; i < rewardPropertyList.Count; i++)
        {
            this.rewardPropertyList[i].text = "+" + rewardPropertyList[i];
        }

        for (int i = endIdx; i < this.rewardPropertyList.Count; i++)
        {
            this.rewardPropertyList[i].text = string.Empty;
        }
    }

    public void SetStarList(List<string> starList)
    {
        for (int i = 0; i < starList.Count; i++)
        {
            this.starList[i].gameObject.SetActive(true);
            this.starList[i].spriteName = starList[i];
        }

        for (int i = starList.Count; i < this.starList.Count; i++) 
        {
            this.starList[i].gameObject.SetActive(false);
        }

        // The background width is read from config by star count. Any count other than 1 or 2,
        // including 0, uses the three-star length.
        if (starList.Count == 1)
        {
            starBg.width = Config.Instance().GetConfigIntValue("LengthOfOneStarInSecondary");
        } 
        else if (starList.Count == 2)
        {
            starBg.width = Config.Instance().GetConfigIntValue("LengthOfTwoStarsInSecondary");
        }
        else
        {
            starBg.width = Config.Instance().GetConfigIntValue("LengthOfThreeStarsInSecondary");
        }
    }

    /// <summary>
    /// idx is a 0-based slot in starList and rewardIdx a 0-based slot in starRewardList. It uses
    /// the same size rule as SetStarRewardList.
    /// </summary>
    public void SetStarHero(int idx, int rewardIdx, string starSprite, string starRewardSprite)
    {
        starList[idx].spriteName = starSprite;
        starRewardList[rewardIdx].spriteName = starRewardSprite;

        if (starRewardSprite.Equals("HreoUpgrade01_Icon_Checkmark"))
        {
            starRewardList[rewardIdx].width = 37;
            starRewardList[rewardIdx].height = 26;
        }
        else
        {
            starRewardList[rewardIdx].width = 31;
            starRewardList[rewardIdx].height = 31;
        }
    }

    public void SetLevel(string level)
    {
        this.level.text = level;
    }

    public void SetBtnIdScript(GameObject messageReceiver, string id, string funName)
    {
        btnIdScript.messageReceiver = messageReceiver;
        btnIdScript.id = id;
        btnIdScript.funcName = funName;
    }

    /// <summary>
    /// Disabling both turns off the collider and moves both sprites to the gray atlas.
    /// </summary>
    public void SetStarBtnEnable(bool isEnable)
    {
        starBtn.enabled = isEnable;
        if (isEnable)
        {
            starText.atlas = mainRgbAtlas;
            starBtnBg.atlas = mainRgbAtlas;
        }
        else
        {
            starText.atlas = mainGrayAtlas;
            starBtnBg.atlas = mainGrayAtlas;
        }
    }

    public void SetStarBg(string starBg)
    {
        this.starBg.spriteName = starBg;
    }

    public void SetStarBgActive(bool isActive)
    {
        starBg.gameObject.SetActive(isActive);
    }

    public void PlayEmbedAnim()
    {
        UICommon.SetTween(CardAnim, TweenType.Scale);
        UICommon.SetTween(EmbedRewardAnim, TweenType.Scale);
        UICommon.SetTween(StarRewardAnim, TweenType.Scale);
    }

    /// <summary>
    /// cardPos gets one consecutive hero slot per reward, starting after the card's existing stars.
    /// With 2 existing stars and rewardPos {1, 3}, cardPos is {2, 3}. Hero stars 2 and 3 then light
    /// up, and reward entries 0 and 2 get the checkmark.
    /// </summary>
    public void PlayStarAnim(int cardOriStarsCount, List<int> rewardPos, List<string> canStarTaskList)
    {
        starAnimCollider.gameObject.SetActive(true);

        List<int> cardPos = new List<int>();

        for (int i = cardOriStarsCount; i < rewardPos.Count + cardOriStarsCount; i++)
        {
            cardPos.Add(i); 
        }
        
        this.cardPos = cardPos;
        this.rewardPos = rewardPos;
        this.canStarTaskList = canStarTaskList;


        StartCoroutine(ShowStarPopUpAnimation(rewardPos));
    }

    IEnumerator ShowStarPopUpAnimation(List<int> rewardPos)
    {
        // Each pass spawns a reward effect, plays the sound and waits 0.3 s. It then schedules
        // PlayStarOnHero 0.6 s and the light effect 1 s after that moment. Each PlayStarOnHero
        // call processes the whole cardPos list.
        for (int i = 0; i < rewardPos.Count; i++)
        {
            GameObject tmpGO = UICommon.CreatePrefabOri(starOnRewardParent, starOnRewardAnim, "rewardAnim");
            tmpGO.transform.localPosition = starOnRewardPosList[rewardPos[i] - 1];

            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0052"));
            yield return new WaitForSeconds(0.3f);
            Invoke("PlayStarOnHero", 0.6f);
            Invoke("PlayLightEffectOnHero", 1f);
        }
        // Timed from the end of the last wait. With 2 rewards the loop ends at 0.6 s, the UV
        // effect appears at 2.1 s, and DestroyCardUV ends the sequence at 3.1 s.
        Invoke("CreateCardUV", 1.5f);
        Invoke("DestroyCardUV", 2.5f);
    }

    private void PlayStarOnHero()
    {
        for (int i = 0; i < cardPos.Count; i++)
        {

            GameObject tmpGOHero = UICommon.CreatePrefabOri(starOnHeroParent, starOnHeroAnim, "heroAnim");
            tmpGOHero.transform.localPosition = starOnHeroPosList[cardPos[i]];

        }
 
        // Takes the smaller count so neither list is over-read. PlayStarAnim builds both lists
        // with the same length.
        int endIdx = cardPos.Count > rewardPos.Count ? rewardPos.Count : cardPos.Count;
        
        for (int i = 0; i < endIdx; i ++) 
        {
            Debug.Log("pos:" + cardPos[i] + " : reward:" + rewardPos[i]);
            // Reward positions are 1-based, hence the minus one.
            SetStarHero(cardPos[i], rewardPos[i] - 1 , "Booklet_Icon_StarLight", "HreoUpgrade01_Icon_Checkmark");
        }
    }

    private void PlayLightEffectOnHero()
    {
        GameObject tmpGO = UICommon.CreatePrefabOri(lightEffectParent, lightEffectOnHero, "lightEffect");
        tmpGO.transform.localPosition = Vector3.zero;
    }

    private void CreateCardUV()
    {
        uvOnHeroInst = UICommon.CreatePrefabOri(uvParent, uvOnHero, "uvHero");
        uvOnHeroInst.transform.localPosition = Vector3.one;
    }

    private void DestroyCardUV() 
    {
        if (uvOnHeroInst != null) 
        {
            Destroy(uvOnHeroInst);
        }
        // Clearing the reference means a later call finds nothing to destroy but still hides the
        // collider.
        uvOnHeroInst = null;
        starAnimCollider.gameObject.SetActive(false);
    }
}
