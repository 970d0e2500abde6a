/*
 * Base behaviour for fight-screen panels. Show simply activates the object. Close hides it one
 * frame later through a coroutine, then re-enables tile touches on TileLayerBeh and calls the
 * ResetUIData hook. CloseImmediately does the same work at once and stops every coroutine on the
 * panel, which includes any pending AutoDisappear timer.
 */
using System.Collections;

using UnityEngine;
using System.Collections.Generic;

public abstract class AbsFightPanelBeh : MonoBehaviour
{
    public virtual void Show()
    {
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// 直接结构不含输出,操作的UI直接关闭
    /// </summary>
    public virtual void Close()
    {
        // Unity cannot start a coroutine on an inactive object, so a panel that is already hidden
        // is skipped.
        if (this.gameObject.activeSelf)
        {
            StartCoroutine(this.CloseUIInput());
        }
    }

    public virtual void CloseImmediately()
    {
        this.ResetUIData();

        TileLayerBeh.Instance().IsAllowedTouch = true;
        this.gameObject.SetActive(false);

        //停止其下的所有协同
        this.StopAllCoroutines();
    }

    public virtual void ResetUIData()
    {
    }

    //协程关闭
    private IEnumerator CloseUIInput()
    {
        yield return new WaitForEndOfFrame();
        TileLayerBeh.Instance().IsAllowedTouch = true;
        this.gameObject.SetActive(false);
        this.ResetUIData();
    }

    protected IEnumerator AutoDisappear(float duration)
    {
        yield return new WaitForSeconds(duration);
        this.Close();
    }

    protected UIFightSceneBeh GetUIFightScene()
    {
        UIFightSceneBeh uiFightScene = UIFightSceneBeh.Instance();
        LogModule.LogAssert(uiFightScene != null, "NOT UIFightSceneBeh");

        return uiFightScene;
    }
}
