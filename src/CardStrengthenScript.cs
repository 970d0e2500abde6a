/*
 * A view component for the card strengthen and card mix screens. It holds NGUI labels, sprites,
 * sliders, toggles, buttons and tween objects assigned in the Inspector, and exposes setters that
 * other code calls to push text, values, visibility and tween parameters onto them. It has almost
 * no logic or state of its own. The one private value is the strengthen list panel's clip range,
 * which Start captures and ReSetStrengthenListPanel restores. The Show... methods turn overlapping
 * sets of the same select, add, confirm, fixed-label and tips-label objects on and off to present
 * each stage of selecting and confirming. Tip texts are looked up by key in Config's translation
 * table.
 */
using UnityEngine;
using System.Collections.Generic;
using config;
using zillionaire.uicommon;

public class CardStrengthenScript : MonoBehaviour {

    public UILabel currentLevel;

    public GameObject maxLevel;

	public UISlider strengthenLevelBar;
	
	//Card Property
	public List<UILabel> nameProp;
	/// <summary>
	/// barForeground, barProp, nameProp and valueProp are parallel lists indexed by property slot.
	/// SetCardProp and SetStrengthenPropertyEmpty walk them up to barForeground.Count, so all four
	/// lists need at least that many entries.
	/// </summary>
	public List<UISprite> barForeground;
	public List<GameObject> barProp;
	public List<UILabel> valueProp;

	public UILabel confirmCost;
	public UILabel strgCost;
	public UILabel strgLevel;
	public UILabel strgSelectNum;
	public UILabel strgMixCostLabel;
	public GameObject strgListPanel;
	public UILabel strgTipsLabel;
	public UILabel strgFixedLabel;
	public UILabel strgTitleLabel;
	public GameObject btnConfrimStrg;
	public GameObject btnSelectStrg;
	public GameObject btnStrgAdd;

	public GameObject playerCardStrengthen;

	public GameObject alertCardFusion;
	public GameObject alertCardMix;
	public GameObject mixStretch;
	public GameObject cardMaxLevelTips;
	public UILabel cardMaxLevelTipsLabel;


	//Strengthen anim
	public GameObject animOut;
    public GameObject animUpgrade;
    public GameObject cardLevelUp;
    public GameObject cardStrengthen;
    public GameObject qualityGrow;

	public GameObject strengthenListGrid;
	public GameObject strengthenListPanel;

	public GameObject AMaxLevelGrid;
	public GameObject AMaxLevelPanel;

	public GameObject[] strengthenMix;
	public GameObject strengthenMixEnd;
    public GameObject cardMixAlert;
    public Vector3 AMaxLevelPanelPos;
    public Vector4 AMaxLevelPanelClip;

	//Fusion
	public GameObject FusionGrid;
	public UIDraggablePanel fusionPanel;

	/// <summary>
	/// This is the clip range as authored in the scene, and it is read only in Start. If
	/// ReSetStrengthenListPanel runs before Start, it applies the default Vector4.zero instead.
	/// </summary>
	private Vector4 strengthenListPanelClip;

	// Use this for initialization
	void Start () {
	    strengthenListPanelClip = strengthenListPanel.GetComponent<UIPanel>().clipRange;
	}

	public void ShowCardMaxLevelTips(string tipText)
	{
		// Turning the object off and on within the same call re-runs its enable handlers, so a tip
		// already on screen is shown afresh before the alpha tween is applied.
		cardMaxLevelTips.SetActive (false);
		cardMaxLevelTips.SetActive (true);
		cardMaxLevelTipsLabel.text = tipText;
		UICommon.SetTween (cardMaxLevelTips,TweenType.Alpha);
	}

	public void ReSetStrengthenListPanel()
	{
		// An NGUI draggable panel scrolls by moving its transform and shifting its clip center the
		// opposite way, so the position and the clip range have to be restored together to return
		// to the initial scroll offset.
		strengthenListPanel.transform.localPosition = Vector3.zero;
		strengthenListPanel.GetComponent<UIPanel>().clipRange = strengthenListPanelClip;
	}

	public void SetStrengthenConfirmActive(bool isActive)
	{
		btnConfrimStrg.SetActive (isActive);
	}

	public void SetAnimOutActive(bool isActive)
	{
		animOut.SetActive (isActive);
	}

	public void SetAnimUpgradeActive() {
        animUpgrade.SetActive(true);
        UICommon.SetTween(animUpgrade, TweenType.Alpha);
        UICommon.SetTween(animUpgrade, TweenType.Position);
    }

