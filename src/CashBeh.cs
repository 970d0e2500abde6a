/*
 * Shows a pile of up to 23 cash sprites whose visible count follows current cash as a fraction of
 * initCash; zero cash hides the whole pile.
 */
using UnityEngine;
using config;

public class CashBeh : MonoBehaviour
{
    public const int CashCount = 23;

    public int initCash = 0;

    public tk2dSprite[] cashSpriteArr;

    private int curCash = 0;

    public int CurCash
    {
        set
        {
            curCash = value;
            UpdateCash();
        }
    }

    private void UpdateCash()
    {
        if (curCash == 0)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        // With 400 of 1000, 23 * 0.4 = 9.2 rounds to 9 visible sprites; cash above initCash shows
        // all 23.
        int curCashCount = Mathf.RoundToInt(CashCount * (curCash / (float)initCash));
        for (int i = 0; i < CashCount; ++i)
        {
            cashSpriteArr[i].gameObject.SetActive(i < curCashCount);
        }
    }
}
