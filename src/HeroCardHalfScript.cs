/*
 * Fills a half-size hero card from sprite names and texts, and toggles its outline object.
 */
using UnityEngine;

public class HeroCardHalfScript : MonoBehaviour
{
    public UISprite bg;
    public UISprite cardSprite;
    public UISprite colorSprite;
    public UISprite groupSprite;
    public UILabel name;
    public GameObject outLine;
    public UISprite portraitSprite;
    public UILabel rankLabel;

    public void SetHeroCardHalf(string bg, string cardSprite, string colorSprite, string groupSprite, 
                                string name, bool outLine, string portraitSprite, string rankLabel)
    {
        this.bg.spriteName = bg;
        this.cardSprite.spriteName = cardSprite;
        this.colorSprite.spriteName = colorSprite;
        this.name.text = name;
        // The bool parameter turns the outline object on or off.
        this.outLine.SetActive(outLine);
        this.portraitSprite.spriteName = portraitSprite;
        this.rankLabel.text = rankLabel;
    }


}