	/// <summary>
	/// The TweenAlpha values are written before the tween is started, so they apply to this run.
	/// For example, (1, 0, 0.5f) fades animOut from opaque to invisible over half a second. animOut
	/// must carry a TweenAlpha component.
	/// </summary>
	public void SetAnimOutTween(float start, float to, float time) {
        animOut.GetComponent<TweenAlpha>().from = start;
        animOut.GetComponent<TweenAlpha>().to = to;
        animOut.GetComponent<TweenAlpha>().duration = time;
		UICommon.SetTween(animOut, TweenType.Alpha);
    }

	public void DisableAnimOutTween()
	{
		UICommon.DisableTween (animOut, TweenType.Alpha);
	}

	public void SetCurrentLevel(string curLevel)
	{
		currentLevel.text = curLevel;
	}

	public void ShowMaxLevel(bool isShow)
	{
		maxLevel.SetActive(isShow);
	}

	public void ShowPlayerCardStrengthen(bool isShow)
	{
		playerCardStrengthen.SetActive (isShow);
	}

	public void ShowAlertCardFusion(bool isShow)
	{
		alertCardFusion.SetActive (isShow);
	}

	public void ShowAlertCardMix(bool isShow)
	{
		alertCardMix.SetActive (isShow);
	}

	public void SetStrgSelectNum(string num)
	{
		strgSelectNum.text = num;
	}

    [SerializeField]
    public UIAtlas commonRgbAtlas;
    [SerializeField]
    public UIAtlas commonGrayAtlas;

    public UISprite strengthenBtnBg;
    public UILabel strengthenBtnLabel;
    public BoxCollider strengthenBtnBoxCollider;
    /// <summary>
    /// The parameter shadows the field: this.strengthenBtnLabel is the label and strengthenBtnLabel
    /// is its new text. The inactive state both disables the collider, so the button gets no
    /// clicks, and swaps to the gray atlas. The sprite name on strengthenBtnBg must therefore exist
    /// in both atlases.
    /// </summary>
    public void SetStrengthenBtnActive(bool isActive, string strengthenBtnLabel)
    {
        strengthenBtnBoxCollider.enabled = isActive;
        this.strengthenBtnLabel.text = strengthenBtnLabel;
        if (isActive)
        {
            strengthenBtnBg.atlas = commonRgbAtlas;
        }
        else
        {
            strengthenBtnBg.atlas = commonGrayAtlas;
        }
    }

    public void SetStrengthenMixCost(string cost)
	{
		strgMixCostLabel.text = cost;
	}

    /// <summary>
    /// level goes straight into UISlider.value, which NGUI keeps between 0 and 1, so callers pass a
    /// fraction; 0.25 shows a quarter-filled bar.
    /// </summary>
    public void SetStrengthenLevelBar(float level)
    {
		strengthenLevelBar.value = level;
    }

    public void SetHeroInfo(GameObject obj, string heroId, string heroLevel)
    {
        UIZillionaireCommon.SetHalfHeroCard(obj, heroId, heroLevel);
    }

    /// <summary>
    /// Delegates to the PlayerCardHalfScript on obj itself and passes obj back as the target, so
    /// obj must carry that component.
    /// </summary>
    public void CreateGfx(Transform obj, int gfxId, bool isHalf)
    {
        obj.GetComponent<PlayerCardHalfScript>().CreateGfx(obj,gfxId,isHalf);
    }

    /// <summary>
    /// names must not be longer than nameProp. Slots past names.Length keep their previous text.
    /// </summary>
    public void SetCardPropName(string[] names)
	{
		for (int i = 0; i < names.Length; i++) 
		{
			nameProp[i].text = names[i];
		}
	}

    /// <summary>
    /// foregrounds.Length decides how many slots are shown. names, barValues and values must be at
    /// least that long, and foregrounds no longer than the slot lists. With four slots and three
    /// foregrounds, slots 0 to 2 are filled and activated and slot 3 is hidden.
    /// </summary>
    public void SetCardProp(string[] names, string[] foregrounds, float[] barValues, string[] values)
    {
       
        for (int i = 0; i < foregrounds.Length; i++)
        {
            barProp[i].SetActive(true);
            barProp[i].GetComponent<UISlider>().value = barValues[i];

            nameProp[i].text = names[i];
            barForeground[i].spriteName = foregrounds[i];
            valueProp[i].text = values[i];
        }

        // Slots beyond the supplied data are hidden and their name and value texts cleared. Their
        // foreground sprite names are left as they were.
        for (int i = foregrounds.Length; i < barForeground.Count; i++)
        {
            barProp[i].SetActive(false);
            nameProp[i].text = string.Empty;
            valueProp[i].text = string.Empty;
        }
    }

