#region

using System.Collections;
using UnityEngine;

#endregion

public class FightAdditionPanelBeh : MonoBehaviour
{
    public const float AdditionDuration = 3f;
    public UISprite infoSprite;

    /// <summary>
    /// additionConfID has to resolve to a temporary-item config; its picture is shown for
    /// AdditionDuration.
    /// </summary>
    public void Show(string additionConfID)
    {
        var conf = config.Config.Instance().GetTemporaryItemConfig(additionConfID);
        infoSprite.SetSpriteNameAndMakePixelPerfect(conf.ItemPicture);
        gameObject.SetActive(true);
        // This stops only name-started coroutines, so a timer from an earlier Show can still hide
        // the panel early.
        StopCoroutine("AutoDisappear");
        StartCoroutine(AutoDisappear());
    }

    private System.Collections.IEnumerator AutoDisappear()
    {
        yield return new WaitForSeconds(AdditionDuration);
        gameObject.SetActive(false);
    }
}
