/*
 * Announces an item use. It loads the item config and shows the icon, quality background, name and
 * the ability text for that player's item level. It then slides in with a position tween, plays
 * the item sound if one is set, and hides after 2.5 seconds.
 */
#region

using zillionaire.uicommon;
using zillionaire.module.item;
using UnityEngine;

#endregion

public class FightUseItemPanelBeh : MonoBehaviour
{
    public const float UseItemDuration = 2.5f;
    public UISprite itemSprite;
    public UISprite itemBGSprite;
    public UILabel nameLabel;
    public UILabel messageLabel;

    public void Show(protocol.PlayerEnum playerIdx, string itemConfID)
    {
        var conf = config.Config.Instance().GetBaseItemConfig(itemConfID);
        itemSprite.SetSpriteNameAndMakePixelPerfect(conf.Icon);
        itemBGSprite.SetSpriteNameAndMakePixelPerfect(UIZillionaireCommon.GetItemBgSprite(conf.Quality));
        nameLabel.text = conf.Name;
        // The ability text depends on the level this player has for the item, so the same item can
        // read differently for two players.
        var level = FightModule.Instance().GetItemLevel(playerIdx, itemConfID);
        messageLabel.text = ItemModule.Instance().GetLevelItemAbility(itemConfID, level);
        gameObject.SetActive(true);
        UICommon.SetTween(gameObject, TweenType.Position);
        if (conf.ItemSound != null)
        {
            FightModule.Instance().PlaySound(conf.ItemSound);
        }
        // The timer is started by name, so this stop cancels a timer from an earlier Show.
        StopCoroutine("AutoDisappear");
        StartCoroutine("AutoDisappear");
    }

    private System.Collections.IEnumerator AutoDisappear()
    {
        yield return new WaitForSeconds(UseItemDuration);
        gameObject.SetActive(false);
    }
}
