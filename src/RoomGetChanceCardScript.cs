/*
 * Handles the room's chance card slot. On enable it reads the battle's draw and redraw prices and
 * shows either the empty slot or the card already held for this battle tier. A click opens the
 * first-draw panel when no card is held and the draw-again panel otherwise. ShowCard applies the
 * server's result: on success it updates gold, both panels and the bottom bar.
 */
using UnityEngine;
using config;
using protocol;
using zillionaire.uicommon;

public class RoomGetChanceCardScript : MonoBehaviour
{
    public delegate void SelectGetCardDele();

    public ChanceCardScript getCardPanel;
    public ChanceCardAgainScript getCardAgainPanel;
    public UISprite hasGetCardIconSprite;
    public UILabel hasGetCardLabel;
    public UILabel ItemCardPriceLabel;


    private string curCardId;

    private int getChanceCardPrice;
    private int getChanceCardAgainPrice;
    

    public SelectGetCardDele selectGetCardDele;
    private UIRoomScene roomScene;

    void Start()
    {
        // roomScene is looked up once in Start and is used later by ShowCard to refresh the bottom
        // bar.
        roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
    }

    private void OnEnable()
    {       
        // Prices are loaded before ShowHasGetCardUI, so the slot label shows the current battle's
        // prices.
        GetCardPrice();
        ShowHasGetCardUI();
    }

    public void CardItemClick()
    {
        ShowPanel(CurRoomCardStatus());
    }

    public void ShowPanel( string hasCardId )
    {
        // The id is only compared with string.Empty, so a null id from CurRoomCardStatus takes the
        // else branch.
        if ( hasCardId == string.Empty )
        {
            getCardPanel.Show( getChanceCardPrice );
        }
        else
        {
            // The draw-again panel receives the currently stored id for this tier, not the
            // argument.
            string hadCardConfigid = CurRoomCardStatus();
            getCardAgainPanel.Show(getChanceCardAgainPrice, hadCardConfigid);
        }
    }

    public void ShowCard( string configId, ResponseCode status, SelectGetCardDele dele )
    {
        selectGetCardDele = dele;       

        switch ( status )
        {
            case ResponseCode.OK:
                DataModule.Instance().MySelfDAO.Gold -= RoomModule.Instance().propCost;

                // After a successful draw, both panels are refreshed with the new id, so reopening
                // shows the draw-again panel for it.
                curCardId = configId;

                getCardPanel.ShowCardRsp();
                getCardAgainPanel.ShowCardRsp( getChanceCardAgainPrice, configId );

                roomScene.bottomAdd.UpdateBottom();
                
                break;
            // NOT_ENOUGH_GOLD hides both panels and opens the less-gold popup. Any other code is
            // only logged.
            case ResponseCode.NOT_ENOUGH_GOLD:
                ShowDontEnoughGold();
                break;
            default:
                LogModule.LogException( "Show chance card has ex!" + status, null );
                break;
        }
    }

    public void ShowDontEnoughGold()
    {
        WindowCommonUI.Instance().lessGold.Show();
        getCardPanel.gameObject.SetActive( false );
        getCardAgainPanel.gameObject.SetActive( false );       
    }   

    private void GetCardPrice()
    {
        string roomBattleId = RoomModule.Instance().battleID;
        // Both prices come from the fighting battle config of RoomModule's current battleID.
        FightingBattleConfig conf = Config.Instance().GetFightingBattleConfig( roomBattleId );
        getChanceCardPrice = conf.ChanceCardCost;
        getChanceCardAgainPrice = conf.ChanceCardResetCost;
    }

    public void ShowHasGetCardUI()
    {
        // With no card held, the slot shows the first-draw price. With a card held, it shows that
        // card's picture and the redraw price.
        if ( CurRoomCardStatus() == string.Empty )
        {
            hasGetCardLabel.text = Config.GetTranslateDescription( "6010018" );
            hasGetCardIconSprite.spriteName = "BattleRoom_Icon_CardEquiped";
            ItemCardPriceLabel.text = getChanceCardPrice.ToString();
        }
        else
        {
            hasGetCardIconSprite.spriteName = Config.Instance().GetFightingCardConfig( CurRoomCardStatus() ).Cardpic;
            hasGetCardLabel.text = Config.GetTranslateDescription( "6010019" );
            ItemCardPriceLabel.text = getChanceCardAgainPrice.ToString();
        }
    }

    /// <summary>
    /// Returns the card id stored for this battle's tier: Low (also used by Computer and
    /// Training), Medium or High. For any other tier it logs and returns null.
    /// </summary>
    public string CurRoomCardStatus()
    {
        FightingBattleConfig battleConf = Config.Instance().GetFightingBattleConfig( RoomModule.Instance().battleID );
        switch ( battleConf.ModelType )
        {
            case ModelType.Low:
            case ModelType.Computer:
            case ModelType.Training:
                return DataModule.Instance().MySelfDAO.LowChanceCardId;
            case ModelType.Medium:
                return DataModule.Instance().MySelfDAO.MediumChanceCardId;
            case ModelType.High:
                return DataModule.Instance().MySelfDAO.HighChanceCardId;
            default:
                LogModule.LogException( "Room get chanceCard, modelType has error : " + battleConf.ModelType, null );
                break;
        }
        return null;
    }
}
