/*
 * Lets the player pick up to three paid boosts before a battle. Each click toggles its boost,
 * moves the price between local gold and RoomModule.propCost, records the boost's index in
 * RoomModule.propItemList and flashes that boost's warning panel. On enable the reserved gold is
 * refunded and the earlier choice is rebuilt from propItemList, which keeps gold and propCost in
 * step across reopenings. Prices come from the current battle's EffectCost list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class RoomPropScript : MonoBehaviour
{
    /// <summary>
    /// These indexes pick each price out of EffectCost and are also the values stored in
    /// propItemList.
    /// </summary>
    private const int DiceControlIdx = 0;
    private const int DoubleStartIdx = 1;
    private const int DoubleDiceIdx = 2;

    public UIPanel propWarnInfo1;
    public UIPanel propWarnInfo2;
    public UIPanel propWarnInfo3;

    public UISprite checkMark1;
    public UISprite checkMark2;
    public UISprite checkMark3;

    //prop price
    public UILabel diceControlPriceLabel;
    public UILabel doubleStartPriceLabel;
    public UILabel doubleDicePriceLabel;

    //warn prop text
    public UILabel propWarnText01;
    public UILabel propWarnText02;
    public UILabel propWarnText03;

    private bool diceControlSelect = false;
    private bool doubleStartSelect = false;
    private bool doubleDiceSelect = false;

    private int diceControlPrice = 0;
    private int doubleStartPrice = 0;
    private int doubleDicePrice = 0;

   

    private GameObject curPropWarnInfo = null;

    public UIRoomScene roomScene;
	
    /// <summary>
    /// The list must hold at least three entries, or the indexing in GetPropPrice throws.
    /// </summary>
    private List<int> propPriceList;

    List<int> itemIdxList = new List<int>();
   

	/// <summary>
	/// The selection flags are cleared before InitPropUI. This makes each SetPropGold call there
	/// charge the price rather than refund it.
	/// </summary>
	void OnEnable()
	{
        checkMark1.gameObject.SetActive( false );
        checkMark2.gameObject.SetActive( false );
        checkMark3.gameObject.SetActive( false );
        diceControlSelect = false;
        doubleStartSelect = false;
        doubleDiceSelect = false;
        GetPropPrice();  
        InitPropUI();
    }
	
    public void DiceControllerClick()
    {
        // The string-started hide timer is stopped first. Otherwise an earlier timer could hide
        // the newly shown panel early, because curPropWarnInfo now points at it.
        StopCoroutine( "CloseCurPropWarn" );
        SetPropGold( ref diceControlSelect, diceControlPrice, checkMark1.gameObject );
        ShowCurPropWarn( propWarnInfo1.gameObject );
        SavaItemList( diceControlSelect, DiceControlIdx );
    }

    public void DoubleStartClick()
    {
        StopCoroutine( "CloseCurPropWarn" );
        SetPropGold( ref doubleStartSelect, doubleStartPrice, checkMark2.gameObject );
        ShowCurPropWarn( propWarnInfo2.gameObject );
        SavaItemList( doubleStartSelect, DoubleStartIdx );
    }

    public void DoubleDiceClick()
    {
        StopCoroutine( "CloseCurPropWarn" );
        SetPropGold( ref doubleDiceSelect, doubleDicePrice, checkMark3.gameObject );
        ShowCurPropWarn( propWarnInfo3.gameObject );
        SavaItemList( doubleDiceSelect, DoubleDiceIdx );
    }

    /// <summary>
    /// Only one warning panel is visible at a time, and curPropWarnInfo tells the hide coroutine
    /// which one to close.
    /// </summary>
    private void ShowCurPropWarn( GameObject obj )
    {
        propWarnInfo1.gameObject.SetActive( false );
        propWarnInfo2.gameObject.SetActive( false );
        propWarnInfo3.gameObject.SetActive( false );
        curPropWarnInfo = obj;
        curPropWarnInfo.SetActive( true );
        StartCoroutine( "CloseCurPropWarn" );
    }

    /// <summary>
    /// The panel hides after one play of its clip. This needs a legacy Animation component with a
    /// clip assigned.
    /// </summary>
    System.Collections.IEnumerator CloseCurPropWarn( )
    {
        curPropWarnInfo.animation.Play("WarnPropInfo");
        float animaTime = curPropWarnInfo.animation.clip.length;
        yield return new WaitForSeconds( animaTime );
        curPropWarnInfo.SetActive( false );
    }
   
    /// <summary>
    /// There are three cases. A selected boost is refunded and unselected. An unselected boost is
    /// bought only if gold covers its price. Otherwise it stays unselected and the less-gold popup
    /// opens. Example: with 100 gold and a price of 30, the first click leaves 70 gold and propCost
    /// at 30; a second click restores 100 and 0.
    /// </summary>
    private void SetPropGold( ref bool isSlect, int price, GameObject checkMark )
    {
        if ( isSlect )
        {
            DataModule.Instance().MySelfDAO.Gold += price;
            RoomModule.Instance().propCost -= price;
            checkMark.SetActive( false );
            isSlect = false;
        }
        else if ( DataModule.Instance().MySelfDAO.Gold >= price )
        {
            DataModule.Instance().MySelfDAO.Gold -= price;
            RoomModule.Instance().propCost += price;
            checkMark.gameObject.SetActive( true );
            isSlect = true;

        }
        else
        {
            checkMark.SetActive( false );
            WindowCommonUI.Instance().lessGold.Show();
        }

        int gold = DataModule.Instance().MySelfDAO.Gold;

        roomScene.bottomAdd.UpdateBottom();
    }

    private void GetPropPrice()
    {
        string curBattleId = RoomModule.Instance().battleID;
        config.FightingBattleConfig fightingBattleConf = config.Config.Instance().GetFightingBattleConfig( curBattleId );
        propPriceList = fightingBattleConf.EffectCost;
        diceControlPrice = propPriceList[ DiceControlIdx ];
        doubleStartPrice = propPriceList[ DoubleStartIdx ];
        doubleDicePrice = propPriceList[ DoubleDiceIdx ];
        diceControlPriceLabel.text = diceControlPrice.ToString();
        doubleStartPriceLabel.text = doubleStartPrice.ToString();
        doubleDicePriceLabel.text = doubleDicePrice.ToString();

        propWarnText01.text = config.Config.Instance().GetTransateConfig( "DDS10001" ).Description;
        propWarnText02.text = config.Config.Instance().GetTransateConfig( "DGZ10001" ).Description;
        propWarnText03.text = config.Config.Instance().GetTransateConfig( "DXT10001" ).Description;
    }

    private void SavaItemList( bool isSelect, int idx )
    {
        // An index is added only when absent, so it appears at most once and a single Remove fully
        // clears it.
        if ( isSelect )
        {
            if ( !RoomModule.Instance().propItemList.Contains( idx ) )
            {
                RoomModule.Instance().propItemList.Add( idx );
            }
        }
        else
        {
            if ( RoomModule.Instance().propItemList.Contains( idx ) )
            {
                RoomModule.Instance().propItemList.Remove( idx );
            }
        }
    }
	
	/// <summary>
	/// The gold held in propCost is given back and propCost is reset to 0 first, then each saved
	/// boost is charged again only if gold still covers it. A boost that can no longer be afforded
	/// stays in propItemList but is left unselected.
	/// </summary>
	private void InitPropUI()
	{
	    DataModule.Instance().MySelfDAO.Gold += RoomModule.Instance().propCost;
	    RoomModule.Instance().propCost = 0;	
        // Saved boosts are charged in this order: double dice, then double start, then dice
        // control. The order decides which boosts survive when gold is short. Example: with 50
        // gold after the refund, double dice at 40 and double start at 30, both saved, double dice
        // is charged, leaving 10, and double start is skipped.
        if ( DataModule.Instance().MySelfDAO.Gold >= doubleDicePrice && RoomModule.Instance().propItemList.Contains( DoubleDiceIdx ) )
        {
            SetPropGold( ref doubleDiceSelect, doubleDicePrice, checkMark3.gameObject );
        }

        if ( DataModule.Instance().MySelfDAO.Gold >= doubleStartPrice && RoomModule.Instance().propItemList.Contains( DoubleStartIdx ) )
        {
            SetPropGold( ref doubleStartSelect, doubleStartPrice, checkMark2.gameObject );
        }
		
        if ( DataModule.Instance().MySelfDAO.Gold >= diceControlPrice && RoomModule.Instance().propItemList.Contains( DiceControlIdx ) )
        {
            SetPropGold( ref diceControlSelect, diceControlPrice, checkMark1.gameObject );
        }
        // Hides any warning panel still showing from before the object was disabled.
        if ( curPropWarnInfo != null )
        {
            curPropWarnInfo.SetActive( false );
        }

        // The bottom bar is refreshed once more after all charges have been applied.
        roomScene.bottomAdd.UpdateBottom();
	}
}
