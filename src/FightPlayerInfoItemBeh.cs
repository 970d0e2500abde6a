/*
 * Copies icons from item configs into sprites by position. The config list needs at least as many
 * entries as itemList has sprites.
 */
#region

using UnityEngine;

#endregion

public class FightPlayerInfoItemBeh : MonoBehaviour
{
    public System.Collections.Generic.List<UISprite> itemList;

    public void Show(System.Collections.Generic.List<config.BaseItemConfig> itemConfList)
    {
        var i = 0;
        AotSafe.ForEach(itemList, delegate(UISprite itemSprite)
                         {
                             var itemConf = itemConfList[i++];
                             itemSprite.spriteName = itemConf.Icon;
                         });
    }
}
