/*
 * Builds the building icon from the host player's colour prefix and a fixed scenic icon name, then
 * enlarges it 1.2 times.
 */
using UnityEngine;
using config;
using protocol;

public class FightStarBuildScenicPanelBeh : FightBuildScenicPanelBeh
{
	
	public static readonly string StarSceneIconName = "Scenic1Lv1";
	
	protected override void SetBuildingIcon (PlayerEnum tileHostIndex)
	{
        string heroStarSceneName = FightModule.Instance().GetHeroNameColorPre(tileHostIndex) + StarSceneIconName;
		buildingIcon.SetSpriteNameAndMakePixelPerfect(heroStarSceneName);
		// Scaling happens after the pixel-perfect call, which sets the sprite to its native size.
		buildingIcon.width = (int)(buildingIcon.width * 1.2f);
        buildingIcon.height = (int)(buildingIcon.height * 1.2f);

	}
	
}
