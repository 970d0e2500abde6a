// Stand-in for 2D Toolkit's sprites (tk2dBaseSprite, tk2dSprite, tk2dSpriteCollectionData): the sprite id, colour and sort order as data, nothing drawn.
using System.Collections.Generic;
using UnityEngine;

public abstract class tk2dBaseSprite : MonoBehaviour
{
	tk2dSpriteCollectionData collection;

	public Color color = Color.white;
	public int spriteId;
	public int SortingOrder;

	// A sprite's collection of art; the blank one knows every name it is asked for.
	public tk2dSpriteCollectionData Collection
	{
		get
		{
			if (collection == null) collection = new tk2dSpriteCollectionData();
			return collection;
		}
	}

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}

	public void SetSprite(string spriteName)
	{
		SetSprite(GetSpriteIdByName(spriteName));
	}

	public int GetSpriteIdByName(string name)
	{
		return Collection.GetSpriteIdByName(name);
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSpriteCollectionData
{
	readonly List<string> spriteNames = new List<string>();

	// The id of a sprite by its name; a name not seen before gets the next id.
	public int GetSpriteIdByName(string name)
	{
		int id = spriteNames.IndexOf(name);
		if (id < 0)
		{
			id = spriteNames.Count;
			spriteNames.Add(name);
		}
		return id;
	}
}
