/*
 * Shows flowing-light animations on a tile from its toll buff list. A blue light appears for
 * Olympic or RandomCelebration, and a yellow light appears for Group, started 12 frames in so the
 * two are offset. SetSorting layers both lights just above the base sprite.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class FlowLightBeh : MonoBehaviour
{
    /// <summary>
    /// The frame the yellow light starts from, so it does not run in step with the blue light,
    /// which starts at frame 0.
    /// </summary>
    public const int DelayeFrameCount = 12;

    public static readonly Color BlueColor = new Color(0f, 0.709f, 1f);

    public static readonly Color YellowColor = new Color(1f, 0.937f, 0f);

    public tk2dSprite flowLightSprite;

    public tk2dSpriteAnimator blueFlowLightAnimator;

    public tk2dSpriteAnimator yellowFlowLightAnimator;

    public void ShowBuff(List<TileTollBuffType> buffList)
    {
        // The whole object is visible only when the list is non-null and holds at least one of the
        // three buffs that have lights.
        gameObject.SetActive(buffList != null &&  (buffList.Contains(TileTollBuffType.Olympic)
            || buffList.Contains(TileTollBuffType.RandomCelebration)
            || buffList.Contains(TileTollBuffType.Group)));

        // A null list leaves the object hidden, and the per-color logic below is skipped.
        if (buffList == null)
        {
            return;
        }

        // Both lights can be visible at once; a list with Olympic and Group shows blue and yellow
        // together.
        blueFlowLightAnimator.transform.gameObject.SetActive(buffList.Contains(TileTollBuffType.RandomCelebration) || buffList.Contains(TileTollBuffType.Olympic));
        yellowFlowLightAnimator.transform.gameObject.SetActive(buffList.Contains(TileTollBuffType.Group));

        if (buffList.Contains(TileTollBuffType.RandomCelebration) || buffList.Contains(TileTollBuffType.Olympic))
        {
            blueFlowLightAnimator.PlayFromFrame(0);
            blueFlowLightAnimator.Sprite.color = BlueColor;
        }

        if (buffList.Contains(TileTollBuffType.Group))
        {
            yellowFlowLightAnimator.PlayFromFrame(DelayeFrameCount);
            yellowFlowLightAnimator.Sprite.color = YellowColor;
        }
    }

    /// <summary>
    /// With a sort of 40, the base sprite gets 40 and both light animators get 41, so the lights
    /// draw over the base.
    /// </summary>
    public void SetSorting(int sort)
    {
        flowLightSprite.SortingOrder = sort;

        int offsetSort = sort + 1;
        blueFlowLightAnimator.Sprite.SortingOrder = sort + 1;
        yellowFlowLightAnimator.Sprite.SortingOrder = sort + 1;
    }
}
