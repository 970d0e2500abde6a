/*
 * Groups a player's cash pile, cash bar and card. Setting CurCash shows this object and passes the
 * value to both the pile and the bar.
 */
using UnityEngine;
using config;
using protocol;

public class PlayerCashBeh : MonoBehaviour
{
    public CashBeh cashBeh;
    public CashBarBeh cashBarBeh;
    public CardBeh cardBeh;

    public int CurCash
    {
        set
        {
            gameObject.SetActive(true);
            cashBeh.CurCash = value;
            cashBarBeh.CurCash = value;
        }
    }

    public void ShowCard(string cardID)
    {
        cardBeh.ShowCard(cardID);
    }

    public void ShowCardBack(string cardID)
    {
        cardBeh.ShowCardBack(cardID);
    }

    void Awake()
    {
        // Both children measure cash against the map's starting cash, so this has to run before
        // CurCash is first set.
        int cash = FightModule.Instance().FightMapConf.Cash;
        cashBeh.initCash = cash;
        cashBarBeh.initCash = cash;
    }
}
