/*
 * Tutorial dialog that shows a message with fade-ins and a reset write effect, and reports the
 * player's continue click through a stored callback. Show and AppendShow set the text and callback
 * and restart both fades. The continue click fades them back out and calls the callback after
 * DialogAnimDuration, leaving the panel active. Close hides the panel after the same delay and can
 * call a separate callback.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.obrotia.protocol;
/// <summary>
/// 【Battle界面】红绿灯
/// </summary>
public class RookieTeachingDialogPanelBeh : MonoBehaviour
{
    public const float DialogAnimDuration = 0.3f;
    public delegate void RookieDialogContinueDelegate();
    
    /// <summary>
    /// Holds the most recent callback given to Show or AppendShow; a later call replaces it.
    /// </summary>
    private RookieDialogContinueDelegate continueDelegate;

    public UILabel dialogLabel;
    public TweenAlpha dialogTweenAlpha;
	public TweenAlpha dialogTextAlpha;
    public UIButton continueButton;
    public GameObject clickEffect;
    /// <summary>
    /// Both effect objects are optional, and every use checks them for null.
    /// </summary>
    public GameObject cantBuildEffect;
    public void Show(string message, RookieDialogContinueDelegate dele)
    {
        LogModule.LogAssert(dele != null, "Rookie Dialog Click Delegate is NULL");
        LogModule.LogAssert(!string.IsNullOrEmpty(message), "Rookie Dialog Message is NULL");

        continueDelegate = dele;
        dialogLabel.text = message;
        if (clickEffect != null)
        {
            clickEffect.SetActive(false);
        }
        if (cantBuildEffect != null)
        {
            // Shown while the message is up and hidden after continue.
            cantBuildEffect.SetActive(true);
        }
        gameObject.SetActive(true);

        // Reset before PlayForward so each Show fades in from the start even if a tween was
        // midway.
        dialogTweenAlpha.Reset();
        dialogTweenAlpha.PlayForward();

        dialogTextAlpha.Reset();
        dialogTextAlpha.PlayForward();

        ResetLabelWriteEffect();

        continueButton.gameObject.SetActive(false);
        StartCoroutine(DelayShowContinueButton());
    }

    /// <summary>
    /// Like Show, but leaves cantBuildEffect as it is and resets the write effect before activating
    /// the panel.
    /// </summary>
    public void AppendShow(string message, RookieDialogContinueDelegate dele)
    {
        LogModule.LogAssert(dele != null, "Rookie Dialog Click Delegate is NULL");
        LogModule.LogAssert(!string.IsNullOrEmpty(message), "Rookie Dialog Message is NULL");

        continueDelegate = dele;
        dialogLabel.text = message;
        ResetLabelWriteEffect();
        if (clickEffect != null)
        {
            clickEffect.SetActive(false);
        }
        gameObject.SetActive(true);

        dialogTweenAlpha.Reset();
        dialogTweenAlpha.PlayForward();

        dialogTextAlpha.Reset();
        dialogTextAlpha.PlayForward();

        continueButton.gameObject.SetActive(false);
        StartCoroutine(DelayShowContinueButton());
    }

    private IEnumerator DelayShowContinueButton()
    {
        yield return new WaitForSeconds(DialogAnimDuration);
    }

    /// <summary>
    /// Does nothing while the panel is inactive, and in that case dele is never called.
    /// StopAllCoroutines drops a pending continue callback or earlier close, so only this close
    /// completes.
    /// </summary>
    public void Close(RookieDialogContinueDelegate dele = null)
    {
        if (gameObject.activeSelf)
        {
            continueButton.gameObject.SetActive(false);
            StopAllCoroutines();
            StartCoroutine(DelayClose(dele));
        }
    }

    private IEnumerator DelayClose(RookieDialogContinueDelegate dele)
    {
        yield return new WaitForSeconds(DialogAnimDuration);
        gameObject.SetActive(false);
        if (dele != null)
        {
            dele();
        }
    }

    public void OnContinueButtonClick()
    {
        // Hidden at once to prevent a second click while the fade-out runs.
        continueButton.gameObject.SetActive(false);
        dialogTweenAlpha.PlayReverse();
		dialogTextAlpha.PlayReverse();
		
		// The panel is not deactivated here; the roll panels' continue handlers call Close for
		// that.
		StartCoroutine(DelayCloseAndCallback());
    }

    private void ResetLabelWriteEffect()
    {
        dialogLabel.GetComponent<LabelWriteEffect>().ResetUI();
    }

    private IEnumerator DelayCloseAndCallback()
    {
        yield return new WaitForSeconds(DialogAnimDuration);
        LogModule.LogAssert(continueDelegate != null, "Rookie Dialog Click Delegate is NULL");
        if (clickEffect != null)
        {
            clickEffect.SetActive(true);
        }
        if (cantBuildEffect != null)
        {
            cantBuildEffect.SetActive(false);
        }
        // Called after the effects switch, so the callback runs with clickEffect on.
        continueDelegate();
    }
}
