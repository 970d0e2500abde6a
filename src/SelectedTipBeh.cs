/*
 * Switches the selection marker to the player's coloured variant, looking up the sprite ID by
 * prefix plus the fixed base name.
 */
using UnityEngine;
using protocol;

public class SelectedTipBeh : MonoBehaviour
{
    public const string SelectedTip = "Battle_Icon_Player";

    public tk2dSprite sprite;

    public void ShowSelected(PlayerEnum playerIndex)
    {
        string heroNamePre = FightModule.Instance().GetHeroNameColorPre(playerIndex);
        int spriteId = sprite.GetSpriteIdByName(heroNamePre + SelectedTip);
        sprite.SetSprite(spriteId);
    }
}
