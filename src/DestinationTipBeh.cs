/*
 * Shows a destination marker in two stages. Show activates the root with the marker sprites
 * hidden, and after Delay seconds a coroutine reveals them and plays a jump clip blended with an
 * alpha clip. SetSortingOrder puts the goal sprites one layer above the base sprite, and
 * goalCharSprite is optional throughout.
 */
using UnityEngine;
using System.Collections;

using config;

public class DestinationTipBeh : MonoBehaviour
{
    public const string JumpAnim = "DestinationTipAnim";
    public const string AlphaAnim = "DestinationTipAlphaAnim";
    public const float Delay = 1f;

    public Animation anim;

    public tk2dSprite sprite;
    public tk2dSprite goalSprite;
    public tk2dSprite goalCharSprite;

    public void SetSortingOrder(int order)
    {
        sprite.SortingOrder = order;
        // Goal sprites draw above the base sprite: order 10 puts them at 11.
        goalSprite.SortingOrder = order + 1;
        if(goalCharSprite != null)
        {
            goalCharSprite.SortingOrder = order + 1;
        }
    }

    public void Show()
    {
        sprite.gameObject.SetActive(false);
        goalSprite.gameObject.SetActive(false);
        if(goalCharSprite != null)
        {
            goalCharSprite.gameObject.SetActive(false);
        }
        // The root must be active before StartCoroutine, because Unity cannot start a coroutine on
        // an inactive object.
        gameObject.SetActive(true);

        StartCoroutine(DelayShow());
    }

    private IEnumerator DelayShow()
    {
        yield return new WaitForSeconds(Delay);

        sprite.gameObject.SetActive(true);
        goalSprite.gameObject.SetActive(true);
        if(goalCharSprite != null)
        {
            goalCharSprite.gameObject.SetActive(true);
        }

        anim.Play(JumpAnim);
        // Blend adds the alpha clip on top of the running jump clip instead of stopping it.
        anim.Blend(AlphaAnim);
    }

    public void Close()
    {
        // Deactivating the object also stops a DelayShow coroutine that is still waiting.
        gameObject.SetActive(false);
    }
}
