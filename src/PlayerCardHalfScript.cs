/*
 * Renders one half-size player card and its effects. SetPlayerCardHalf writes sprite names and
 * labels, while the outline and selection highlights are toggled through sprite alpha, which
 * IsSelected reads back. CreateGfx creates effect prefabs on first use, caches each instance in a
 * private field and reuses it afterwards, keeping at most one effect of a size group visible at a
 * time.
 */
using UnityEngine;
using zillionaire.uicommon;

public class PlayerCardHalfScript : MonoBehaviour
{
	public UISprite outLineSprite;
	public UISprite selectedSprite;

	public UISprite bg;
	public UISprite cardSprite;
	public UISprite colorSprite;
	public UISprite groupSprite;
	public UILabel name;
	public UISprite portraitSprite;
	public UILabel rankLabel;
	public GameObject APGfx;
	public GameObject SGfx;
	public GameObject ExpGfx;

	public GameObject APGfxBig;
	public GameObject SGfxBig;

	private GameObject APGfxInst;
	private GameObject SGfxInst;
	private GameObject ExpGfxInst;
	private GameObject APGfxBigInst;
	private GameObject SGfxBigInst;

	public void ShowOutLine(bool isShow)
	{
		if (isShow)
		{
			outLineSprite.alpha = 1f;
		}
		else
		{
			outLineSprite.alpha = 0f;
		}
	}

	public void ShowSelectedSprite(bool isShow)
	{
		if (isShow)
		{
			selectedSprite.alpha = 1f;
		}
		else
		{
			selectedSprite.alpha = 0f;
		}
	}

	public bool IsSelected()
	{
		// The exact float compare holds because ShowSelectedSprite writes only 1f or 0f; any other
		// alpha set elsewhere reads as not selected.
		return selectedSprite.alpha == 1f;
	}

	public void SetPlayerCardHalf(string bg, string cardSprite, string colorSprite, string groupSprite, string name, string portraitSprite, string rankLabel)
	{
		this.bg.spriteName = bg;
		this.cardSprite.spriteName = cardSprite;
		this.colorSprite.spriteName = colorSprite;
		this.groupSprite.spriteName = groupSprite;
		this.name.text = name;
		this.portraitSprite.spriteName = portraitSprite;
		this.rankLabel.text = rankLabel;
		// Runs after the sprite names are assigned, so the sizing works on the new portrait and
		// group sprites.
		UIZillionaireCommon.SetSpriteTrueSize(this.portraitSprite);
		UIZillionaireCommon.SetSpriteTrueSize(this.groupSprite);
	}

	/// <summary>
	/// isHalf picks the effect set: the half set uses gfxIdx 0, 1 and 2 for AP, S and Exp, the big
	/// set only 0 and 1, and any other index hides that set's effects. parent is used only when an
	/// instance is first created, so later calls with another parent reuse the existing object.
	/// </summary>
	public void CreateGfx(Transform parent, int gfxIdx, bool isHalf)
	{
		if (isHalf)
		{
			switch (gfxIdx)
			{
				case 0:
				{
					if (APGfxInst == null)
					{
						// Created once and kept; later calls only reactivate it.
						APGfxInst = UICommon.CreatePrefabOri(parent, APGfx, "APGfx");
					}
					APGfxInst.SetActive(true);
					if (SGfxInst != null)
					{
						SGfxInst.SetActive(false);
					}
					if (ExpGfxInst != null)
					{
						ExpGfxInst.SetActive(false);
					}
					// Reset to the parent's origin on every call, not just on creation.
					APGfxInst.transform.localPosition = Vector3.zero;
				}
					break;
				case 1:
				{
					if (SGfxInst == null)
					{
						SGfxInst = UICommon.CreatePrefabOri(parent, SGfx, "SGfx");
					}
					SGfxInst.SetActive(true);
					if (APGfxInst != null)
					{
						APGfxInst.SetActive(false);
					}
					if (ExpGfxInst != null)
					{
						ExpGfxInst.SetActive(false);
					}
					SGfxInst.transform.localPosition = Vector3.zero;
				}
					break;
				case 2:
				{
					if (ExpGfxInst == null)
					{
						ExpGfxInst = UICommon.CreatePrefabOri(parent, ExpGfx, "ExpGfx");
					}
					ExpGfxInst.SetActive(true);
					if (APGfxInst != null)
					{
						APGfxInst.SetActive(false);
					}
					if (SGfxInst != null)
					{
						SGfxInst.SetActive(false);
					}
					ExpGfxInst.transform.localPosition = Vector3.zero;
				}
					break;
				default :
				{
					if (APGfxInst != null)
					{
						APGfxInst.SetActive(false);
					}
					if (SGfxInst != null)
					{
						SGfxInst.SetActive(false);
					}
					if (ExpGfxInst != null)
					{
						ExpGfxInst.SetActive(false);
					}
				}
					break;
			}
		}
		else
		{
			switch (gfxIdx)
			{
				case 0:
				{
					if (APGfxBigInst == null)
					{
						APGfxBigInst = UICommon.CreatePrefabOri(parent, APGfxBig, "APGfxBig");
					}
					APGfxBigInst.SetActive(true);
					if (SGfxBigInst != null)
					{
						SGfxBigInst.SetActive(false);
					}
					APGfxBigInst.transform.localPosition = Vector3.zero;
					APGfxBigInst.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
				}
					break;
				case 1:
				{
					if (SGfxBigInst == null)
					{
						SGfxBigInst = UICommon.CreatePrefabOri(parent, SGfxBig, "SGfxBig");
					}
					SGfxBigInst.SetActive(true);
					if (APGfxBigInst != null)
					{
						APGfxBigInst.SetActive(false);
					}
					SGfxBigInst.transform.localPosition = Vector3.zero;
					SGfxBigInst.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
				}
					break;
				// Hides without destroying, so the next valid index reuses the cached instances.
				default :
				{
					if (APGfxBigInst != null)
					{
						APGfxBigInst.SetActive(false);
					}
					if (SGfxBigInst != null)
					{
						SGfxBigInst.SetActive(false);
					}
				}
					break;

			}
		}
	}
}