	/// <summary>
	/// Leaves bars visible and names intact; only each slider value and value text are reset.
	/// </summary>
	public void SetStrengthenPropertyEmpty()
	{
		for (int i = 0; i < barForeground.Count; i++)
		{
			barProp[i].GetComponent<UISlider>().value = 0;
			valueProp[i].text = string.Empty;
		}
	}

	public void SetConfirmCost(string cost)
	{
		confirmCost.text = cost;
	}

	public void SetStrengthenCost(string cost)
	{
		strgCost.text = cost;
	}

	public void SetStrengthenLevel(string level)
	{
		strgLevel.text = level;
	}

	/// <summary>
	/// The card id is stored on the select button's ButtonIdScript so it travels with that button.
	/// The tips label is hidden because a card is now chosen.
	/// </summary>
	public void ActiveSelectedCard(string id)
	{
		strgTipsLabel.gameObject.SetActive (false);
		btnSelectStrg.SetActive (true);
		btnStrgAdd.SetActive (true);
		btnSelectStrg.GetComponent<ButtonIdScript>().id = id;

	}

	public void ShowSelectCardInfo()
	{
		btnConfrimStrg.SetActive (false);
		btnSelectStrg.SetActive (true);
		strgFixedLabel.gameObject.SetActive (true);
		strgTipsLabel.gameObject.SetActive (false);
		btnStrgAdd.SetActive (true);
	}

	public void ShowConfirmSelectInfo()
	{
		btnConfrimStrg.SetActive (true);
		btnSelectStrg.SetActive (false);
		strgFixedLabel.gameObject.SetActive (false);
		strgTipsLabel.gameObject.SetActive (false);
		strgListPanel.SetActive(true);
	}

	/// <summary>
	/// Hides the select and add buttons and the fixed label, then shows the tips label with one of
	/// two translated texts chosen by isExpCard.
	/// </summary>
	public void ShowCardGotMaxInfo(bool isExpCard = false)
	{
		btnSelectStrg.SetActive (false);
		btnStrgAdd.SetActive (false);
		strgFixedLabel.gameObject.SetActive (false);
		strgTipsLabel.gameObject.SetActive (true);
        if (isExpCard)
        {
            strgTipsLabel.GetComponent<UILabel>().text = Config.Instance().GetTransateConfig("2020051").Description;
        }
        else
        {
            strgTipsLabel.GetComponent<UILabel>().text = Config.Instance().GetTransateConfig("2020024").Description;
        }
	}

	/// <summary>
	/// Unlike the other Show methods, this leaves btnConfrimStrg and strgTipsLabel as they are.
	/// </summary>
	public void ShowConfirmStrengthenInfo()
	{
		btnStrgAdd.SetActive (false);
		btnSelectStrg.SetActive (false);
		strgFixedLabel.gameObject.SetActive (false);
	}

	public void ShowExpCardInfo()
	{
		btnSelectStrg.SetActive (false);
		btnStrgAdd.SetActive (false);
		strgFixedLabel.gameObject.SetActive (false);
		strgTipsLabel.gameObject.SetActive (true);
		strgTipsLabel.text = Config.Instance().GetTransateConfig ("2010019").Description;
	}

    public UILabel strengthenLevelLabel;
    public void SetStrengthenLevelLabel(string strengthenLevelLabel)
    {
        this.strengthenLevelLabel.text = strengthenLevelLabel;
    }

    public void SetCardLevelUpTweenFromTo(Vector3 posFrom, Vector3 posTo)
    {
        cardLevelUp.GetComponent<TweenPosition>().from = posFrom;
        cardLevelUp.GetComponent<TweenPosition>().to = posTo;
    }

    public void SetCardStrengthenTweenFromTo(Vector3 posFrom, Vector3 posTo)
    {
        cardStrengthen.GetComponent<TweenPosition>().from = posFrom;
        cardStrengthen.GetComponent<TweenPosition>().to = posTo;
    }

    public void SetQualityGrowTweenFromTo(Vector3 posFrom, Vector3 posTo) {
        // The chained assignment moves qualityGrow to posFrom at once and also makes posFrom the
        // tween's start. The other two FromTo setters change only the tween values, not the
        // current position.
        qualityGrow.GetComponent<TweenPosition>().from = qualityGrow.transform.localPosition = posFrom;
        qualityGrow.GetComponent<TweenPosition>().to = posTo;
    }

    public UILabel strengthenMixLabel;
    public void SetStrengthenMixLabel(string labelText)
    {         
        strengthenMixLabel.text = labelText;
    }
    public void ShowStrengthenMixLabel(bool isActive)
    {
        strengthenMixLabel.gameObject.SetActive(isActive);
    }

    public UILabel strengthenMixCostLabel;
    public BoxCollider strengthenMixCollider;

