/*
 * Drives one player's small fight panel: colour-coded frame, name, level, quality badge, cash,
 * assets, rank, auto-play mark, broken state and a cash scroll. SetHero must run first, because it
 * stores the hero that UpdateAutoPlay and the icon click read, and it makes the panel visible.
 * Clicking the icon toggles the shared detailed info panel for this hero. The cash scroll methods
 * only forward to the child scroll panel.
 */
#region

using zillionaire.uicommon;
using UnityEngine;

#endregion

public class FightPlayerInfoPanelBeh : MonoBehaviour
{
    public const string IconFrameSpriteName = "Battle_Floor_Player";
    public const string RankSpriteName = "Battle_Floor_Number";
    public const string LevelSpriteName = "Battle_Icon_Level";
    public const string QualityS = "SText";
    public const string QualityAPlus = "APText";
    public const string QualityA = "AText";
    public const string QualityB = "BText";
    public const string QualityC = "CText";
    public UISprite iconFrameSprite;
    public UISprite iconSprite;
    public UILabel nameLabel;
    public UISprite rankBGSprite;
    public UISprite rankSprite;
    public UILabel cashLabel;
    public UILabel assetLabel;
    public UISlider durationProgressBar;
    public UISprite selectSprite;
    public UISprite levelBGSprite;
    public UILabel levelLabel;
    public UISprite qualitySprite;
    public GameObject normalGO;
    public GameObject brokenGO;
    public GameObject brokenExitButtonGO;
    public FightDialogueShowBeh dialoguePanel;
    public UISprite autoPlaySprite;
    public UIButton allButton;
    public GameObject animationPoint;
    public UISprite myselfSprite;
    public GameObject selectedGO;
    public FightPlayerCashScrollBeh cashScroll;
    private HeroBeh hero;
    public UISprite vSprite;

    private void Awake()
    {
        // Hides the panel unless SetHero has already stored a hero.
        gameObject.SetActive(hero != null);
    }

    public void EnableTouch(bool enbale)
    {
        allButton.isEnabled = enbale;
    }

    public void SetHero(HeroBeh hero)
    {
        this.hero = hero;
        var heroColor = FightModule.Instance().GetHeroNameColorPre(hero.PlayerIndex);
        // Sprite names are the player's colour prefix plus a base name: prefix P gives
        // PBattle_Floor_Player for the frame.
        iconFrameSprite.SetSpriteNameAndMakePixelPerfect(heroColor + IconFrameSpriteName);
        rankBGSprite.SetSpriteNameAndMakePixelPerfect(heroColor + RankSpriteName);
        levelBGSprite.SetSpriteNameAndMakePixelPerfect(heroColor + LevelSpriteName);
        var headColor = FightModule.Instance().GetHeroColorFloat(hero.PlayerIndex);
        assetLabel.color = headColor;
        nameLabel.effectColor = headColor;

        // level qualitys
        levelLabel.text = this.hero.HeroDTO.Level.ToString();
        qualitySprite.SetSpriteNameAndMakePixelPerfect(GetQualitySpriteName(this.hero.HeroConf.Quality));
        // The badge is drawn at half its pixel-perfect size, so 80 by 40 becomes 40 by 20.
        qualitySprite.width = qualitySprite.width / 2;
        qualitySprite.height = qualitySprite.height / 2;

        if (hero.IsBroken)
        {
            ShowBroke(hero.PlayerIndex);
        }

        gameObject.SetActive(true);
    }

    public void Show(string iconID, string name, int cash, int asset)
    {
        nameLabel.text = name;
        cashLabel.text = FightModule.GetMoneyString(cash);
        assetLabel.text = FightModule.GetMoneyString(asset);
        iconSprite.SetSpriteNameAndMakePixelPerfect(iconID);
        UpdateAutoPlay();
    }

    public void ShowSelected(bool selected)
    {
        selectedGO.SetActive(selected);
    }

    public void ShowCashScroll(int from, int to)
    {
        cashScroll.ShowCashScroll(from, to);
    }

    public void ShowGainCashScroll(int from, int to)
    {
        cashScroll.ShowGainCashScroll(from, to);
    }

    public void ShowPayCashSroll(int from, int to)
    {
        cashScroll.ShowPayCashScroll(from, to);
    }

    public void ShowBroke(protocol.PlayerEnum brokeIdx)
    {
        // A broken player other than the local one shows 0 cash and assets and keeps the normal
        // view. For the local player the normal view is hidden instead.
        if (brokeIdx != FightModule.Instance().MyPlayerIndex)
        {
            cashLabel.text = assetLabel.text = "0";
        }
        normalGO.SetActive(brokeIdx != FightModule.Instance().MyPlayerIndex);
        brokenGO.SetActive(true);
        // The exit button appears only for the local player, and only when the room type is not
        // Two.
        brokenExitButtonGO.SetActive(FightModule.Instance().RoomType != protocol.RoomType.Two && brokeIdx.Equals(FightModule.Instance().MyPlayerIndex));
        // A broken local player leaves auto-play if it was on.
        if (brokeIdx == FightModule.Instance().MyPlayerIndex && FightModule.Instance().IsAutoPlay())
        {
            FightModule.Instance().CancelAutoPlay();
        }
    }

    public void UpdateCash(int cash)
    {
        cashLabel.text = FightModule.GetMoneyString(cash);
    }

    public void UpdateAsset(int asset)
    {
        assetLabel.text = FightModule.GetMoneyString(asset);
    }

    public void UpdateDuration(float duration)
    {
        durationProgressBar.value = duration;
    }

    public void UpdateRank(int rank)
    {
        // Rank sprites follow the number, so rank 2 shows Battle_Word_2.
        rankSprite.SetSpriteNameAndMakePixelPerfect("Battle_Word_" + rank);
    }

    public void UpdateAutoPlay()
    {
        // Reads hero, so SetHero must have run before Show or any call here.
        autoPlaySprite.gameObject.SetActive(hero.IsAuto);
    }

    public void OnIconButtonClick()
    {
        var uiInstance = UIFightSceneBeh.Instance();
        // A different hero, or none, in the detailed panel means this hero is shown. The same hero
        // means the panel is closed, so repeated clicks toggle it.
        if (uiInstance.playerDetailedInfoPanel.Hero != hero)
        {
            uiInstance.playerDetailedInfoPanel.Show(hero);
        }
        else
        {
            uiInstance.playerDetailedInfoPanel.Close();
        }
    }

    public void OnExitButtonClick()
    {
        FightModule.Instance().QuitFight();
    }

    private string GetQualitySpriteName(int quality)
    {
        switch (quality)
        {
            case (int) PlayerQualityState.C:
                return QualityC;
            case (int) PlayerQualityState.B:
                return QualityB;
            case (int) PlayerQualityState.A:
                return QualityA;
            case (int) PlayerQualityState.APlus:
                return QualityAPlus;
            case (int) PlayerQualityState.S:
                return QualityS;
            // Unknown qualities fall back to the C badge.
            default:
                return QualityC;
        }
    }

    public void SetVSprite(bool isShow, AlignmentType alignType)
    {
        if (isShow)
        {
            // Placement next to the name is computed only when showing; hiding keeps the last
            // position.
            vSprite.transform.localPosition = UICommon.CalculateSpritePosAfterLabel(alignType, nameLabel, vSprite, true);
        }

        vSprite.gameObject.SetActive(isShow);
    }
}
