/*
 * Tutorial card showing a hero's dice-control level-up. Show resets the slider, fills the card,
 * activates the panel and starts two timers. DiceLabelAdd runs every 0.02 s and advances both the
 * slider and the number. HandleDone hides the panel after DisplayDuration and then calls the
 * delegate. Update stops the repeating call once the slider is full.
 */
using System;
using System.Collections;

using config;

using UnityEngine;

public class RookieDiceControlLvUpPanelBeh : MonoBehaviour
{
	public const float DisplayDuration = 2f;

	private const string cardTexturePath = "FightPlayerCardTexture/";

	private const string BGHalfChar = "BgHalf";
	private const string OutHalfChar = "OutHalf";
	private const string IconChar = "Half";
	private const string LevelChar = "Level";
	private const string QualityChar = "Text";

	public UITexture halfBG;
	public UITexture outHalf;
	public UITexture playerIcon;

	public UILabel nameLabel;

	public UISprite levelBGSprite;
	public UILabel levelLabel;
	public UISprite qualitySprite;

	public UISlider levelSlider;
	public HeroPropertyScript heroPropertyPanel;
	public UISprite halfIconSprite;
	public UILabel diceControlLabel;

	public const string QualityS = "SText";
	public const string QualityAPlus = "APText";
	public const string QualityA = "AText";
	public const string QualityB = "BText";
	public const string QualityC = "CText";

	private DiceControlLvUpDelegate diceControlLvUpDele;

	public delegate void DiceControlLvUpDelegate();

	public void Show(string name, int level, BaseHeroConfig heroConf, DiceControlLvUpDelegate dele)
	{
		LogModule.LogAssert(dele != null, "Dice Control Lv Up Delegate is NULL");
		this.diceControlLvUpDele = dele;
		levelSlider.value = 0f;

		SetPlayerCard(heroConf, level);

		gameObject.SetActive(true);

		StartCoroutine(HandleDone());
		InvokeRepeating("DiceLabelAdd", 0.01f, 0.02f);
	}

	private void Update()
	{
		// Each tick adds 0.02, so this check first passes on about the 50th tick, roughly 1 s in
		// and well inside the 2 s display. The slider is then pinned at 1 and the number at 150.
		if (levelSlider.value > 0.99f)
		{
			CancelInvoke("DiceLabelAdd");
			levelSlider.value = 1f;
			diceControlLabel.text = "150";
		}
	}

	private IEnumerator HandleDone()
	{
		yield return new WaitForSeconds(DisplayDuration);
		gameObject.SetActive(false);
		diceControlLvUpDele();
	}

	void DiceLabelAdd()
	{
		levelSlider.value += 0.02f;
		// The label must hold an integer string, or int.Parse throws; each tick adds 3.
		int diceControlNum = int.Parse(diceControlLabel.text) + 3;
		diceControlLabel.text = diceControlNum.ToString();
	}

	private string GetQualitySpriteName(int quality)
	{
		// Quality 1 to 5 maps to the C, B, A, A+ and S sprites; any other value falls back to C.
		switch(quality)
		{
			case 1:
				return QualityC;
			case 2:
				return QualityB;
			case 3:
				return QualityA;
			case 4:
				return QualityAPlus;
			case 5:
				return QualityS;
			default:
				return QualityC;
		}
	}

	private void SetPlayerCard(BaseHeroConfig heroConf, int level)
	{
		string iconNameFromConf = zillionaire.uicommon.UIZillionaireCommon.GetPlayerSprite(heroConf.Quality, heroConf.Type);
		this.halfIconSprite.spriteName = heroConf.Icon;
		// Resources.Load returns null for a missing path, so a missing texture leaves the
		// UITexture empty.
		this.outHalf.mainTexture = Resources.Load(cardTexturePath + iconNameFromConf + OutHalfChar) as Texture;
		this.playerIcon.mainTexture = Resources.Load(cardTexturePath + heroConf.Icon + IconChar) as Texture;

		this.levelLabel.text = level.ToString();
		this.nameLabel.text = heroConf.Name;

		this.levelBGSprite.spriteName = iconNameFromConf + LevelChar;

		this.qualitySprite.SetSpriteNameAndMakePixelPerfect(iconNameFromConf + QualityChar);
		// Heroes of Type 1 get one fixed background; the rest use the quality sprite name plus
		// "BgHalf".
		this.halfBG.mainTexture = heroConf.Type == 1
									 ? Resources.Load("FightPlayerCardTexture/ExpBg") as Texture
									 : Resources.Load(cardTexturePath + iconNameFromConf + BGHalfChar,
													  typeof(Texture)) as Texture;

		// Quality 4 places the name further right.
		this.nameLabel.transform.localPosition = heroConf.Quality.Equals(4) ? new Vector3(-52.95f, 115.9f, 0) : new Vector3(-70.0f, 115.9f, 0);
	}
}
