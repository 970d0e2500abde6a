/*
 * Shows a shortfall popup and turns its buttons into purchases. ShowLessTicketType sets the ticket
 * icon, the price and which method the OK button calls. Each Buy method either sends a ticket
 * purchase or opens the shop, then closes the popup. Show re-parents the popup under the main
 * window or the common UI object, depending on the current window, and sets the layer of its
 * hierarchy to match.
 */
using UnityEngine;
using protocol;
using config;
public class LackOfConsume : MonoBehaviour
{
    public UILabel contextLabel ;
    public UIButtonMessage okBtn ;
    
    public UISprite ticketSprite ;
    public UILabel ticketPriceLabel ;
    public delegate void buyTicketOKDelegate();
    public static buyTicketOKDelegate buyTicketOKDele = null;
    public void SetContext( string context )
    {
        contextLabel.text = context; 
    }
    
    /// <summary>
    /// BLUE_TICKET routes the OK button to BuyMiddleTicket and RED_TICKET to BuyAdvancedTicket. Any
    /// other type keeps the previous sprite, price and routing and only shows the popup.
    /// </summary>
    public void ShowLessTicketType( TicketType ticketType )
    {
        switch ( ticketType )
        {
            case TicketType.BLUE_TICKET:
                ticketSprite.SetSpriteNameAndMakePixelPerfect( "Common03_Icon_Ticket02" );
                ticketPriceLabel.text = Config.Instance().GetConfigIntValue( "BlueTicketCost" ).ToString() ;
                // UIButtonMessage calls a method by this name, so the string must keep matching
                // the Buy method's name.
                okBtn.functionName = "BuyMiddleTicket" ;
                break ;
            case TicketType.RED_TICKET:
                ticketSprite.SetSpriteNameAndMakePixelPerfect( "Common03_Icon_Ticket01" ) ;
                ticketPriceLabel.text = Config.Instance().GetConfigIntValue( "RedTicketCost" ).ToString() ;
                okBtn.functionName = "BuyAdvancedTicket" ;
                break ;
            default:
                break ;
        }
        Show();
    }

    public void BuyGold()
    {
        if ( WindowManagerBeh.Instance() != null )
        {
            // When a room scene is the current window, ManualQuitUnregistTime is called on it
            // before moving to the shop.
            UIRoomScene roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if ( roomScene != null )
            {
                roomScene.ManualQuitUnregistTime();
            }
        }
        zillionaire.module.shop.ShopModule.Instance().EnterGold( true );
        Close();
    }

    public void BuyClover()
    {
        zillionaire.module.shop.ShopModule.Instance().EnterClover( true );
        Close();
    }

    public void BuyDiamond()
    {
        zillionaire.module.shop.ShopModule.Instance().EnterDiamond( true );
        Close();
    }

    public void BuyMiddleTicket()
    {
        // Gold is only compared here and the purchase itself is left to RoomModule. If gold falls
        // short, the less-gold popup opens instead; in both cases this popup closes.
        if ( DataModule.Instance().MySelfDAO.Gold >= Config.Instance().GetConfigIntValue( "BlueTicketCost" ) )
        {
            RoomModule.Instance().BuyTicket( TicketType.BLUE_TICKET );
        }
        else
        {
            WindowCommonUI.Instance().lessGold.Show();
        }
        Close();
    }

    public void BuyAdvancedTicket()
    {
        if ( DataModule.Instance().MySelfDAO.Gold >= Config.Instance().GetConfigIntValue( "RedTicketCost" ) )
        {
            RoomModule.Instance().BuyTicket( TicketType.RED_TICKET );
        }
        else
        {
            WindowCommonUI.Instance().lessGold.Show();
        }
        Close();
    }

    public void BuyCreatTicket()
    {
        // The create-room ticket is priced in diamonds rather than gold, so a shortfall opens the
        // less-diamond popup.
        if ( DataModule.Instance().MySelfDAO.Diamond >= Config.Instance().GetConfigIntValue( "CreateRoomTicketPrice" ) )
        {
            RoomModule.Instance().BuyTicket( TicketType.CREATE_ROOM_TICKET );
        }
        else
        {
            WindowCommonUI.Instance().lessDiamond.Show();
        }
        Close();
    }

    public void Show()
    {
        gameObject.SetActive( true );
        MainDiffHandle();
    }

    public void Close()
    {
        gameObject.SetActive( false );
    }

    public void SetLayer( int layer )
    {
        // With the default argument, GetComponentsInChildren skips inactive children, so they keep
        // their old layer. This object's own transform is included.
        Transform[] children = GetComponentsInChildren<Transform>();
        for ( int i = 0; i < children.Length; i++ )
        {
            children[ i ].gameObject.layer = layer;
        }
    }

    private void MainDiffHandle()
    {
        // On the main window the popup is placed under it at z 555 on layer 0. Otherwise it goes
        // under the common UI object on layer 13.
        if ( WindowManagerBeh.curWindow == Window.MAIN )
        {
            GameObject mainGo = WindowManagerBeh.Instance().windowDict[ Window.MAIN ].gameObject;
            zillionaire.uicommon.UICommon.AddParent( mainGo, gameObject );
            transform.localPosition = new Vector3( 0, 0, 555 );

            SetLayer( 0 );
        }
        else
        {
            GameObject go = WindowCommonUI.Instance().gameObject;
            zillionaire.uicommon.UICommon.AddParent( go, gameObject );
            SetLayer( 13 );
        }
    }
}
