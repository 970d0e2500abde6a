/*
 * Shows the black hole entrance at a position. The appear animation plays first, and its
 * completion callback then swaps in and plays the entrance animation.
 */
using UnityEngine;

public class BlackHoleEntranceBeh : MonoBehaviour
{
	public tk2dSpriteAnimator appearAnimator;
	public tk2dSpriteAnimator entranceAnimator;

	private Transform cacheTrans;

	public void Show(Vector3 position, int sort)
	{
		if (cacheTrans == null)
		{
			cacheTrans = transform;
		}
		cacheTrans.position = position;

		appearAnimator.Sprite.SortingOrder = entranceAnimator.Sprite.SortingOrder = sort;

		gameObject.SetActive(true);
		appearAnimator.gameObject.SetActive(true);
		entranceAnimator.gameObject.SetActive(false);
		appearAnimator.Play();
		// The callback is reassigned on every Show, so repeated calls replace the handler rather
		// than stacking it.
		appearAnimator.AnimationCompleted = (arg1, arg2) =>
		{
			appearAnimator.gameObject.SetActive(false);
			entranceAnimator.gameObject.SetActive(true);
			entranceAnimator.Play();
		};
	}
                    
	public void Close()
	{
		gameObject.SetActive(false);
	}
}
