/*
 * Shows a silver bar once current cash reaches twice the starting cash and a gold bar from four
 * times, and hides the bar below twice.
 */
using UnityEngine;
using config;

public class CashBarBeh : MonoBehaviour
{
    public const int SilverTimes = 2;
    public const int GoldTimes = 4;
    public const string SilverSpriteName = "SilverBar";
    public const string GoldSpriteName = "GoldBar";

    public int initCash = 0;

    public tk2dSprite barSprite;

    private int curCash;

    public int CurCash
    {
        set
        {
            curCash = value;
            UpdateBar();
        }
    }

    private void UpdateBar()
    {
        // times is the whole-number quotient: 250 / 100 gives 2, which picks silver, and 400 / 100
        // gives 4, which picks gold.
        float times = curCash / (int)initCash;

        if (times < SilverTimes)
        {
            gameObject.SetActive(false);
        }
        else if (times < GoldTimes)
        {
            barSprite.SetSprite(barSprite.GetSpriteIdByName(SilverSpriteName));
            gameObject.SetActive(true);
        }
        else
        {
            barSprite.SetSprite(barSprite.GetSpriteIdByName(GoldSpriteName));
            gameObject.SetActive(true);
        }
    }
}
