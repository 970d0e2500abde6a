/*
 * Plays a player's cash change. It picks the gain or pay scroll by direction, shows the matching
 * background, runs that scroll and closes the other one. After 2 seconds it swaps the background
 * for a highlight tween, and OnHightLightTweenCallback then hides the highlight and the whole
 * panel.
 */
#region

using UnityEngine;

#endregion

public class FightPlayerCashScrollBeh : MonoBehaviour
{
    public const float ScrollDuration = 2f;

    public static readonly string GainCashBGSpriteName = "Battle06_Mask_Win";
    public static readonly string PayCashBGSpriteName = "Battle06_Mask_Lose";
    public UISprite bgSprite;
    public CashScrollBeh gainCashScroll;
    public CashScrollBeh payCashScroll;
    public TweenAlpha hightLightTween;

    public void ShowCashScroll(int from, int to)
    {
        if (from == to)
        {
            return;
        }

        // Direction decides the scroll: from 500 to 200 is a payment, and from 200 to 500 is a
        // gain.
        if (from > to)
        {
            ShowPayCashScroll(from, to);
        }
        else
        {
            ShowGainCashScroll(from, to);
        }
    }

    public void ShowGainCashScroll(int from, int to)
    {
        if (from == to)
        {
            return;
        }

        LogModule.LogAssert(from < to, "Erro Gain Cash: "+from+" "+to);
        bgSprite.SetSpriteNameAndMakePixelPerfect(GainCashBGSpriteName);
        bgSprite.gameObject.SetActive(true);
        hightLightTween.gameObject.SetActive(false);
        gameObject.SetActive(true);
        payCashScroll.Close();
        gainCashScroll.Show(from, to);
        StopCoroutine("OnScrollCallback");
        StartCoroutine(UnityTools.WaitForSeconds(ScrollDuration, OnScrollCallback));
    }

    public void ShowPayCashScroll(int from, int to)
    {
        if (from == to)
        {
            return;
        }

        LogModule.LogAssert(from > to, "Error Pay Cash: "+from+" "+to);
        bgSprite.SetSpriteNameAndMakePixelPerfect(PayCashBGSpriteName);
        bgSprite.gameObject.SetActive(true);
        hightLightTween.gameObject.SetActive(false);
        gameObject.SetActive(true);
        gainCashScroll.Close();
        // The shown target never drops below zero. From 300 to -100 scrolls to 0, and from 0 to
        // -50 becomes Show(0, 0), which returns without showing the scroll.
        payCashScroll.Show(from, Mathf.Max(0, to));
        StopCoroutine("OnScrollCallback");
        StartCoroutine(UnityTools.WaitForSeconds(ScrollDuration, OnScrollCallback));
    }

    private void OnScrollCallback()
    {
        bgSprite.gameObject.SetActive(false);
        hightLightTween.gameObject.SetActive(true);
        // Reset rewinds the tween so it plays from its start on every cash change.
        hightLightTween.Reset();
        hightLightTween.PlayForward();
    }

    public void OnHightLightTweenCallback()
    {
        hightLightTween.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
}
