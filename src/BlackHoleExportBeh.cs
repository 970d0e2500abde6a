/*
 * Shows the black hole exit sprite and its glow at a position; Close hides them.
 */
using UnityEngine;

public class BlackHoleExportBeh : MonoBehaviour
{
	public tk2dSprite exportSprite;
	public tk2dSprite exportGlowSprite;

	private Transform cacheTrans;

	public void Show(Vector3 position, int sort)
	{
		if (cacheTrans == null)
		{
			cacheTrans = transform;
		}
		cacheTrans.position = position;

		exportSprite.SortingOrder = sort;
		// The glow draws above the sprite: a sort of 5 gives it 15.
		exportGlowSprite.SortingOrder = sort + 10;
		gameObject.SetActive(true);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
}
