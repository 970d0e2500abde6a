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
        // The timer is started by name so that a timer from an earlier Show is stopped here
        // before the new one begins.
        StopCoroutine("AutoDisappear");
        StartCoroutine("AutoDisappear");
    }

    private System.Collections.IEnumerator AutoDisappear()
    {
        yield return new WaitForSeconds(AdditionDuration);
        gameObject.SetActive(false);
    }
}
