/*
 * Shows one hero's detailed card in the fight: name, level, quality art, best cup record, equipped
 * items and properties. The local player also gets an auto-play toggle, and other players get an
 * add-friend button instead. Show runs the base Show first, so any other open info panel closes
 * and this one becomes current. The stored hero is what the small player panels compare against to
 * toggle this panel, and ResetUIData clears it.
 */
#region

using zillionaire.module.friends;
using System;
using config;
using UnityEngine;
using zillionaire.uicommon;
using zillionaire.module.item;

#endregion

public class FightPlayerDetailedInfoPanelBeh : AbsFightInfoPanelBeh
{
    #region local fields_constants

    /// <summary>
    /// Card textures load from Resources under this folder, named as a prefix plus one of the
    /// suffixes below.
    /// </summary>
    private const string cardTexturePath = "FightPlayerCardTexture/";
    private const string BGHalfChar = "BgHalf";
    private const string OutHalfChar = "OutHalf";
    private const string IconChar = "Half";
    private const string LevelChar = "Level";
    private const string QualityChar = "Text";

    public UILabel bestRecordLabel;
    public UIButton AddFriendButton;
    public UILabel addFriendLabel;
    public UIButton AutoPlayButton;
    public UISprite addBtnBg;
    public UISprite autoPlayBtnBg;
    public HeroPropertyScript propertyPanel;
    public UIGrid equipPanel;
    public FightPlayerItemRev itemReve;

    // player card
    public UISprite iconSprite;
    // player card

    #endregion
    public UITexture halfBG;
    public UITexture outHalf;
    public UITexture playerIcon;
    public UILabel nameLabel;
    public UISprite levelBGSprite;
    public UILabel levelLabel;
    public UISprite qualitySprite;
    
    private HeroBeh hero;

    public HeroBeh Hero
    {
        get { return hero; }
    }

    /// <summary>
    /// Asks the equipment grid to re-lay out its children on every physics step, so entries added
    /// by Show are arranged without a separate call.
    /// </summary>
    private void FixedUpdate()
    {
        equipPanel.repositionNow = true;
    }
    
    public void Show(HeroBeh hero)
    {
        Show();

        this.hero = hero;
        
        if (hero.PlayerIndex == FightModule.Instance().MyPlayerIndex)
        {
            AddFriendButton.gameObject.SetActive(false);
            AutoPlayButton.gameObject.SetActive(true);
            // A broken local hero cannot toggle auto-play, so the button is disabled and given the
            // mask sprite.
            AutoPlayButton.isEnabled = (!hero.IsBroken);
            autoPlayBtnBg.spriteName = (hero.IsBroken) ? "btnMask" : "blueBtn";
        }
        else
        {
            //add friend
            AddFriendButton.gameObject.SetActive(true);
            AutoPlayButton.gameObject.SetActive(false);
            // The button is usable only when the player is neither a friend nor already invited
            // and the fight is not against a robot. The label below is chosen on its own terms:
            // the friend text first, then the invited text, then the invite text.
            UpdateFriendBtn(!FriendsModule.Instance().IsFriend(hero.PlayerID) && !FriendsModule.Instance().IsInvited(hero.PlayerID) && !FightModule.Instance().Snapshoot.IsFightRobot);
            if (FriendsModule.Instance().IsFriend(hero.PlayerID))
            {
                addFriendLabel.text = Config.GetTranslateDescription("7000038");
            }
            else if (FriendsModule.Instance().IsInvited(hero.PlayerID))
            {
                addFriendLabel.text = Config.GetTranslateDescription("7000044");
            }
            else
            {
                addFriendLabel.text = Config.GetTranslateDescription("7000043");
            }
        }

        var heroConf = config.Config.Instance().GetBaseHeroConfig(hero.HeroConfID);
        var diceConf = config.Config.Instance().GetBaseDiceConfig(hero.DiceConfID);
        var maxCup = FightModule.Instance().GetPlayerDTO(hero.PlayerID).MaxCup;
        // A cup record of zero or below is shown as 0.
        bestRecordLabel.text = (maxCup > 0) ? maxCup.ToString() : "0";
        iconSprite.spriteName = heroConf.Icon;
        var level = hero.HeroDTO.Level;
        SetPlayerCard(heroConf, level);
        UIZillionaireCommon.CreateItem(equipPanel.transform, itemReve.gameObject, FightModule.Instance().GetPlayerDTO(hero.PlayerID).ItemList, Config.Instance().GetBaseHeroConfig(hero.HeroConfID).Quality);
        UIZillionaireCommon.SetHeroProperty(propertyPanel.property, level, heroConf, true, hero.DiceConfID, hero.DiceLevel);
    }
    
