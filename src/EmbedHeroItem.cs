/*
 * Lays out a page of hero cards on the embed screen. The Inspector-assigned EmbedOneHeroScript
 * slots are mapped into embedHeroDict under 1-based positions, and SetEmbedHeroCardBgList fills
 * slot i+1 from entry i of many parallel lists. Per-position setters forward single updates to one
 * slot, and CreateGfx attaches one of three effect prefabs. allHeroIdList must be set before
 * filling, because only ids it contains are drawn. A card's EmbedHero state decides whether it
 * shows stars, its atlas, the embed symbol and whether it gets an effect.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using zillionaire.module.herocard;

public class EmbedHeroItem : MonoBehaviour
{
    public List<string> allHeroIdList;
    private static Dictionary<string, int> ht;
    public GameObject apGfx;
    public GameObject sGfx;
    public GameObject expGfx;
    public string pageIdx = "0";
    public List<EmbedOneHeroScript> embedHeroList;
    /// <summary>
    /// Keys are 1-based positions: embedHeroList entry 0 is key 1.
    /// </summary>
    public Dictionary<int, EmbedOneHeroScript> embedHeroDict = new Dictionary<int, EmbedOneHeroScript>(); 

    public void SetPageIdx(string pageIdx)
    {
        this.pageIdx = pageIdx;
    }
    
    public void SetAllHeroIdList(List<string> allHeroIdList)
    {
        this.allHeroIdList = allHeroIdList;
    }

    /// <summary>
    /// Only missing keys are added. Repeated calls therefore neither throw on duplicates nor pick
    /// up slots replaced in embedHeroList after the first call.
    /// </summary>
    public void InitEmbedHeroDict()
    {
        for (int i = 0; i < embedHeroList.Count; i++)
        {
            if (!embedHeroDict.ContainsKey(i + 1))
            {
                embedHeroDict.Add(i + 1, embedHeroList[i]);
            }
        }
    }

    /// <summary>
    /// Every list is parallel to embedIdList and must be at least as long. embedIdList must not be
    /// longer than embedHeroList.
    /// </summary>
    public void SetEmbedHeroCardBgList(
        List<string> embedIdList,
        List<string> cardBgList,
        List<string> cardOutList,
        List<string> cardQualityList,
        List<string> cardLevelSpriteList,
        List<string> cardNameList,
        List<string> cardLevelList,
        List<int> cardStarCount,
        List<int> cardStarDone,
        List<string> cardPropertyList,
        List<string> cardPortrait,
        List<string> starBg,
        List<EmbedHero> IsEmbedHero,
        GameObject messageReceiver,
        List<int> canStarTaskCount,
        List<int> cardType)
    {
        InitEmbedHeroDict();

        for (int i = 0; i < embedIdList.Count; i++)
        {
            // An id missing from allHeroIdList leaves its slot untouched, neither filled nor
            // hidden, so it keeps what it showed before.
            if (this.allHeroIdList.Contains(embedIdList[i]))
            {
                embedHeroDict[i + 1].SetButtonIdScript(messageReceiver, embedIdList[i], "CardEmbedListener");

                embedHeroDict[i + 1].SetCardBg(cardBgList[i],
                                          cardOutList[i],
                                          cardQualityList[i],
                                          cardLevelSpriteList[i]);
                embedHeroDict[i + 1].SetCardName(cardNameList[i]);

                embedHeroDict[i + 1].SetCardLevel(cardLevelList[i]);

                embedHeroDict[i + 1].SetCardActive(true);

                embedHeroDict[i + 1].SetCardStars(cardStarCount[i], cardStarDone[i],
                                                "Booklet_Icon_StarLight",
                                                "Booklet_Icon_StarDark", false, canStarTaskCount[i]);

                embedHeroDict[i + 1].SetStarBg(starBg[i], cardStarCount[i] > 0);

                // Cards in any state other than UnEmbed have their stars hidden. Only UnEmbed
                // cards get the embed symbol, the RGB button atlas and an effect.
                if (IsEmbedHero[i] != EmbedHero.UnEmbed)
                {
                    embedHeroDict[i + 1].SetStarActive(false, false);
                }
                embedHeroDict[i + 1].SetEmbedSymbol(IsEmbedHero[i] == EmbedHero.UnEmbed);
                embedHeroDict[i + 1].SetCardProperty(cardPropertyList[i]);
                embedHeroDict[i + 1].SetCardPortrait(cardPortrait[i]);

                // The first argument is true for every state except Embed.
                embedHeroDict[i + 1].setAllWidgetAtlas(!(IsEmbedHero[i] == EmbedHero.Embed), string.Empty, string.Empty);

                embedHeroDict[i + 1].SetEmbedBtnRgbAtlas(IsEmbedHero[i] == EmbedHero.UnEmbed);

                if (IsEmbedHero[i] == EmbedHero.UnEmbed) 
                {
                    // cardType -1 forces the Exp effect; otherwise the level text picks it, as in
                    // CreateGfx below.
                    if (cardType[i] != -1) 
                    {
                        CreateGfx(i + 1, cardLevelList[i]);
                    } else 
                    {
                        CreateGfx(i + 1, cardLevelList[i], true);
                    }   
                }

                embedHeroDict[i + 1].pos = i + 1;
            }
        }

        // Slots past the id count are hidden. Slots below it are activated only through
        // SetCardActive for ids that pass the filter.
        for (int i = embedIdList.Count; i < embedHeroList.Count; i++)
        {
            embedHeroList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// With isEXP false, gfxName "AP", "S" or "Exp" picks the prefab and any other name creates
    /// nothing. For example, level "S" gives sGfx and level "B" gives none. With isEXP true, expGfx
    /// is used regardless of the name.
    /// </summary>
    public void CreateGfx(int pos, string gfxName, bool isEXP = false)
    {
        if (!isEXP) {
             switch (gfxName)
            {
                case "AP":
                    embedHeroDict[pos].CreateGfx(apGfx);
                    break;
                case "S":
                    embedHeroDict[pos].CreateGfx(sGfx);
                    break;
                case "Exp":
                    embedHeroDict[pos].CreateGfx(expGfx);
                    break;
                default:break;
            }
        } else {
            embedHeroDict[pos].CreateGfx(expGfx);
        }
    }
    
    public void SetCardCanStarAnim(int pos, 
                                            int cardStarCount, int cardStarDone,
                                            string lightSprite, string darkSprite,
										    bool isAnim, int canStarTaskCount)
    {
        embedHeroDict[pos].SetCardCanStarAnim(cardStarCount, cardStarDone,
                                             lightSprite, darkSprite,
                                             isAnim, canStarTaskCount);
    }

    public void SetCardProperty(int pos, string cardProperty)
    {
        embedHeroDict[pos].SetCardProperty(cardProperty);
    }

    public void SetEmbedHeroInfo(int pos)
    {
        embedHeroDict[pos].SetEmbedSymbol(false);
    }

    /// <summary>
    /// Uses the same light and dark star sprites as the full list fill. pos must be a key already
    /// added by InitEmbedHeroDict.
    /// </summary>
    public void SetStar(int pos, int cardStarCount, int cardStarDone, bool isAnim, int canStarCount)
    {
        embedHeroDict[pos].SetCardStars(cardStarCount, cardStarDone,
                                       "Booklet_Icon_StarLight",
                                       "Booklet_Icon_StarDark", isAnim, canStarCount);
    }

    public void SetStarActive(bool isActive, int pos, bool isAnim)
    {
        embedHeroDict[pos].SetStarActive(isActive, isAnim);
    }

    public void SetAllWidgetAtals(bool isGray, int pos)
    {
        embedHeroDict[pos].setAllWidgetAtlas(isGray, string.Empty, string.Empty);
    }
}
