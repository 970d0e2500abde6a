/*
 * Shows a tip text at a fixed position and starts an alpha tween on it on every Show call.
 */
using UnityEngine;
using zillionaire.uicommon;

public class FightTipsScript : MonoBehaviour
{
    public UILabel contentLabel;

    Vector3 tipsCenterPos = new Vector3(0f, 130f, 0f);

    public void Show(string content)
    {
        contentLabel.text = content;
        this.transform.localPosition = tipsCenterPos;
        this.gameObject.SetActive(true);
        UICommon.SetTween(this.gameObject, zillionaire.uicommon.TweenType.Alpha);
    }
}