	/// <summary>
	/// Checks run in order: already a friend, invitation already sent, friend limit reached. Only
	/// when all three pass is the request sent; the button is then disabled and the label switched
	/// to the invited text without waiting for a reply.
	/// </summary>
	public void OnAddFriendButtonClick()
	{
		//已经是好友
		if (DataModule.Instance().MyFriendDAO.GetFriend(hero.PlayerID) != null)
		{
			string tipsInfo = Config.GetTranslateDescription("1020006");
			UIFightSceneBeh.Instance().commonUIPanelBeh.tipsCenter.Show(tipsInfo);
		}
		//请求加好友
		else
		{
			if (FriendsModule.Instance().IsInviteFriend(hero.PlayerID))
			{
                string tipsInfo = Config.GetTranslateDescription("1020005");
				UIFightSceneBeh.Instance().commonUIPanelBeh.tipsCenter.Show(tipsInfo);
			}
			else
			{
				//达到好友上限
				if (!FriendsModule.Instance().CanInviteFriend())
				{
					string tipsInfo = Config.GetTranslateDescription("1020011");
                    UIFightSceneBeh.Instance().commonUIPanelBeh.tipsCenter.Show(tipsInfo);
				}
				else
				{
					FriendsModule.Instance().InviteFriendReq(hero.PlayerID);
                    UIZillionaireCommon.SetBtnDisable(AddFriendButton.gameObject, false);
					addFriendLabel.text = Config.GetTranslateDescription("7000044");
				}
			}
		}
	}

    public void OnAutoPlayButtonClick()
    {
        // Toggles auto-play, so a second click undoes the first.
        if (FightModule.Instance().IsAutoPlay())
        {
            FightModule.Instance().CancelAutoPlay();
        }
        else
        {
            FightModule.Instance().AutoPlay();
        }
    }

    public void OnCloseButtonClick()
    {
        Close();
    }

    private void OnAutoPlayClick()
    {
        FightModule.Instance().AutoPlay();
        Close();
    }
    
    private void SetPlayerCard(config.BaseHeroConfig heroConf, int level)
    {
        // The prefix from quality and type names every card part. With prefix Q, the frame loads
        // FightPlayerCardTexture/QOutHalf, the level background uses sprite QLevel and the badge
        // uses QText.
        var quality = UIZillionaireCommon.GetPlayerSprite(heroConf.Quality, heroConf.Type);
        outHalf.mainTexture = Resources.Load(cardTexturePath + quality + OutHalfChar) as Texture;
        playerIcon.mainTexture = Resources.Load(cardTexturePath + heroConf.Icon + IconChar) as Texture;
        levelLabel.text = level.ToString();
        levelBGSprite.spriteName = quality + LevelChar;
        nameLabel.text = heroConf.Name;
        qualitySprite.SetSpriteNameAndMakePixelPerfect(quality + QualityChar);
        // Heroes of type 1 always get the ExpBg background, whatever their quality.
        halfBG.mainTexture = (heroConf.Type == 1) ? Resources.Load("FightPlayerCardTexture/ExpBg") as Texture : Resources.Load(cardTexturePath + quality + BGHalfChar, typeof(Texture)) as Texture;
        // Quality 4 moves the name further right, to x 25 instead of 5.36, at the same height.
        nameLabel.transform.localPosition = heroConf.Quality.Equals(4) ? new Vector3(25, 115.9f, 0) : new Vector3(5.36f, 115.9f, 0);
    }
    
    public override void ResetUIData()
    {
        hero = null;
    }
    
    private void UpdateFriendBtn(bool isEnable)
    {
        AddFriendButton.isEnabled = isEnable;
        // The sprite is read back from isEnabled after it is set: red means clickable, and the
        // mask means disabled.
        addBtnBg.spriteName = (AddFriendButton.isEnabled) ? "redBtn" : "btnMask";
    }
}