    public UISprite strengthenMixBg;
    public UISprite strengthenMixCoin;
    public UILabel strengthenMixText;

    public void SetStrengthenMixCostLabel(string strengthenMixCostLabel)
    {
        this.strengthenMixCostLabel.text = strengthenMixCostLabel;
    }

    /// <summary>
    /// Changes only sprites, sizes and colors; strengthenMixCollider is not touched, so
    /// clickability is controlled elsewhere. SetSpriteTrueSize runs after the sprite swap so the
    /// coin takes the new sprite's dimensions.
    /// </summary>
    public void SetStrengthenMixCostButtonEnable()
    {
        strengthenMixCoin.spriteName = "Common04_Icon_Gold";
        strengthenMixBg.spriteName = "yellowBtn";
        UIZillionaireCommon.SetSpriteTrueSize(strengthenMixCoin);
        strengthenMixText.effectColor = new Color32(165, 100, 41, 255);

        strgMixCostLabel.color = new Color32(78, 58, 38, 255);
    }

    public void SetStrengthenMixCostButtonDisable()
    {
        strengthenMixCoin.spriteName = "Common04_Icon_GoldDark";
        strengthenMixBg.spriteName = "btnMask";
        UIZillionaireCommon.SetSpriteTrueSize(strengthenMixCoin);
        strengthenMixText.effectColor = new Color32(103, 103, 103, 255);

        strgMixCostLabel.color = new Color32(103, 103, 103, 255);
    }

    public UILabel cardMixSortLabel;
    public void SetCardMixSortLabel(string cardMixSortLabel)
    {
        this.cardMixSortLabel.text = cardMixSortLabel;
    }

    public void SetCardMixAlertActive(bool isActive)
    {
        cardMixAlert.SetActive(isActive);
    }
    
    public UILabel strengthenSortLabel;
    public void SetStrengthenSortLabel(string strengthenSortLabel)
    {
        this.strengthenSortLabel.text = strengthenSortLabel;
    }

    public UIToggle removeLevelToggle;
    public void SetRemoveLevelToggle(bool toggle)
    {
        removeLevelToggle.value = toggle;
    }
    public bool GetRemoveLevelToggle()
    {
        return removeLevelToggle.value;
    }

    public GameObject NoCommonTypeLabel;
    public void SetNoCommonTypeLabelActive(bool isActive)
    {
        NoCommonTypeLabel.SetActive(isActive);
    }

    public UIToggle ToggleC;
    public UIToggle ToggleB;
    public UIToggle ToggleA;

    public bool GetToggleCValue()
    {
        return ToggleC.value;
    }

    public bool GetToggleBValue()
    {
        return ToggleB.value;
    }

    public bool GetToggleAValue()
    {
        return ToggleA.value;
    }

    public void ReSetToggleABC()
    {
        ToggleA.value=false;
        ToggleB.value=false;
        ToggleC.value=false;
    }

    public UILabel qualityGrowFixLabel;
    public void SetQualityGrowFixLabel(string qualityGrowFixLabel)
    {
        this.qualityGrowFixLabel.text = qualityGrowFixLabel;
    }

    /// <summary>
    /// Same reset pattern as ReSetStrengthenListPanel, but the position and clip come from the
    /// serialized fields AMaxLevelPanelPos and AMaxLevelPanelClip rather than a value captured at
    /// Start. The draggable panel's transform is AMaxLevelPanel's own transform.
    /// </summary>
    public void ReSetAMaxPanelPos()
    {
        AMaxLevelPanel.GetComponent<UIDraggablePanel>().transform.localPosition = AMaxLevelPanelPos;
        AMaxLevelPanel.GetComponent<UIPanel>().clipRange = AMaxLevelPanelClip;
    }

    public UILabel strengthenMixLabel1;
    public UILabel strengthenMixLabel2;
    public UILabel strengthenMixLabel3;
    public void SetStrengthenMixLabel(string label1,string label2,string label3)
    {
        strengthenMixLabel1.text = label1;
        strengthenMixLabel2.text = label2;
        strengthenMixLabel3.text = label3;
    }

    public UILabel strengthenUsedCardsLabel;
    /// <summary>
    /// Uses the grid's direct child count as the number of used cards and substitutes it for every
    /// # in the translated template; with 3 children each # becomes 3. Children removed with
    /// Destroy in the same frame are still counted, because Unity defers the destruction to the end
    /// of the frame.
    /// </summary>
    public void SetStrengthenUsedCardsNumber()
    {
        int num = strengthenListGrid.transform.childCount;
        strengthenUsedCardsLabel.text = Config.Instance().GetTransateConfig("2020033").Description.Replace("#",num.ToString());
    }

    public ConfirmAlertScript confirmAlert;

}
