/*
 * Draws one building option row in the build panel from a BuildInfo: build price, a ring label, an
 * icon in the player's colour and a layout that depends on the build state. Built rows show as
 * owned with no toggle. Buildable rows are pre-checked with a visible toggle and may show a status
 * message. UnBuild rows show as locked with their ring number sprite. Clicks on the toggle are
 * passed to buildPanel along with this item.
 */
using UnityEngine;
using protocol;
using System;
using zillionaire.command;
using commons;
using config;
using protocol.dto;
using zillionaire.uicommon;
using Object = UnityEngine.Object;

public class FightBuildingInfoItemBeh : MonoBehaviour
{
    public UILabel priceWhiteLabel;
    public UILabel priceYellowLabel;
    public UILabel roundLabel;
    public UISprite iconSprite;
    public UISprite flagSprite;
    public GameObject hasOwn;
    public GameObject cantOwn;
    public UIToggle chooseBtn;
    public FightBuildPanelBeh buildPanel;

    private string canBuildChar;
    private BuildInfo info;
    public int buildCost;
    public int tollCost;

    public UISprite bgSprite;
    public UILabel buildNameLabel;
    public UISprite buildStatusSprite;
    public UILabel buildStatusLabel;
    public UISprite ringNumSprite;

    private void Awake()
    {
        // Caches a translated template. Show replaces each '#' in it with the ring number.
        canBuildChar = Config.GetTranslateDescription("7010007");
    }
    public bool IsChecked
    {
        // Reports false whenever the toggle is hidden, even if its value is true. Built and
        // UnBuild rows hide the toggle.
        get { return chooseBtn.gameObject.activeSelf && chooseBtn.value; }
        set { chooseBtn.value = value; }
    }

    public void Show(PlayerEnum playerIndex, BuildInfo info, int tileIdx, bool lessCash)
    {
        buildCost = info.buildPrice;
        tollCost = info.tollPrice;
        priceWhiteLabel.text = FightModule.GetMoneyString(info.buildPrice);
        priceYellowLabel.text = FightModule.GetMoneyString(info.buildPrice);
        roundLabel.text = canBuildChar.Replace("#", info.ring.ToString());
        // The sprite name is the player's colour prefix followed by info.icon.
        iconSprite.spriteName = FightModule.Instance().GetHeroNameColorPre(playerIndex) + info.icon;
        iconSprite.MakePixelPerfect();

        if (flagSprite != null)
        {
            flagSprite.SetSpriteNameAndMakePixelPerfect(FightModule.Instance().GetHeroNameColorPre(playerIndex) + "Flag2");
        }

        // Hides every optional part first, so nothing from an earlier Show stays visible. Each
        // case then turns on only what it needs.
        InitialObj();
        switch (info.buildState)
        {
            case BuildState.Built:
                IsChecked = false;
                ActiveObj(hasOwn);
                ActiveObj(priceWhiteLabel.gameObject);
                chooseBtn.gameObject.SetActive(false);
                bgSprite.spriteName = "Battle0209_Floor_Building02";
                break;
            case BuildState.Buildable:
                if (lessCash)
                {
                    buildStatusSprite.gameObject.SetActive(true);
                    buildStatusLabel.text = Config.GetTranslateDescription("7010010");
                }
                IsChecked = true;
                ActiveObj(chooseBtn.gameObject);
                ActiveObj(priceYellowLabel.gameObject);
                bgSprite.spriteName = "Battle0209_Floor_Building01";


                // Tile index 1 shows its own status text. If lessCash also applied, this text
                // replaces the cash message.
                if (tileIdx.Equals(1))
                {
                    buildStatusSprite.gameObject.SetActive(true);
                    buildStatusLabel.text = Config.GetTranslateDescription("7010009");
                }
                break;
            case BuildState.UnBuild:
                IsChecked = false;
                ActiveObj(priceWhiteLabel.gameObject);
                ActiveObj(cantOwn);
                ringNumSprite.SetSpriteNameAndMakePixelPerfect(info.ring.ToString());
                chooseBtn.gameObject.SetActive(false);
                bgSprite.spriteName = "Battle0209_Floor_Building01";
                break;
            // Any other state leaves only the parts reset by InitialObj.
            default:
                Debug.LogWarning("building panel info item has exist");
                break;
        }

    }

    public void OnChoosButtonClick()
    {
        buildPanel.OnChooseButtonClick(this);
    }

    private void InitialObj()
    {
        hasOwn.SetActive(false);
        cantOwn.SetActive(false);
        priceWhiteLabel.gameObject.SetActive(false);
        priceYellowLabel.gameObject.SetActive(false);
        buildStatusSprite.gameObject.SetActive(false);
    }

    private void ActiveObj(GameObject obj)
    {
        obj.SetActive(true);
    }

}
