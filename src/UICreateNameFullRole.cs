/*
 * Controls one full-size role picture: sets its sprite at true size, sets the from/to values and
 * shared duration of its position and scale tweens, and orders depths so the rim draws beneath the
 * sprite.
 */
using UnityEngine;
using zillionaire.uicommon;

public class UICreateNameFullRole : MonoBehaviour 
{
    public UISprite roleSprite;
    public UISprite roleRim;
    public TweenPosition rolePosition;
    public TweenScale roleScale;

    public void SetRoleSprite(string roleName)
    {
        roleSprite.spriteName = roleName;
        UIZillionaireCommon.SetSpriteTrueSize(roleSprite);
    }

    public string GetRoleSprite()
    {
        return roleSprite.spriteName;
    }

    public void SetFromToPosition(Vector3 posFrom, Vector3 posTo)
    {
        rolePosition.from = posFrom;
        rolePosition.to = posTo;
    }

    public void SetFromToScale(Vector3 sFrom, Vector3 sTo)
    {
        roleScale.from = sFrom;
        roleScale.to = sTo;
    }

    public void SetRoleDepth(int num)
    {
        // Depth 10 gives the rim 9 and the sprite 10, keeping the rim just behind it.
        roleRim.GetComponent<UIWidget>().depth = num - 1;
        roleSprite.GetComponent<UIWidget>().depth = num;
    }

    public void SetTweenTime(float second)
    {
        rolePosition.duration = second;
        roleScale.duration = second;
    }

    public float GetTweenTime()
    {
        // Only the position tween is read; SetTweenTime keeps both durations equal.
        return rolePosition.duration;
    }
}
