/*
 * Flashes a player-coloured ground tip. Show builds the sprite name by prefixing the player's
 * colour name, activates the object and restarts its animation. It deactivates the object when the
 * animation ends. SetSortingOrder keeps the tip one above its three circles.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using protocol;

public class RecommendTipBeh : MonoBehaviour
{
    public static readonly string RecommendSpriteName = "Battle_Icon_Ground";

    public tk2dSprite circle1Sprite;
    public tk2dSprite circle2Sprite;
    public tk2dSprite circle3Sprite;
    public tk2dSprite tipSprite;

    public Animation anim;

    public void SetSortingOrder(int order)
    {
        circle1Sprite.SortingOrder = order;
        circle2Sprite.SortingOrder = order;
        circle3Sprite.SortingOrder = order;
        tipSprite.SortingOrder = order + 1;
    }

    public void Show(PlayerEnum playerIndex)
    {
        string heroNamePre = FightModule.Instance().GetHeroNameColorPre(playerIndex);
        string spriteName = heroNamePre + RecommendSpriteName;
        tipSprite.SetSprite(spriteName);
        gameObject.SetActive(true);
        // Stopping first makes a repeated Show start the animation from the beginning.
        anim.Stop();
        anim.Play();
        StartCoroutine(UnityTools.WaitForAnimDone(anim, OnAnimDoneCallback));
    }

    void OnAnimDoneCallback()
    {
        gameObject.SetActive(false);
    }
}
