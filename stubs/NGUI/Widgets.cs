// Stand-in for NGUI's widgets (UIWidget, UISprite, UILabel, UITexture, UIAtlas): data the code sets and reads, nothing drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	// Pixel-perfect sizing needs the art; without it the size stays as set.
	public virtual void MakePixelPerfect() { }
}

public class UISprite : UIWidget
{
	UIAtlas mAtlas;

	public string spriteName;

	// On a blank placeholder sprite, a blank atlas (GetComponent gives one there).
	public UIAtlas atlas
	{
		get
		{
			if (mAtlas == null) mAtlas = GetComponent<UIAtlas>();
			return mAtlas;
		}
		set { mAtlas = value; }
	}

	public void SetSpriteNameAndMakePixelPerfect(string name)
	{
		spriteName = name;
		MakePixelPerfect();
	}
}

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
	}

	public string text = "";
	public bool supportEncoding = true;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public bool ApplyGradient;
	public Color32 ColorStart;
	public Color32 ColorTo;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name;
	}

	// The sprites the atlas holds; a scene fills it, and a blank atlas holds none.
	public List<Sprite> spriteList = new List<Sprite>();

	public Sprite GetSprite(string name)
	{
		foreach (Sprite s in spriteList)
			if (s.name == name) return s;
		return null;
	}
}
