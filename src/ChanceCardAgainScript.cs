/*
 * Drives the chance card result popup. It shows the card just obtained, lets the player keep it or
 * pay again for another, and opens a low-gold panel when gold is short. Show displays a card at
 * once, while ShowCardRsp plays the flip effects and reveals the card only as they end. Both paths
 * go through ShowCardInfo, which re-enables the buttons shortly after. Keeping or closing the card
 * hands control back to the room scene's chance card script, whose one-shot delegate is run and
 * then cleared.
 */
using UnityEngine;
using zillionaire.common;
using config;


public class ChanceCardAgainScript : MonoBehaviour {

    public UILabel titleLabel;
    public UILabel getCardLabel;
    public UILabel desLabel;
    public UISprite getCardIconSprite;
    public UITexture glowTexture;

    public GameObject getCardAnimaPanel;

    public UIButton selectCardBtn;
    public UIButton buyAgainBtn;
    public UIButton closeBtn;

    public UILabel priceLabel;

    public Animation getCardEffect01;
    public Animation getCardEffect02;

    public UIPanel lessGoldPanel;       //金币不足面板

    private UIRoomScene roomScene;

    private int price;
    private string cardId;


    void OnEnable()
    {
        // Each time the popup is enabled the low-gold panel starts hidden, so a panel left open
        // from an earlier purchase does not reappear.
        lessGoldPanel.gameObject.SetActive(false);
    }

    void Start () {
        titleLabel.text = Config.GetTranslateDescription("6010038");
        desLabel.text = Config.GetTranslateDescription("6010041");
        // The room scene is looked up only here, and every click handler below uses it, so those
        // handlers assume Start has already run inside a room scene.
        roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
    }

    public void Show(int price, string cardId)
    {
        this.price = price;
        this.cardId = cardId;
        this.priceLabel.text = price.ToString();
        ShowCardInfo();
        // The glow belongs only to the animated reveal, so it is turned off when the card is shown
        // directly.
        glowTexture.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }

    public void ShowCardRsp(int price, string cardId)
    {
        this.cardId = cardId;
        this.price = price;
        this.priceLabel.text = price.ToString();
        this.gameObject.SetActive(true);
        GetCardAnima();
    }

    public void BuyAgainClick()
    {
        // Gold equal to the price is enough: with 100 gold and a price of 100 the request is sent.
        if(DataModule.Instance().MySelfDAO.Gold >= price)
        {
            RoomModule.Instance().GainChanceCard();
            // The buttons stay disabled until OpenBtnStatus runs after the next card is shown, so
            // the player cannot close the popup or buy twice while the purchase is pending.
            selectCardBtn.isEnabled = false;
            buyAgainBtn.isEnabled = false;
            closeBtn.isEnabled = false;
        }
        else
        {
            lessGoldPanel.gameObject.SetActive(true);
        }
    }

    public void SelectClick()
    {
        if(roomScene.chanceCardScript.selectGetCardDele != null)
        {
            roomScene.chanceCardScript.selectGetCardDele();
            // The delegate is cleared right after use, so it runs at most once per card even if
            // SelectClick is reached again from a close path.
            roomScene.chanceCardScript.selectGetCardDele = null;
        }
        roomScene.chanceCardScript.ShowHasGetCardUI();
        this.gameObject.SetActive(false);
    }

    private void GetCardAnima()
    {
        getCardIconSprite.gameObject.SetActive(false);
        glowTexture.gameObject.SetActive(true);
        getCardAnimaPanel.SetActive(true);
        GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0045"));
        glowTexture.animation.Play("fanzhuan");
        glowTexture.animation.Play("kuosan");
        getCardEffect01.Play("fanzhuan3");        
        getCardEffect02.Play("fanzhuan");
        // Timing comes from the glow Animation's default clip. With a 1.0 s clip the card appears
        // at 0.9 s, and the buttons return 0.2 s later at 1.1 s.
        float animaLength = glowTexture.animation.clip.length;
        Invoke("ShowCardInfo", animaLength - 0.1f);
    }

    private void ShowCardInfo()
    {
        FightingCardConfig config = Config.Instance().GetFightingCardConfig(cardId);
        getCardIconSprite.spriteName = config.Cardpic;
        getCardLabel.text = Config.GetTranslateDescription("6010040").Replace(
            "#", config.Cardname);
        getCardIconSprite.gameObject.SetActive(true);
        Invoke("OpenBtnStatus", 0.2f);
    }

    private void OpenBtnStatus()
    {
        selectCardBtn.isEnabled = true;
        buyAgainBtn.isEnabled = true;
        closeBtn.isEnabled = true;
    }

    public void OnCloseClick()
    {
        // An empty card status from the chance card script sends the close through SelectClick
        // first, so the current card is kept before the popup hides.
        if(roomScene.chanceCardScript.CurRoomCardStatus() == string.Empty)
        {
            SelectClick();
        }
        this.gameObject.SetActive(false);
        // The delegate is dropped on every close, also when SelectClick was skipped, so a later
        // popup cannot fire it.
        roomScene.chanceCardScript.selectGetCardDele = null;
    }

    public void GoShopClick()
    {
        roomScene.ManualQuitUnregistTime();
        if(roomScene.chanceCardScript.CurRoomCardStatus() == string.Empty)
        {
            SelectClick();
        }
        zillionaire.module.shop.ShopModule.Instance().EnterGold(true);
    }

    public void CloseLessGoldClick()
    {
        if(roomScene.chanceCardScript.CurRoomCardStatus() == string.Empty)
        {
            SelectClick();
        }
        lessGoldPanel.gameObject.SetActive(false);
    }
}
