/*
 * Drives the hero card screen's widgets from values the caller passes in: level labels, two sets
 * of property rows (the hero's own stats and a comparison set), two half-card views, and the tween
 * start and end points of three panels. It keeps no data of its own; each method writes straight
 * into inspector-assigned UI widgets. The property setters treat their arrays and the matching
 * widget lists as parallel, indexed row by row, and blank the rows past the supplied data so
 * values from an earlier call do not linger.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroCardScript : MonoBehaviour
{
	public UILabel currentLevel;
	public GameObject maxLevel;

	public List<UILabel> nameHeroProp;
	public List<GameObject> barHeroProp;
	public List<UISprite> barHeroForeground;
	public List<UILabel> valueHeroProp;
	public List<UILabel> diceHeroProp;

	public List<UISlider> barChangeProp;
	public List<UISprite> barChangeForeground;
	public List<UISprite> triangleChange;
	public List<UILabel> valueChangeProp;
	public List<UILabel> diceChangeProp;

	public GameObject cardShow;
	public GameObject noCardShow;
	public UILabel noCardDescibeLable;

	public GameObject HeroCardBase;

	public UIDraggablePanel cardUitility;
	public UIScrollBar scrollBar;

	public PlayerCardHalfScript Tag1PlayerCard;
	public PlayerCardHalfScript ChangeCardPlayer;
	public GameObject ChangeCardPanel;
	public GameObject PlayerPropertyPanel;

	public UILabel expLabel;
	public UILabel equipLabel;

	public ButtonIdScript changeHeroButton;

	public GameObject SwitchItemPanel;

	public void SetPlayerCardHalf(string bg, string cardSprite, string colorSprite, string groupSprite, string name, string portraitSprite, string rankLabel)
	{
		Tag1PlayerCard.SetPlayerCardHalf(bg, cardSprite, colorSprite, groupSprite, name, portraitSprite, rankLabel);
	}

	public void SetChangeCardPlayer(string bg, string cardSprite, string colorSprite, string groupSprite, string name, string portraitSprite, string rankLabel)
	{
		ChangeCardPlayer.SetPlayerCardHalf(bg, cardSprite, colorSprite, groupSprite, name, portraitSprite, rankLabel);
	}

	public void AddSliderBar2CardUitility()
	{
		cardUitility.horizontalScrollBar = scrollBar;
	}

	/// <summary>
	/// Sets the bar's size, meaning the length of its thumb, not its scroll position.
	/// </summary>
	public void SetScrollBarValue(float scrollValue)
	{
		scrollBar.barSize = scrollValue;
	}

	public void SetCurrentLevel(string curLevel)
	{
		currentLevel.text = curLevel;
	}

	public void SetMaxLevel(bool isShow)
	{
		maxLevel.SetActive(isShow);
	}


	public void SetNameColor(int index, Color nameCol)
	{
		nameHeroProp[index].color = nameCol;
	}

	/// <summary>
	/// Every array must be at least as long as foregroundSprites, and so must each widget list, or
	/// indexing throws. Rows from foregroundSprites.Length up to barChangeForeground.Count are
	/// cleared; e.g. 3 entries with 5 rows fill rows 0 to 2 and blank rows 3 and 4.
	/// </summary>
	public void SetChangeProperty(
		string[] foregroundSprites,
		float[] barValues,
		string[] triangles,
		string[] propValues,
		Color[] valueCol,
		string[] diceValues)
	{
		for (int i = 0; i < foregroundSprites.Length; i++)
		{
			barChangeForeground[i].spriteName = foregroundSprites[i];
			barChangeProp[i].value = barValues[i];
			triangleChange[i].spriteName = triangles[i];
			valueChangeProp[i].text = propValues[i];
			diceChangeProp[i].text = diceValues[i];
			valueChangeProp[i].color = valueCol[i];
		}

		// Cleared rows get empty text, an empty triangle and a zero bar; their foreground sprite
		// and value color keep whatever they had.
		for (int j = foregroundSprites.Length; j < barChangeForeground.Count; j++)
		{
			valueChangeProp[j].text = string.Empty;
			triangleChange[j].spriteName = string.Empty;
			diceChangeProp[j].text = string.Empty;
			barChangeProp[j].value = 0;
		}
	}

	public void SetHeroPropertyName(string[] HeroNames)
	{
		for (int i = 0; i < HeroNames.Length; i++)
		{
			nameHeroProp[i].text = HeroNames[i];
		}
	}

	/// <summary>
	/// Same row scheme as SetChangeProperty, but surplus rows are hidden by deactivating their bar
	/// object, and the clear loop runs to nameHeroProp.Count. Each bar object must carry a
	/// UISlider.
	/// </summary>
	public void SetHeroProperty(
		string[] HeroNames,
		string[] foregroundSprites,
		float[] barValues,
		string[] propertyValues,
		string[] diceValues)
	{
		for (int i = 0; i < foregroundSprites.Length; i++)
		{
			// Re-activates the row in case an earlier call with fewer entries hid it.
			barHeroProp[i].SetActive(true);
			nameHeroProp[i].text = HeroNames[i];
			barHeroForeground[i].spriteName = foregroundSprites[i];
			barHeroProp[i].GetComponent<UISlider>().value = barValues[i];
			valueHeroProp[i].text = propertyValues[i];
			diceHeroProp[i].text = diceValues[i];
		}
		for (int j = foregroundSprites.Length; j < nameHeroProp.Count; j++)
		{
			barHeroProp[j].SetActive(false);
			valueHeroProp[j].text = string.Empty;
			diceHeroProp[j].text = string.Empty;
			nameHeroProp[j].text = string.Empty;
		}
	}

	public void SetHeroInfo(GameObject obj, string heroId, string heroLevel)
	{
		zillionaire.uicommon.UIZillionaireCommon.SetHalfHeroCard(obj, heroId, heroLevel);
	}

	public void ResetPropertyNameColor()
	{
		for (int i = 0; i < nameHeroProp.Count; i++)
		{
			// Gives every name label the same fixed color, undoing any SetNameColor call.
			nameHeroProp[i].color = new Color (217f / 255f, 237f / 255f, 237f / 255f);
		}
	}

	public void IsShowCard(bool isShow)
	{
		// cardShow and HeroCardBase follow isShow and noCardShow takes the opposite, so only one
		// of the two views is shown.
		cardShow.SetActive(isShow);
		noCardShow.SetActive(!isShow);
		HeroCardBase.SetActive(isShow);
	}

	public void SetExpLabel(string expLabel){
		this.expLabel.text = expLabel;
	}

	public void SetNoCardDescribeLabel(string describe){
		noCardDescibeLable.text = describe;
	}

	public void SetEquipLabel(string equipLabel){
		this.equipLabel.text = equipLabel;
	}

	public void SetTag1PlayerCardFromTo(Vector3 posFrom, Vector3 posTo)
	{
		// The chained assignment both moves the card to posFrom and makes posFrom the tween start,
		// so the tween begins where the card already sits; the next two methods do the same for
		// their panels.
		Tag1PlayerCard.GetComponent<TweenPosition>().from =
			Tag1PlayerCard.transform.localPosition = posFrom;
		Tag1PlayerCard.GetComponent<TweenPosition>().to = posTo;
	}

	public void SetPlayerPropertyPanelFromTo(Vector3 posFrom, Vector3 posTo)
	{
		PlayerPropertyPanel.GetComponent<TweenPosition>().from =
			PlayerPropertyPanel.transform.localPosition = posFrom;
		PlayerPropertyPanel.GetComponent<TweenPosition>().to = posTo;
	}

	public void SetChangeCardPlayerFromTo(Vector3 posFrom, Vector3 posTo)
	{
		ChangeCardPanel.GetComponent<TweenPosition>().from =
			ChangeCardPanel.transform.localPosition = posFrom;
		ChangeCardPanel.GetComponent<TweenPosition>().to = posTo;
	}


	public void SetChangeHeroButton(string funcName, string id, GameObject messageReceiver)
	{
		changeHeroButton.id = id;
		changeHeroButton.funcName = funcName;
		changeHeroButton.messageReceiver = messageReceiver;
	}
}
