/*
 * Info panel for non-property tiles such as start, control, gaming and tax. Show splits the tile's
 * translated description into a short line and a detail part, fills the icons and name, and closes
 * itself after two seconds unless the close button acts first.
 */
using System;
using System.Collections;
using UnityEngine;
using config;

public class FightCommonTilePanelBeh : AbsFightInfoPanelBeh {

    public UISprite iconLSprite;
    public UISprite iconBSprite;
    public UILabel desLabel;
    public UILabel detailDesLabel;
    public UISprite iconUISprite;
    public UILabel tileNameLabel;

	public void Show(AbsTileBeh tile)
	{
		FightingPointConfig conf = tile.fightingPointConfig;
        
        iconLSprite.SetSpriteNameAndMakePixelPerfect(conf.SmallIcon);
        iconBSprite.SetSpriteNameAndMakePixelPerfect(conf.LargeIcon);
        tileNameLabel.text = conf.Name;
        string desString = GetDesContent(conf);
        // The description must contain a literal backslash followed by n. Without one, IndexOf
        // returns -1 and Substring throws. The +2 skips both characters.
        int index = desString.IndexOf("\\n");
        desLabel.text = desString.Substring(0, index);
        detailDesLabel.text = desString.Substring(index + 2);
        base.Show();
        StartCoroutine(AutoDisapper());
    }

    public void OnCloseButtonClick()
    {
        StopCoroutine("AutoDisapper");
        Close();
    }

    /// <summary>
    /// Closes the panel 2 seconds after Show.
    /// </summary>
    IEnumerator AutoDisapper()
    {
        yield return new WaitForSeconds(2.0f);
        this.Close();
    }

    private string GetDesContent(FightingPointConfig conf)
    {
        // A '#' in the start tile's text becomes its reward and a '#' in the control tile's text
        // becomes its cost. The other listed types use the text as is. Any other type gets an
        // empty string, which then has no separator to split on.
        switch(conf.TileType)
        {
            case TileTypeEnum.start:
                return Config.GetTranslateDescription(conf.UIdescriptionID).Replace("#", conf.Reward.ToString());
            case TileTypeEnum.control:
                return Config.GetTranslateDescription(conf.UIdescriptionID).Replace("#", conf.Cost.ToString());
            case TileTypeEnum.gaming:
            case TileTypeEnum.change:
            case TileTypeEnum.transmit:
            case TileTypeEnum.tax:
            case TileTypeEnum.doubletime:
                return Config.GetTranslateDescription(conf.UIdescriptionID);
            default:
                break;
        }
        return string.Empty;
    }
}
