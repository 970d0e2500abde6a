/*
 * Base for operation panels: showing one blocks map touches, closes the scene's info panel,
 * registers itself as the scene's current operation panel and activates it.
 */
using UnityEngine;

public class AbsOperatePanelBeh : AbsFightPanelBeh
{

    public override void Show()
    {
		//show之前屏蔽地图层的点击
		TileLayerBeh.Instance().IsAllowedTouch = false;
        UIFightSceneBeh behScene = UIFightSceneBeh.Instance();
        behScene.CloseInfoPanel();
        
        behScene.curOperatePanelBeh = this;
        gameObject.SetActive(true);
    }
}
