/*
 * Per-card behaviour for the first-move card draw. BeChoosed marks who picked this card and points
 * the winner marker's flight tween at that player's info panel. ShowResult then either runs a
 * timed reveal sequence on the winning card or fades a losing card out. The waits in that sequence
 * come from the animation clip lengths cached in Awake.
 */
using System;
using System.Collections;
using UnityEngine;
using protocol;
using zillionaire.uicommon;

public class FightChooseCardScript : MonoBehaviour
{
    public UISprite selectSprite;
    public UISprite selectBgSprite;
    public UISprite bgSprite;
    public UISprite firstSprite;

    public UISprite dimSprite;
    public GameObject firstEffect;

    private PlayerEnum myIdx;
    private float bgAnimaTime;
    private float dimAnimaTime;
    private float firstAnimaTime;

    private float firstEffectTime;

    private Vector3 toPos;

    public GameObject point;

    private float endTime = 0.2f;

    void Awake()
    {
        // The clip lengths are cached so the reveal coroutine can wait exactly as long as each
        // animation plays.
        bgAnimaTime = bgSprite.animation.clip.length;
        dimAnimaTime = dimSprite.animation.clip.length;
        firstAnimaTime = firstSprite.animation.clip.length;
        firstEffectTime = firstEffect.animation.clip.length;
        selectSprite.gameObject.SetActive(false);
        selectBgSprite.gameObject.SetActive(false);
        firstSprite.gameObject.SetActive(false);
        dimSprite.gameObject.SetActive(false);
        firstEffect.SetActive(false);
        // The three tweens share one 0.2-second duration, so the marker fades, shrinks and moves
        // together.
        firstSprite.GetComponent<TweenAlpha>().duration = endTime;
        firstSprite.GetComponent<TweenPosition>().duration = endTime;
        firstSprite.GetComponent<TweenScale>().duration = endTime;
    }

    public void BeChoosed(PlayerEnum playerIdx)
    {
        myIdx = playerIdx;
  
        // The marker's world position is copied to the player's animation point. Its local
        // position then becomes the tween target, so the marker flies toward that player's panel.
        point.transform.position = FightModule.Instance().GetHeroBeh(myIdx).playerInfoPanelBeh.animationPoint.transform.position;
        firstSprite.GetComponent<TweenPosition>().to = point.transform.localPosition;
        Debug.Log("pos:" + FightModule.Instance().GetHeroBeh(myIdx).playerInfoPanelBeh.animationPoint.transform.parent.parent.name);
        bool isMy = playerIdx.Equals(FightModule.Instance().MyPlayerIndex);
        // The local player's pick gets the bright checkmark, the selection sprite and a click
        // sound. Another player's pick gets the dark checkmark and the ScaleCard animation.
        if (isMy)
        {
            selectBgSprite.spriteName = "Battle_Icon_CheckMark";
            selectSprite.gameObject.SetActive(true);
            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.ClickFirstCard);
        }
        else
        { 
            selectBgSprite.spriteName = "Battle_Icon_CheckmarkDark";
            animation.Play("ScaleCard");
        }
        selectBgSprite.gameObject.SetActive(true);
    }

    public void ShowResult(PlayerEnum firstIdx)
    {
        if (firstIdx.Equals(myIdx))
        {
            // The coroutine is started by name so that Close can stop it by the same name. The
            // reveal stops after 10 seconds.
            StartCoroutine("FirstCardAnima");
            Invoke("Close", 10.0f);
        }
        else
        {
            // A losing card fades after 1 second by tweening the alpha of its parent object.
            Invoke("CloseNotFirst", 1f);
        }
    }

    private void ShowResult()
    {
        firstSprite.gameObject.SetActive(true);
        selectSprite.gameObject.SetActive(false);
        selectBgSprite.gameObject.SetActive(false);

        bgSprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs in sequence: a 1-second pause, then background, dim and marker stages, each held for
    /// its clip length, then the effect, and finally the marker's fade, scale and move tweens.
    /// Example: clips of 0.5, 0.3, 0.4 and 0.6 seconds start the tweens about 2.8 seconds in.
    /// </summary>
    private IEnumerator FirstCardAnima()
    {
        yield return new WaitForSeconds(1f);
        selectSprite.gameObject.SetActive(false);
        selectBgSprite.gameObject.SetActive(false);

        bgSprite.animation.Play("SelectCard");
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.PickFirstCard);
        yield return new WaitForSeconds(bgAnimaTime);
        bgSprite.gameObject.SetActive(false);

        dimSprite.gameObject.SetActive(true);	
        yield return new WaitForSeconds(dimAnimaTime);
        dimSprite.gameObject.SetActive(false);

        firstSprite.gameObject.SetActive(true);
        yield return new WaitForSeconds(firstAnimaTime);

        firstEffect.SetActive(true);
        yield return new WaitForSeconds(firstEffectTime);
        UICommon.SetTween(firstSprite.gameObject, TweenType.Alpha);
        UICommon.SetTween(firstSprite.gameObject, TweenType.Scale);
        UICommon.SetTween(firstSprite.gameObject, TweenType.Position);

    }

    private void Close()
    {
        StopCoroutine("FirstCardAnima");

    }

    private void CloseNotFirst()
    {
        UICommon.SetTween(transform.parent.gameObject, TweenType.Alpha);
    }

}
